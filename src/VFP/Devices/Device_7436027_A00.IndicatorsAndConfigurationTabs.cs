/*
 * Builds the status indicator panels and the configuration and technical windows for this device.
 * The indicator boxes hold lambdas that read single bits from the ProcessStatus and
 * ControlLoopStatus snapshot entries through GetProcessStatusBitValue and
 * GetControlLoopStatusBitValue, so each LED follows whatever snapshot data the device currently
 * holds. The configuration and technical windows are assembled from tab-factory overrides, and
 * each factory constructs its controls with this device instance. Which tabs and controls appear
 * depends on the Features flags, on whether AppStatus.VFP_MODE is VFPMode.AE, and, for power
 * limits, on one character of pin. The order of the AddTab and AddControl calls sets the order in
 * which the tabs and controls appear.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Lib;
using VFP.Forms.Technical.CEX;

namespace VFP.Devices
{
    // This class defines a singular device for use in a radio button on the device selection panel.
    internal partial class Device_7436027_A00: AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode,
                                      IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP,
                                      IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus,
                                      IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP,
                                      ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP,
                                      IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection,
                                      IModelBasedMLP, IMeasuredPulseStateDurationControl,
                                      IPulsingParametersMLP, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP,
                                      IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IMLPLogging, ISmithChartMLP,
                                      IModelBasedMultiLevelPulsingAE, IArcStatus, ISerialPort, INetwork,
                                      IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
                                      ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly,
                                      ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit,
                                      IPerformanceMonitorStatistics,
                                      IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
                                      IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
                                      IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                                      ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
                                      IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1,
                                      IRFCBoardADCControl,
                                      IMeasurementData, IMeasurementCorrectionFactors,
                                      IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection,
                                      ILogging, ICommunicationLogging, ICustomerInternalDataLogging,
                                      IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
                                      IAirFlowCFM, IThermistorDeltaTemperature,
                                      IThermistorResistanceCorrection, ISweepLogWithPSync, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
                                      IFastDAQThresholdStateTriggers, IEEPROMDigitalSignature, IResetStatistics, IMonitorMLP, IConfigFile, IEEPROM, IStatisticsDisplay, ISweepLog,
                                      IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent
    {
        // Indicator Boxes functions for Multi-Level Pulsing products

        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Boxes are added in display order: RF Status, Operation Status, Enabled Features,
            // then Limits when in ALTEVEL mode.
            List<UserControl> indicatorBoxesList = new List<UserControl>();


            //
            // RF Status group
            //

            IndicatorBoxBaseControl rfStatus = new IndicatorBoxBaseControl("RF Status");

            // Reads process status byte 0, bit 5. The same bit is read as tunerEnabled in
            // GetTuningIndicatorOn, so RF Status and the Tuning LED share one input.
            rfStatus.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(0, 5), false, 200);
            // Interlock Status comes from byte 1, bit 7. Every indicator passes 200 as its last
            // argument, so all boxes are created with the same value there.
            rfStatus.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(1, 7), false, 200);

            // The RF Status box is added first, so it is always the first box in the returned
            // list.
            indicatorBoxesList.Add(rfStatus);


            //
            // Operation Status group
            //
            IndicatorBoxBaseControl operationStatus = new IndicatorBoxBaseControl("Operation Status");

            // Faults and Warnings are the only indicators here that pass true as the fourth
            // argument; every other indicator passes false.
            operationStatus.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => this.GetProcessStatusBitValue(3, 5), true, 200);
            operationStatus.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => this.GetProcessStatusBitValue(3, 6), true, 200);

            // The CEX Locked LED is created only when the CEX feature is present. Without it, the
            // box simply has fewer rows, and bit 7 of byte 3 is never read.
            if (Features.CEX)
            {
                operationStatus.AddIndicator("CEX Locked", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(3, 7), false, 200);
            }

            // Out Of Setpoint reads byte 0, bit 7. This is the highest bit of the byte the Tuned,
            // Recipe and Setpoint Ramping indicators also read.
            operationStatus.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(0, 7), false, 200);

            // Both tuning LEDs depend on the Tuning feature. The Tuning LED lights only when byte
            // 0, bit 0 is clear, while Tuned lights when that same bit is set, so the two are
            // never lit together.
            if (Features.Tuning)
            {
                operationStatus.AddIndicator("Tuning ", Forms.Common.LEDColor.Green, () => this.GetTuningIndicatorOn(), false, 200);
                operationStatus.AddIndicator("Tuned", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(0, 0), false, 200);
            }

            // Recipe Active (byte 0, bit 2) sits beside Recipe Enabled (byte 0, bit 3) in the
            // Enabled Features box. Both come from the same status byte.
            operationStatus.AddIndicator("Recipe Active", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(0, 2), false, 200);
            // Protection Limit is the only indicator that reads status byte 2.
            operationStatus.AddIndicator("Protection Limit", Forms.Common.LEDColor.Orange, () => this.GetProcessStatusBitValue(2, 5), false, 200);

            indicatorBoxesList.Add(operationStatus);

            //
            // Enabled Features
            //
            IndicatorBoxBaseControl enabledFeatures = new IndicatorBoxBaseControl("Enabled Features");

            // Each feature-gated indicator in this box is paired with a feature flag. If none of
            // the flags are set, the box still holds Setpoint Ramping, HALO and Recipe Enabled.
            if (Features.Pulsing)
            {
                enabledFeatures.AddIndicator("Pulsing Enabled", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(1, 5), false, 200);
            }

            if (Features.CEX)
            {
                // CEX Enabled reads byte 3, bit 4. The CEX Locked LED in the Operation Status box
                // reads bit 7 of that same byte.
                enabledFeatures.AddIndicator("CEX Enabled", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(3, 4), false, 200);
            }

            if (Features.Tuning)
            {
                // Tuning Enabled reads byte 1, bit 4. GetTuningIndicatorOn treats that same bit as
                // tunerSupport.
                enabledFeatures.AddIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(1, 4), false, 200);
            }

            // Setpoint Ramping is shown on every device, whatever the feature flags. It reads byte
            // 0, bit 1.
            enabledFeatures.AddIndicator("Setpoint Ramping", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(0, 1), false, 200);

            if (Features.ArcManagement)
            {
                // Arc Enabled reads byte 1, bit 6, between the Pulsing (bit 5) and Interlock (bit
                // 7) bits of that byte.
                enabledFeatures.AddIndicator("Arc Enabled", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(1, 6), false, 200);
            }

            // Unlike its neighbours, the HALO LED does not come from a snapshot bit.
            // GetHALOEnabledIndicatorOn returns the HALO feature flag.
            enabledFeatures.AddIndicator("HALO", Forms.Common.LEDColor.Green, () => this.GetHALOEnabledIndicatorOn(), false, 200);

            // Recipe Enabled is added last, so it closes the Enabled Features box.
            enabledFeatures.AddIndicator("Recipe Enabled", Forms.Common.LEDColor.Green, () => this.GetProcessStatusBitValue(0, 3), false, 200);

            indicatorBoxesList.Add(enabledFeatures);

            //
            // Limits Status Indicators (only in AE mode)
            //
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // The Limits box is built only inside this mode check, so outside VFPMode.AE the
                // list holds three boxes instead of four.
                IndicatorBoxBaseControl limitStatus = new IndicatorBoxBaseControl("Limits");

                // The limit LEDs read control loop status bytes 0 and 1 at even bit positions (0,
                // 2, 4, 6 and then 0, 2, 4), rather than process status.
                limitStatus.AddIndicator("Dissipation Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(0, 0), false, 200);
                limitStatus.AddIndicator("Current Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(0, 2), false, 200);
                limitStatus.AddIndicator("Reflected Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(0, 4), false, 200);
                limitStatus.AddIndicator("Avg Reflected Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(0, 6), false, 200);
                limitStatus.AddIndicator("Avg Delivered Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(1, 0), false, 200);
                limitStatus.AddIndicator("Phantom Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(1, 2), false, 200);
                limitStatus.AddIndicator("Avg Phantom Limit", Forms.Common.LEDColor.Orange, () => this.GetControlLoopStatusBitValue(1, 4), false, 200);

                // Added last, so the Limits box always follows Enabled Features when it is
                // present.
                indicatorBoxesList.Add(limitStatus);
            }

            // The caller receives the boxes in insertion order: RF Status, Operation Status,
            // Enabled Features, and then Limits in VFPMode.AE.
            return indicatorBoxesList;
        }


        // get bit value for process status snapshot variable
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            // Starts as false, so the LED shows off whenever GetSnapshotValue reports no
            // ProcessStatus value.
            bool indicatorState = false;
            byte[] localBytes;

            // GetSnapshotValue supplies the bytes through an out parameter and signals success
            // with its return value; the bit is decoded only on success.
            if (this.GetSnapshotValue(SnapshotVars.ProcessStatus, out localBytes))  //  Process_Status
            {
                // Shifts the chosen byte right by valBit and masks the lowest bit. Example: byte
                // 0x60 with valBit 5 gives (0x60 >> 5) & 1 = 0x03 & 1 = 1, so true; with valBit 7
                // it gives 0, so false.
                indicatorState = ((localBytes[valByte] >> valBit) & 0x01) == 0x01;
            }
            return indicatorState;
        }

        // get bit value for control loop snapshot variable
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            // Defaults to false, so a missing ControlLoopStatus value turns the limit LED off
            // instead of leaving it at its previous state.
            bool indicatorState = false;
            byte[] localBytes;

            // Same pattern as GetProcessStatusBitValue, but reads the ControlLoopStatus snapshot
            // entry that the Limits box uses.
            if (this.GetSnapshotValue(SnapshotVars.ControlLoopStatus, out localBytes))  //  Control_Loop_Status 
            {
                // Example: control loop byte 0x14 with valBit 2 gives (0x14 >> 2) & 1 = 0x05 & 1 =
                // 1, so Current Limit is lit; with valBit 0 it gives 0, so Dissipation Limit is
                // off.
                indicatorState = ((localBytes[valByte] >> valBit) & 0x01) == 0x01;
            }
            return indicatorState;
        }

        // Combines three process status bits into one LED instead of mirroring a single bit.
        protected virtual bool GetTuningIndicatorOn()
        {

            // Reads the ProcessStatus entry straight from the Snapshot indexer rather than through
            // GetSnapshotValue as the other helpers do.
            byte[] processStatusBytes = this.Snapshot[SnapshotVars.ProcessStatus];

            // Shift binds tighter than &, so this parses as (byte1 >> 4) & 1. That is the same bit
            // the Tuning Enabled LED shows.
            bool tunerSupport = (processStatusBytes[1] >> 4 & 1) == 1;
            // Byte 0, bit 0 is taken as NeedsTuning here, while the Tuned LED lights from that
            // same bit.
            bool NeedsTuning = (processStatusBytes[0] & 1) == 1;
            // Byte 0, bit 5 is the bit the RF Status LED shows.
            bool tunerEnabled = (processStatusBytes[0] >> 5 & 1) == 1;

            // All three conditions must hold. Example: byte 0 = 0x20 and byte 1 = 0x10 gives true;
            // byte 0 = 0x21 sets NeedsTuning and gives false; byte 1 = 0x00 gives false whatever
            // byte 0 holds.
            return tunerSupport && tunerEnabled && !NeedsTuning;
        }

        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            // Returns the feature flag each time the indicator's delegate is evaluated, so the LED
            // follows Features.HALO rather than device status.
            return Features.HALO;
        }

        // Menu Loader functions for Multi-Level Pulsing products

        // AE Bus Log Menu:
        protected override ElvoZo GetAEBusLogForm()
        {
            // The log form is given this device instance, so it is bound to this device.
            return new AEBusLogForm(this);
        }

        // AE Bus Commands Menu:
        protected override ElvoZo GetAEBusCmdForm()
        {
            // The command form is likewise constructed with this device instance.
            return new AEBusCmdForm(this);
        }

        protected override ConfigurationForm GetConfigurationForm()
        {
            // Tabs appear in the order they are added below. Each tab's content is built at once
            // by calling its factory method.
            ConfigurationMLPForm configurationForm = new ConfigurationMLPForm(this);

            // The first six tabs are added for every device, in the order Serial Port, Network,
            // Watchdog, Power Limits, Setpoint Ramping, RTC, and each passes true as the third
            // argument.
            configurationForm.AddTab("Serial Port",          this.GetSerialPortTabControl(),         true);
            configurationForm.AddTab("Network",              this.GetNetworkTabControl(),            true);
            configurationForm.AddTab("Watchdog",             this.GetWatchDogTabControl(),           true);       
            configurationForm.AddTab("Power Limits",         this.GetPowerLimitsTabControl(),        true);
            configurationForm.AddTab("Setpoint Ramping",     this.GetSetpointRampingTabControl(),    true);
            configurationForm.AddTab("RTC",                  this.GetRTCTabControl(),                true);


            // The Pulsing tab and its three sub-tabs are built only when the Pulsing feature is
            // present; otherwise Frequency directly follows RTC.
            if (Features.Pulsing)
            {
                configurationForm.AddTab("Pulsing",              this.GetPulsingTabControl(),            false);
            }

            // Frequency is always added, but its Advanced and Model Based sub-tabs depend on the
            // Tuning feature inside GetFrequencyTabControl.
            configurationForm.AddTab("Frequency",            this.GetFrequencyTabControl(),          false);

            if (Features.UserCard)
            {
                // The User Card tab exists only with the UserCard feature and then sits between
                // Frequency and Reflected Power.
                configurationForm.AddTab("User Card",            this.GetUserCardTabControl(),           true);
            }

            configurationForm.AddTab("Reflected Power",      this.GetReflectedPowerTimerTabControl(),true);
            // PIN is the last configuration tab. It is built from the read-only PIN controls,
            // while the editable temporary PIN controls appear under the technical form.
            configurationForm.AddTab("PIN",                  this.GetPINTabControl(),                false);

            return configurationForm;
        }
        
        protected override System.Windows.Forms.Control GetWatchDogTabControl()
        {
            // A single watchdog control fills the whole tab, with no layout wrapper.
            return new Forms.Configuration.Watchdog.WatchdogControl(this);
        }
        
        protected override System.Windows.Forms.Control GetPowerLimitsTabControl()
        {
            // Picks the power limits editor from the character at index 8 of pin. The character
            // '0' selects the minus-external control; any other character selects the
            // correction-coefficient control. The class implements the interfaces for both.
            if (this.pin[8] == '0')
            {
                return new Forms.Configuration.Limits.PowerLimitsMinusExternalControl(this);
            }
            else
            {
                return new Forms.Configuration.Limits.PowerLimitsCorrectionCoeffControl(this);
            }
        }

        protected override System.Windows.Forms.Control GetNetworkTabControl()
        {
            // The network tab is one control built on this device.
            return new Forms.Configuration.Network.NetworkControl(this);
        }
        
        protected override System.Windows.Forms.Control GetFrequencyTabControl()
        {
            // A nested tab control holds the frequency sub-tabs, so the Frequency tab can have one
            // or three pages.
            ConfigurationMLPTabControl frequencyTabControl = new ConfigurationMLPTabControl();

            // Basic is always the first sub-tab, with or without tuning.
            frequencyTabControl.AddTab("Basic", this.GetBasicFrequencySubTab(), false);

            if (Features.Tuning)
            {
                // Both tuning-only pages are added together. A device without Tuning sees only
                // Basic, and its Basic page also omits the tuning parameters.
                frequencyTabControl.AddTab("Advanced", this.GetAdvancedFrequencySubTab(), false);
                frequencyTabControl.AddTab("Model Based", this.GetFrequencyModelBasedSubTabControl(), true);
            }

            return frequencyTabControl;
        }

        protected override System.Windows.Forms.Control GetBasicFrequencySubTab()
        {
            // A top-down, centred, undocked flow layout stacks the basic frequency control above
            // the optional tuning parameters.
            ConfigurationMLPFlowLayout frequencyControlFlowLayout = new ConfigurationMLPFlowLayout();

            frequencyControlFlowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            frequencyControlFlowLayout.Dock = System.Windows.Forms.DockStyle.None;
            frequencyControlFlowLayout.Alignment = Forms.Common.PanelAlignment.Center;

            // The basic frequency control is added with WidthAdjust.None, so it keeps its own
            // width.
            Forms.Configuration.Frequency.FrequencyBasicMLPControl frequencyControl = new Forms.Configuration.Frequency.FrequencyBasicMLPControl(this);

            frequencyControlFlowLayout.AddControl(frequencyControl, Forms.Common.WidthAdjust.None);

            if (Features.Tuning)
            {
                // Added only when tuning exists, and at half width, unlike the basic control above
                // it.
                Forms.Configuration.Frequency.TuningParametersMLPControl tuningParametersControl = new Forms.Configuration.Frequency.TuningParametersMLPControl(this);
                frequencyControlFlowLayout.AddControl(tuningParametersControl, Forms.Common.WidthAdjust.HalfWidth);
            }

            return frequencyControlFlowLayout;
        }

        protected override System.Windows.Forms.Control GetAdvancedFrequencySubTab()
        {


            // The same top-down, undocked, centred layout as the Basic page, set here through an
            // object initializer.
            ConfigurationMLPFlowLayout frequencyControlFlowLayout3 = new ConfigurationMLPFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
                Dock = System.Windows.Forms.DockStyle.None,
                Alignment = Forms.Common.PanelAlignment.Center
            };

            // Frequency skip, tuning mask time and tuning start mode are stacked in that order,
            // all at half width.
            Forms.Configuration.Frequency.FrequencySkipMLPControl frequencySkipControl = new Forms.Configuration.Frequency.FrequencySkipMLPControl(this);
            frequencyControlFlowLayout3.AddControl(frequencySkipControl, Forms.Common.WidthAdjust.HalfWidth);

            Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeControl = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
            frequencyControlFlowLayout3.AddControl(frequencyTuningMaskTimeControl, Forms.Common.WidthAdjust.HalfWidth);

            // Tuning start mode is the last control on this page.
            Forms.Configuration.Frequency.TuningStartModeMLPControl TuningStartModeControl = new Forms.Configuration.Frequency.TuningStartModeMLPControl(this);
            frequencyControlFlowLayout3.AddControl(TuningStartModeControl, Forms.Common.WidthAdjust.HalfWidth);


            return frequencyControlFlowLayout3;
        }

        protected virtual System.Windows.Forms.Control GetFrequencyModelBasedSubTabControl()
        {
            // Unlike the Basic and Advanced pages, this flow layout keeps its default direction,
            // dock and alignment.
            ConfigurationMLPFlowLayout frequencyModelBasedFlowLayout = new ConfigurationMLPFlowLayout();

            // The direction control is added first in every mode, so it precedes any model
            // configuration panel.
            Forms.Configuration.Frequency.ModelBasedMLPDirectionControl ModelDirControl = new Forms.Configuration.Frequency.ModelBasedMLPDirectionControl(this);
            frequencyModelBasedFlowLayout.AddControl(ModelDirControl, Forms.Common.WidthAdjust.None);

            // The model configuration panel is added only in ALTEVEL mode. Other modes see only
            // the direction control.
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // The model configuration control is created only inside this mode check, so in
                // other modes it is never constructed.
                Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl ModelConfigs = new Forms.Configuration.Frequency.ModelBasedMultiLevelPulsingAEControl(this);
                frequencyModelBasedFlowLayout.AddControl(ModelConfigs, Forms.Common.WidthAdjust.None);
            }

            return frequencyModelBasedFlowLayout;
        }

        protected override System.Windows.Forms.Control GetPulsingTabControl()
        {
            // The three pulsing sub-tabs are always added together, in the order Configuration,
            // Status, Shaping.
            ConfigurationMLPTabControl pulsingTabControl = new ConfigurationMLPTabControl();

            pulsingTabControl.AddTab("Pulsing Configuration" , this.GetPulsingConfigurationSubTabControl(), true);
            pulsingTabControl.AddTab("Pulsing Status" , this.GetPulsingStatusSubTabControl(), false);
            pulsingTabControl.AddTab("Pulse Shaping" , this.GetPulseShapingSubTabControl(), true);

            return pulsingTabControl;
        }

        protected override System.Windows.Forms.Control GetPulsingConfigurationSubTabControl()
        {
            // The pulsing parameters control is returned on its own as the sub-tab content, with
            // no layout wrapper.
            Forms.Configuration.Pulsing.PulsingParametersMLPControl pulseParamControl = new Forms.Configuration.Pulsing.PulsingParametersMLPControl(this);

            return pulseParamControl;
        }

        protected override System.Windows.Forms.Control GetPulsingStatusSubTabControl()
        {
            // A centred top-down layout holds the single measured pulse state duration control.
            ConfigurationMLPFlowLayout pulseStatusFlowLayout = new ConfigurationMLPFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
                Dock = System.Windows.Forms.DockStyle.None,
                Alignment = Forms.Common.PanelAlignment.Center
            };

            // This control is constructed with this device instance and placed at half width.
            Forms.Configuration.Pulsing.MeasuredPulseStateDurationControl measuredPulseStateDurationControl = new Forms.Configuration.Pulsing.MeasuredPulseStateDurationControl(this);

            pulseStatusFlowLayout.AddControl(measuredPulseStateDurationControl, Forms.Common.WidthAdjust.HalfWidth);

            return pulseStatusFlowLayout;
        }


        protected override System.Windows.Forms.Control GetPulseShapingSubTabControl()
        {
            // No Alignment is set here, unlike the status page, so the layout keeps its default
            // alignment.
            ConfigurationMLPFlowLayout pulseShapingFlowLayout = new ConfigurationMLPFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
                Dock = System.Windows.Forms.DockStyle.None
            };

            // The power edge ramping control goes above the frequency edge ramping control, both
            // at their own width.
            Forms.Configuration.Pulsing.PowerEdgeRampingMLPControl pulseEdgeRampingControl = new Forms.Configuration.Pulsing.PowerEdgeRampingMLPControl(this);
            pulseShapingFlowLayout.AddControl(pulseEdgeRampingControl, Forms.Common.WidthAdjust.None);

            Forms.Configuration.Pulsing.FrequencyEdgeRampingMLPControl pulseEdgeFrequencyRampingControl = new Forms.Configuration.Pulsing.FrequencyEdgeRampingMLPControl(this);
            pulseShapingFlowLayout.AddControl(pulseEdgeFrequencyRampingControl, Forms.Common.WidthAdjust.None);

            return pulseShapingFlowLayout;
        }

        protected override System.Windows.Forms.Control GetPINTabControl()
        {
            // Both PIN pages are read-only views. The editable temporary PIN controls are added in
            // GetPINTechnicalControl.
            ConfigurationSubTabControl pinTabControl = new ConfigurationSubTabControl();

            // The primary PIN page comes first, followed by the extended PIN page.
            Forms.Configuration.PIN.PINReadOnlyControl primaryPINControl = new Forms.Configuration.PIN.PINReadOnlyControl(this);
            pinTabControl.AddTab("Primary PIN", primaryPINControl, false);

            Forms.Configuration.PIN.ExtendedPINReadOnlyControl extendedPINControl = new Forms.Configuration.PIN.ExtendedPINReadOnlyControl(this);
            pinTabControl.AddTab("Extended PIN", extendedPINControl, false);

            return pinTabControl;
        }

        protected override System.Windows.Forms.Control GetIMDTabControl()
        {
            // Returns a single IMD control built on this device.
            Forms.Configuration.IMD.IMDControl imdControl = new Forms.Configuration.IMD.IMDControl(this);

            return imdControl;
        }

        protected virtual System.Windows.Forms.Control GetSetpointRampingTabControl()
        {
            // The setpoint ramping tab is one multi-level pulsing control with no layout wrapper.
            Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl setpointRampControl =
                new Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);
            return setpointRampControl;
        }

        protected override System.Windows.Forms.Control GetSerialPortTabControl()
        {
            // The MicroUSB feature decides which serial port control is built, so only one of the
            // two is ever constructed.
            if (Features.MicroUSB)
            {
                Forms.Configuration.SerialPort.SerialPortUSBControl serialPortUSBControl = new Forms.Configuration.SerialPort.SerialPortUSBControl(this);
                return serialPortUSBControl;
            }
            else
            {
                // Without MicroUSB, the standard serial port control is used.
                Forms.Configuration.SerialPort.SerialPortControl serialPortControl = new Forms.Configuration.SerialPort.SerialPortControl(this);
                return serialPortControl;
            }
        }

        protected override System.Windows.Forms.Control GetCexTabControl()
        {
            // Returns a single CEX control built on this device.
            Forms.Configuration.CEX.CexControl cexControl = new Forms.Configuration.CEX.CexControl(this);
            return cexControl;
        }

        protected override System.Windows.Forms.Control GetUserCardTabControl()
        {
            // The user card page stacks its three controls top-down.
            ConfigurationPageFlowLayout userCardTabControl = new ConfigurationPageFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.TopDown
            };


            // The readback filter control is added first, then the low-scale control, then the
            // card configuration control.
            Forms.Configuration.UserCard.UserReadbackFilterConfigControl userReadBackFilterControl = new Forms.Configuration.UserCard.UserReadbackFilterConfigControl(this);
            userCardTabControl.AddControl(userReadBackFilterControl, Forms.Common.WidthAdjust.None);


            Forms.Configuration.UserCard.UserCardLowScaleControl userCardLowScaleControl = new Forms.Configuration.UserCard.UserCardLowScaleControl(this);

            userCardTabControl.AddControl(userCardLowScaleControl, Forms.Common.WidthAdjust.None);

            // The configuration control is added last, so it sits at the bottom of the stack.
            Forms.Configuration.UserCard.UserCardConfigurationControl userCardConfigControl = new Forms.Configuration.UserCard.UserCardConfigurationControl(this);
            userCardTabControl.AddControl(userCardConfigControl, Forms.Common.WidthAdjust.None);
            return userCardTabControl;
        }

        protected override System.Windows.Forms.Control GetRTCTabControl()
        {
            // Returns a single RTC control built on this device.
            Forms.Configuration.RTC.RTCControl rtcControl = new Forms.Configuration.RTC.RTCControl(this);


            return rtcControl;
        }

        protected override System.Windows.Forms.Control GetArcManagementTabControl()
        {
            // This page flows left to right and is centred; it holds only the arc status control,
            // at half width.
            ConfigurationPageFlowLayout arcMgtTabControl = new ConfigurationPageFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight,
                Alignment = Forms.Common.PanelAlignment.Center
            };

            Forms.Configuration.ArcManagement.ArcStatusControl arcStatusControl = new Forms.Configuration.ArcManagement.ArcStatusControl(this);

            arcMgtTabControl.AddControl(arcStatusControl, Forms.Common.WidthAdjust.HalfWidth);

            return arcMgtTabControl;
        }

        protected override System.Windows.Forms.Control GetReflectedPowerTimerTabControl()
        {
            // Returns a single reflected power timer control built on this device.
            Forms.Configuration.ReflectedPower.ReflectedPowerTimerControl reflectedPowerTimer = new Forms.Configuration.ReflectedPower.ReflectedPowerTimerControl(this);

            return reflectedPowerTimer;
        }

        protected override ElvoZo GetTechnicalForm()
        {
            // Unlike the other forms, the technical form is constructed without this device
            // instance; only its tab contents receive the device.
            Forms.Technical.TechnicalForm technicalForm = new Forms.Technical.TechnicalForm();

            // The ten technical tabs are added in this fixed order. Control Loop, DMA, Masked
            // Faults, Performance Monitor and DC Section pass true as the third argument; the rest
            // pass false.
            technicalForm.AddTab("PIN", this.GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", this.GetDMATechnicalControl(), true);
            technicalForm.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", this.GetPerformanceMonitorStatisticsTechnicalControl(), true);
            technicalForm.AddTab("Fan", this.GetFanTechnicalControl(), false);
            // DC Section is the last technical tab.
            technicalForm.AddTab("DC Section", this.GetDCSectionTechnicalControl(), true);

            return technicalForm;
        }

        protected override System.Windows.Forms.Control GetPINTechnicalControl()
        {
            // The technical PIN page nests two sub-tabs holding the temporary, editable PIN
            // controls.
            Forms.Technical.TechnicalSubTabControl pinTabControl = new Forms.Technical.TechnicalSubTabControl();

            // The primary temporary PIN control precedes the extended one, matching the order on
            // the configuration PIN tab.
            Forms.Technical.PIN.TemporaryPINControl tempPINControl = new Forms.Technical.PIN.TemporaryPINControl(this);
            pinTabControl.AddTab("Primary PIN", tempPINControl, false);

            Forms.Technical.PIN.ExtendedTemporaryPINControl tempExtPINControl = new Forms.Technical.PIN.ExtendedTemporaryPINControl(this);
            pinTabControl.AddTab("Extended PIN", tempExtPINControl, false);

            return pinTabControl;
        }

        protected virtual System.Windows.Forms.Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            // The extended-statistics form of the performance monitor control is returned on its
            // own.
            Forms.Technical.PerformanceMonitor.PerformanceMonitorExtendedStatisticsControl sysControl =
                new Forms.Technical.PerformanceMonitor.PerformanceMonitorExtendedStatisticsControl(this);

            return sysControl;
        }
        protected override System.Windows.Forms.Control GetFanTechnicalControl()
        {
            // Stacks the fan operation control above a group that holds the speed and
            // smoke-detector controls.
            Forms.Technical.TechnicalPageFlowLayout fanFlowLayout = new Forms.Technical.TechnicalPageFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.TopDown,
                Alignment = Forms.Common.PanelAlignment.Center
            };

            Forms.Technical.Fan.FanOperation4Control fan4 = new Forms.Technical.Fan.FanOperation4Control(this);
            // Anchor is set to None on both fan4 and the group, which keeps them from stretching
            // with the page.
            fan4.Anchor = AnchorStyles.None;
            // The group is built empty and then receives fan4Single and fanSmoke in that order
            // before it is placed on the page.
            Forms.Technical.AutoRefreshGroupBase tableLayoutPanel = new Forms.Technical.AutoRefreshGroupBase();
            tableLayoutPanel.Anchor = AnchorStyles.None;
            Forms.Technical.Fan.FanSpeed4SingleCommandControl fan4Single = new Forms.Technical.Fan.FanSpeed4SingleCommandControl(this);
            tableLayoutPanel.AddControl(fan4Single);
            Forms.Technical.Fan.FanSmokeDetector2Control fanSmoke = new Forms.Technical.Fan.FanSmokeDetector2Control(this);
            tableLayoutPanel.AddControl(fanSmoke);

            // fan4 is added before the group, so the operation control sits on top.
            fanFlowLayout.AddControl(fan4, Forms.Common.WidthAdjust.None);
            fanFlowLayout.AddControl(tableLayoutPanel, Forms.Common.WidthAdjust.None);

            return fanFlowLayout;
        }

        protected override System.Windows.Forms.Control GetDCSectionTechnicalControl()
        {
            // Only Alignment is set, so the layout keeps its default flow direction for the two
            // calibration controls.
            Forms.Technical.TechnicalPageFlowLayout dcFlowLayout = new Forms.Technical.TechnicalPageFlowLayout()
            {
                Alignment = Forms.Common.PanelAlignment.Center
            };

            Forms.Technical.DCSection.DCVoltageOffsetCalibrationControl dcVoltageOffsetCalibrationControl = new Forms.Technical.DCSection.DCVoltageOffsetCalibrationControl(this);
            Forms.Technical.DCSection.DCCurrentOffsetCalibrationControl dcCurrentOffsetCalibrationControl = new Forms.Technical.DCSection.DCCurrentOffsetCalibrationControl(this);

            // The voltage offset control is added before the current offset control, both at their
            // own width.
            dcFlowLayout.AddControl(dcVoltageOffsetCalibrationControl, Forms.Common.WidthAdjust.None);
            dcFlowLayout.AddControl(dcCurrentOffsetCalibrationControl, Forms.Common.WidthAdjust.None);

            return dcFlowLayout;
        }
    }
}
