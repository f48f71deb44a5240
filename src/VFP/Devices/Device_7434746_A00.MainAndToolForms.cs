/*
 * Builds this device's user interface: the main window (power panel, left indicator boxes, center
 * readouts and inputs, right info tabs, basic view) and the lists of standard tools, standard
 * commands and advanced tools. Most indicators are delegates that read one bit from the process
 * status or control loop status snapshot through the bit helpers near the end of the file, so the
 * layout code only picks labels, colours and bit positions. Feature flags and the AE application
 * mode decide which controls and indicators are created. With dual pulsing, several single
 * indicators are replaced by paired ones and a State 0 tab is added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// VFPDevice class with overridden methods to configure the GUI
    /// </summary>
    partial class Device_7434746_A00
        : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.Network.INetwork, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IContinuousSweep, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPSyncExpectedParameters, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IPulseModulation, Forms.Configuration.Pulsing.IPulseBoost, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, Forms.Configuration.ArcManagement.IArcConfigurationCustom, Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.CEX.ICexControl, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.General.ISetpointConfigDualPulsingControl, Forms.Configuration.General.IStateControlMethodOverride, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, Forms.Configuration.SyncTech.ISyncTech, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor, Forms.DataLogging.ICustomerInternalDataLogging, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.Thermistor.IThermistorResistanceCorrection, Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanOperation4, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.IDataLogging, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Main GUI for the device
        /// </summary>
        public override Forms.Main.MainVFPForm GetMainForm()
        {
            // Every control built below is passed this device, which implements the interfaces
            // listed on the class. The form only lays the controls out, in the order the Add calls
            // are made.
            Forms.Main.StandardLayoutMainVFPForm mainForm = new Forms.Main.StandardLayoutMainVFPForm(this);

            Forms.Main.Input.PowerOnOffUserControl onPanel = new Forms.Main.Input.PowerOnOffUserControl(this);
            // The power on/off control has its own slot on the form, separate from the left,
            // center and right panels.
            mainForm.SetPowerPanelControl(onPanel);

            //********** Left panel: indicator boxes **********
            foreach (UserControl control in GetIndicatorBoxes())
            {
                // Boxes are added in the order GetIndicatorBoxes returns them, so the order of
                // boxes.Add calls in that method is the top-to-bottom order on screen.
                mainForm.AddLeftPanelControl(control);
            }

            //********** Center panel **********
            // Frequency readout
            Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl readoutFreq = new Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl(this);
            // These center readouts keep their default State; only the copies built for the State
            // 0 tab set State to 0.
            mainForm.AddCenterPanelControl(readoutFreq, Forms.Common.WidthAdjust.FullWidth);

            // Power readout 
            Forms.Main.Readout.PowerReadoutSingleDualPulsingControl readoutPower = new Forms.Main.Readout.PowerReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(readoutPower, Forms.Common.WidthAdjust.FullWidth);

            // Control Mode
            Forms.Main.Input.ControlModeUserControl ctrlMode = new Forms.Main.Input.ControlModeUserControl(this);
            // Control mode and regulation mode are the only HalfWidth controls in the center
            // panel, and they are added one after the other; the others take full width.
            mainForm.AddCenterPanelControl(ctrlMode, Forms.Common.WidthAdjust.HalfWidth);

            // Regulation Mode
            Forms.Main.Input.RegulationModeUserControl regMode = new Forms.Main.Input.RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regMode, Forms.Common.WidthAdjust.HalfWidth);

            // Setpoint
            Forms.Main.Input.SetpointUserControl setpointControl = new Forms.Main.Input.SetpointUserControl(this);
            mainForm.AddCenterPanelControl(setpointControl, Forms.Common.WidthAdjust.FullWidth);

            //External readback bias
            Forms.Main.Readout.ExternalReadbackBiasControl extReadbackBiasControl = new Forms.Main.Readout.ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(extReadbackBiasControl, Forms.Common.WidthAdjust.FullWidth);

            //********** Right panel: Tabbed for info on device **********
            Forms.Main.Info.DeviceInfoBaseControl basicInfoControl = new Forms.Main.Info.DeviceInfoBaseControl();

            // Unit Info
            Forms.Main.Info.UnitInfoControl unitInfoControl = new Forms.Main.Info.UnitInfoControl(this);
            // Tabs appear in the order added: Info, Statistics (AE mode only), Status, Faults.
            basicInfoControl.AddTab("Info", unitInfoControl, false);

            // The statistics tab exists only in ALTEVEL mode, so tab order differs between modes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                //Statistics
                Forms.Main.Info.FenneRoControl statsControl = new Forms.Main.Info.FenneRoControl(this);
                basicInfoControl.AddTab("Statistics", statsControl, false);
            }

            // Status display control
            Forms.Main.Info.ProcessStatusControl processStatusControl = new Forms.Main.Info.ProcessStatusControl(this);
            basicInfoControl.AddTab("Status", processStatusControl, false);

            // Faults/Warnings display control
            Forms.Main.Info.FaultsWarningsControl faultsWarningsControl = new Forms.Main.Info.FaultsWarningsControl(this);
            basicInfoControl.AddTab("Faults", faultsWarningsControl, false);

            // The device info tab control is wrapped in a second, right-aligned tab control so
            // that a State 0 page can sit beside it when dual pulsing is enabled.
            Forms.Main.MainFormSubTabControl infoTab = new Forms.Main.MainFormSubTabControl();
            infoTab.Alignment = TabAlignment.Right;
            infoTab.AddTab("Unit Info", basicInfoControl, false);

            // With dual pulsing the right panel gets a State 0 page holding second copies of the
            // frequency readout, power readout, regulation mode and setpoint controls. The center
            // panel copies are left as they are.
            if (Features.DualPulsing)
            {
                Forms.Main.MainFormFlowLayout state0MainFlow = new Forms.Main.MainFormFlowLayout();
                // Controls in this flow are laid out right to left, in the same sequence as the
                // AddControl calls below.
                state0MainFlow.FlowDirection = FlowDirection.RightToLeft;

                Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl readoutFreqState0 = new Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl(this);
                // State is set to 0 before the control is added, and the same step is repeated for
                // each of the four State 0 controls.
                readoutFreqState0.State = 0;
                state0MainFlow.AddControl(readoutFreqState0, Forms.Common.WidthAdjust.FullWidth);

                Forms.Main.Readout.PowerReadoutSingleDualPulsingControl readoutPowerState0 = new Forms.Main.Readout.PowerReadoutSingleDualPulsingControl(this);
                readoutPowerState0.State = 0;
                state0MainFlow.AddControl(readoutPowerState0, Forms.Common.WidthAdjust.FullWidth);

                Forms.Main.Input.RegulationModeDualPulsingControl regModeState0 = new Forms.Main.Input.RegulationModeDualPulsingControl(this);
                regModeState0.State = 0;
                state0MainFlow.AddControl(regModeState0, Forms.Common.WidthAdjust.HalfWidth);

                Forms.Main.Input.SetpointDualLevelPulsingControl setpointControlState0 = new Forms.Main.Input.SetpointDualLevelPulsingControl(this);
                setpointControlState0.State = 0;
                state0MainFlow.AddControl(setpointControlState0, Forms.Common.WidthAdjust.FullWidth);

                infoTab.AddTab("State 0", state0MainFlow, false);
            }

            // The two-level tab control fills the full width of the right panel.
            mainForm.AddRightPanelControl(infoTab, Forms.Common.WidthAdjust.FullWidth);
            

            //basic view
            mainForm.AddBasicViewControl(GetBasicViewControl());

            return mainForm;
        }

        

        /// <summary>
        /// Gets the GUI control to use for basic view
        /// </summary>
        /// <returns>The GUI control for basic view</returns>
        public virtual Control GetBasicViewControl()
        {
            // Dual Pulsed version of entity
            if (Features.DualPulsing)
            {
                // Basic view for dual pulsing. It carries the same four single indicators as the
                // standard view, but Out Of Setpoint becomes a pair. The method is virtual, so a
                // subclass can return a different control.
                Forms.Main.BasicViewDualPulsingControl dblPulseControl = new Forms.Main.BasicViewDualPulsingControl(this);

                // Each lambda is stored, not run here; the control calls it later to read the live
                // bit. RF Status reads byte 0 bit 5 of the process status snapshot, the same bit
                // as the RF Status indicator in the left panel.
                dblPulseControl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                dblPulseControl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                dblPulseControl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                dblPulseControl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                // The pair reads byte 0 bit 7 and byte 2 bit 6. It uses 1000 as its last argument,
                // while the single indicators use 200.
                dblPulseControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);

                return dblPulseControl;
            }
            //Standard version of entity
            else
            {
                // Standard basic view, used when dual pulsing is off. Its indicators match the
                // first four of the dual view, and Out Of Setpoint is a single indicator on byte 0
                // bit 7.
                Forms.Main.BasicViewStandardControl basicControl = new Forms.Main.BasicViewStandardControl(this);

                basicControl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                basicControl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                basicControl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                basicControl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                basicControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);

                return basicControl;
            }
        }

        /// <summary>
        /// Creates the indicators to put on the left panel of the main form
        /// </summary>
        /// <returns>A list of the controls for the indicator boxes</returns>
        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Builds up to five boxes: RF Status, Operation Status and Enabled Features always;
            // Dual Pulsing only with that feature; Limits only in AE mode.
            List<UserControl> boxes = new List<UserControl>();

            //RF Status and Interlock Status
            IndicatorBoxBaseControl rfStatus = new IndicatorBoxBaseControl("RF Status");
            // Interlock Status reads byte 1 bit 7 of the process status snapshot.
            rfStatus.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            rfStatus.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);

            boxes.Add(rfStatus);

            //Operation Status
            IndicatorBoxBaseControl operationStatus = new IndicatorBoxBaseControl("Operation Status");
            operationStatus.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            operationStatus.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            // CEX Locked (byte 3 bit 7) is added only when the CEX feature is present.
            if (Features.CEX) operationStatus.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);
            // Without dual pulsing, Out Of Setpoint, Frequency Ramping, Tuning and Tuned sit here
            // as single indicators. With dual pulsing the same readings appear as pairs in the
            // Dual Pulsing box instead, so they are never shown twice.
            if (!Features.DualPulsing)
            {
                operationStatus.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                operationStatus.AddIndicator("Frequency Ramping", LEDColor.Green, () => GetProcessStatusBitValue(1, 1), false, 200);
                if (Features.Tuning)
                {
                    // This Tuning indicator is not a single bit. GetTuningIndicatorOn combines
                    // three bits, so it is on only while tuning is enabled, RF is on and the unit
                    // is not yet tuned.
                    operationStatus.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    operationStatus.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }
            // Pulse Ramping (byte 0 bit 4) needs the Pulsing feature, while Protection Limit (byte
            // 2 bit 5) is always added.
            if (Features.Pulsing) operationStatus.AddIndicator("Pulse Ramping", LEDColor.Green, () => GetProcessStatusBitValue(0, 4), false, 200);
            operationStatus.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);

            boxes.Add(operationStatus);

            //Features enabled
            IndicatorBoxBaseControl enabledStatus = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing) enabledStatus.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            if (Features.CEX) enabledStatus.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            // Tuning Enabled (byte 1 bit 4) appears here only in single-pulsing tuning units; with
            // dual pulsing it moves to the paired Tuning Enabled indicator.
            if (!Features.DualPulsing && Features.Tuning) enabledStatus.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            if (Features.ArcManagement) enabledStatus.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            // HALO is the only indicator in this box not driven by the snapshot. Its lamp follows
            // the Features.HALO flag, so it does not change while the device runs.
            enabledStatus.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            enabledStatus.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);

            boxes.Add(enabledStatus);         

            //Dual Pulsing
            if (Features.DualPulsing)
            {
                // Each dual indicator takes two delegates. The first reads the same bit as the
                // single indicator it replaces; the second reads byte 2 (bits 6, 7 and 0), byte 1
                // bit 2, or GetTuningState0IndicatorOn.
                IndicatorBoxDualPulsingControl dualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Same pair of bits as the Out Of Setpoint indicator in the dual basic view: byte
                // 0 bit 7 and byte 2 bit 6.
                dualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                if (Features.Tuning)
                {
                    dualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    // Pairs the two composite tuning checks. Both use RF on (byte 0 bit 5), but
                    // their enable and tuned bits come from different bytes.
                    dualPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualPulsing.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }
                // Frequency Ramping is added regardless of the Tuning flag. It pairs byte 1 bit 1
                // with byte 1 bit 2.
                dualPulsing.AddDualIndicator("Frequency Ramping", LEDColor.Green, () => GetProcessStatusBitValue(1, 1), () => GetProcessStatusBitValue(1, 2), false, 1000); 

                boxes.Add(dualPulsing);
            }

            //Regulation Limits
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {                
                //Regulation Limits
                IndicatorBoxBaseControl regulationLimits = new IndicatorBoxBaseControl("Limits");
                // The Limits box reads the control loop status snapshot rather than process
                // status, through GetControlLoopStatusBitValue. Its indicators use bits 0, 2, 4
                // and 6 of byte 0 and bits 2 and 4 of byte 1.
                regulationLimits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0), false, 200);
                regulationLimits.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2), false, 200);
                regulationLimits.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4), false, 200);
                regulationLimits.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6), false, 200);
                regulationLimits.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2), false, 200);
                regulationLimits.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4), false, 200);

                boxes.Add(regulationLimits);
            }

            // The list may hold three to five boxes, depending on the DualPulsing flag and the
            // application mode.
            return boxes;
        }

        /// <summary>
        /// Gets a bool indicating whether a bit in a byte in the process status snapshot is set or not
        /// </summary>
        /// <param name="valByte">The byte index (0 indexed)</param>
        /// <param name="valBit">The bit index (0 indexed, but LSB is actually to right)</param>
        /// <returns>True if the bit is set, false otherwise</returns>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] vals;

            // If the snapshot has no process status value, the method returns false, so every
            // indicator built on it shows off rather than failing.
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out vals))
            {
                // Shift binds tighter than &, so this is (byte >> bit) & 1. Example: byte 0x24
                // (binary 00100100) with bit 5 gives 0x24 >> 5 = 1, and 1 & 1 = 1, so true.
                // valByte must be less than the array length, or indexing throws
                // IndexOutOfRangeException.
                return (vals[valByte] >> valBit & 1) == 1;
            }

            // False is the fallback for a missing snapshot value, and it is the same result as a
            // cleared bit.
            return false;
        }

        /// <summary>
        /// Gets a bool indicating whether a bit in a byte in the control loop status snapshot is set or not
        /// </summary>
        /// <param name="valByte">The byte index (0 indexed)</param>
        /// <param name="valBit">The bit index (0 indexed, but LSB is actually to right)</param>
        /// <returns>True if the bit is set, false otherwise</returns>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] vals;

            // Same scheme as GetProcessStatusBitValue, but reads the control loop status snapshot.
            // A missing value also gives false.
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out vals))
            {
                // Example: byte 0x10 with bit 4 gives 0x10 >> 4 = 1, so true; the same byte with
                // bit 2 gives 0x04 & 1 = 0, so false.
                return (vals[valByte] >> valBit & 1) == 1;
            }

            return false;
        }

        /// <summary>
        /// Gets the on/off value for the tuning indicator
        /// </summary>
        /// <returns>True if the indicator should be on, false otherwise</returns>
        protected virtual bool GetTuningIndicatorOn()
        {
            // Reads the snapshot through the indexer directly instead of going through
            // GetSnapshotValue, and needs the array to hold at least two bytes.
            byte[] vals = Snapshot[SnapshotVars.ProcessStatus];
            // Byte 1 bit 4 is the bit the Tuning Enabled indicator shows; byte 0 bit 0 is Tuned;
            // byte 0 bit 5 is RF Status.
            bool tuningMode = (vals[1] >> 4 & 1) == 1;
            bool tuned = (vals[0] & 1) == 1;
            bool rfOn = (vals[0] >> 5 & 1) == 1;

            // Example: byte 0 = 0x20 (RF on, not tuned) and byte 1 = 0x10 (tuning enabled) gives
            // true. Once bit 0 of byte 0 sets, the result drops to false.
            return (tuningMode && rfOn && !tuned);
        }

        /// <summary>
        /// Gets the on/off value for the tuning indicator for state0
        /// </summary>
        /// <returns>True if the indicator should be on, false otherwise</returns>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] vals = Snapshot[SnapshotVars.ProcessStatus];
            // Uses the byte 2 bits paired with the byte 1 and byte 0 bits in the Dual Pulsing box:
            // bit 7 for Tuning Enabled and bit 0 for Tuned. It still takes RF on from byte 0 bit
            // 5, so the array needs at least three bytes.
            bool tuningMode = (vals[2] >> 7 & 1) == 1;
            bool tuned = (vals[2] & 1) == 1;
            // Because RF on comes from the same bit for both tuning checks, turning RF off turns
            // both lamps of the paired Tuning indicator off.
            bool rfOn = (vals[0] >> 5 & 1) == 1;

            return (tuningMode && rfOn && !tuned);
        }

        /// <summary>
        /// Gets the on/off value for the HALO indicator
        /// </summary>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            // Returns the feature flag rather than a snapshot bit; being virtual, a subclass can
            // supply a live reading instead.
            return Features.HALO;
        }

        public override List<ElvoZo> GetStandardToolForms()
        {
            // The toolbar shows these forms in insertion order. Eight are always added, and
            // Statistics and FastDAQ are added only when their features are present, so the list
            // holds eight to ten forms.
            List<ElvoZo> toolForms = new List<ElvoZo>();
            toolForms.Add(GetAEBusCmdForm());
            toolForms.Add(GetAEBusLogForm());
            toolForms.Add(GetConfigurationForm());
            toolForms.Add(GetLoggingForm());
            toolForms.Add(GetSmithChartForm());
            toolForms.Add(GetMonitorForm());
            toolForms.Add(GetAutoRunForm());
            // A disabled feature leaves no placeholder, so forms after it move up in the list.
            if (Features.Statistics) toolForms.Add(GetStatisticsForm());
            if (Features.FastDAQ) toolForms.Add(GetFastDAQForm());
            toolForms.Add(GetCustomerDataLoggingForm());
            return toolForms;
        }

        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            // One command. The tuple holds the label, the RestoreFactoryDefaults method as an
            // int-returning delegate (not called here, only stored), and two null images.
            return new List<Tuple<string, Func<int>, Image, Image>>
            {
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null)
            };
        }

        /// <summary>
        /// Gets the list of tool forms that should be shown in the advanced tools section of the toolbar
        /// </summary>
        /// <returns>A list of the tool forms</returns>
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // Seven advanced forms, added with no feature checks, in the order shown.
            List<ElvoZo> advancedForms = new List<ElvoZo>();
            advancedForms.Add(GetTechnicalForm());
            advancedForms.Add(GetEEPROMForm());
            advancedForms.Add(GetConfigFileEditorForm());
            advancedForms.Add(GetSweepLogForm());
            advancedForms.Add(GetResetStatisticsForm());
            advancedForms.Add(GetDataLoggingForm());
            advancedForms.Add(GetEasyButtonForm());
            return advancedForms;
        }
    }
}
