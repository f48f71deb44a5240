/*
 * Builds the user-interface pieces this device class hands to the host application: the basic
 * view, the status indicator panels, the lists of standard and advanced tool forms and commands,
 * and the tabbed configuration form with its sub-pages. Every status light is given a delegate
 * that reads one bit from a byte array in the device snapshot, so lights reflect whatever the
 * snapshot holds when they are polled, not when they are built. Flags on Features, plus one PIN
 * character, decide which lights, tabs and forms get created. Each panel and page is built with
 * this device instance, so its interfaces are what those controls work through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    partial class Device_7434699_A00 :
        AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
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
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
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
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISmithChart,
        ICustomerInternalDataLogging,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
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
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {
        // Returns the compact view. Both branches show RF Status, Interlock Status, Faults and
        // Warnings from the same process-status bits. They differ only in how Out Of Setpoint is
        // shown.
        public virtual Control GetBasicViewControl()
        {
            // Dual pulsing needs a different control type, because that control offers
            // AddDualIndicator for two-state lights.
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl devControl = new BasicViewDualPulsingControl(this);
                // Bit 5 of process-status byte 0 drives RF Status here and in GetIndicatorBoxes.
                // GetTuningIndicatorOn also reads it as its RF-on condition, so moving this bit
                // means changing all of these readers together.
                devControl.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                devControl.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                devControl.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                devControl.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                // The dual light pairs byte 0 bit 7 with byte 2 bit 6, and is polled with 1000
                // where the single lights use 200. The same pairing and value appear again in the
                // Dual Pulsing panel of GetIndicatorBoxes.
                devControl.AddDualIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                return devControl;
            }
            else
            {
                // Without dual pulsing, Out Of Setpoint is a plain single light reading only byte
                // 0 bit 7.
                BasicViewStandardControl devControl = new BasicViewStandardControl(this);
                devControl.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                devControl.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                devControl.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                devControl.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                devControl.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                return devControl;
            }
        }

        // Builds the status panels in display order. Which lights appear depends on the feature
        // flags, and the Limits panel is added only in ALTEVEL mode.
        protected override List<System.Windows.Forms.UserControl> GetIndicatorBoxes()
        {
            // Panels go into the list in the order they are added below: RF Status, Operation
            // Status, Enabled Features, then the optional Dual Pulsing and Limits panels.
            var boxes = new List<System.Windows.Forms.UserControl>();
            // One variable is reused for each basic panel. Each panel is added to the list before
            // the variable is pointed at a new instance.
            IndicatorBoxBaseControl box;

            // This panel has no feature checks, so it always holds exactly two lights.
            box = new IndicatorBoxBaseControl("RF Status");
            box.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            box.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            boxes.Add(box);

            box = new IndicatorBoxBaseControl("Operation Status");
            // Faults and Warnings are bits 5 and 6 of byte 3. They are built with true as the
            // fourth argument, where most other lights here pass false.
            box.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            box.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            if (Features.CEX)
            {
                // Bit 7 of byte 3 is CEX Locked. Bit 4 of the same byte is shown as CEX Enabled in
                // the next panel.
                box.AddIndicator("CEX Locked", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);
            }
            // With dual pulsing, the Out Of Setpoint and tuning lights move to the Dual Pulsing
            // panel as two-state lights. This branch stops them appearing twice.
            if (!Features.DualPulsing)
            {
                box.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                if (Features.Tuning)
                {
                    // This light is computed from three bits rather than read from one; see
                    // GetTuningIndicatorOn. Its label has a trailing space, and the dual version
                    // below uses the same text.
                    box.AddIndicator("Tuning ", Forms.Common.LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    // Tuned is bit 0 of byte 0. GetTuningIndicatorOn reads the same bit to turn
                    // the Tuning light off once tuning completes.
                    box.AddIndicator("Tuned", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }
            // Protection Limit is added whatever the flags are, so Operation Status always ends
            // with this light. At minimum it holds Faults, Warnings and this light.
            box.AddIndicator("Protection Limit", Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            boxes.Add(box);

            // Apart from HALO and Recipe Enabled, each light in this panel appears only when its
            // matching feature flag is set.
            box = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                box.AddIndicator("Pulsing Enabled", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            }
            if (Features.CEX)
            {
                box.AddIndicator("CEX Enabled", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            }
            // Tuning Enabled shows here only when dual pulsing is off. Otherwise the Dual Pulsing
            // panel shows it as a two-state light, pairing byte 1 bit 4 with byte 2 bit 7.
            if (!Features.DualPulsing && Features.Tuning)
            {
                box.AddIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            }
            if (Features.ArcManagement)
            {
                box.AddIndicator("Arc Enabled", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            }
            // HALO reports the Features.HALO flag, not a snapshot bit. It therefore does not
            // change between polls while the flag stays the same.
            box.AddIndicator("HALO", Forms.Common.LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            // Recipe Enabled is bit 3 of byte 0 and is always present.
            box.AddIndicator("Recipe Enabled", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            boxes.Add(box);

            if (Features.DualPulsing)
            {
                // This panel uses its own control type because AddIndicator on the base panel
                // takes only one value delegate.
                IndicatorBoxDualPulsingControl dualBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // In each dual light, the first delegate reads the same bit the single-level
                // version uses, and the second reads a bit from byte 2.
                dualBox.AddDualIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                if (Features.Tuning)
                {
                    dualBox.AddDualIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    // GetTuningState0IndicatorOn is the byte 2 counterpart of
                    // GetTuningIndicatorOn. It checks bit 7 for enabled and bit 0 for tuned, while
                    // still using byte 0 bit 5 for RF on.
                    dualBox.AddDualIndicator("Tuning ", Forms.Common.LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualBox.AddDualIndicator("Tuned", Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }
                boxes.Add(dualBox);
            }

            // Control loop limit lights are shown only when the application runs in ALTEVEL mode.
            if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // These lights read the control-loop status snapshot, not the process-status one,
                // through GetControlLoopStatusBitValue.
                box = new IndicatorBoxBaseControl("Limits");
                box.AddIndicator("Dissipation Limit", Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 1), false, 200);
                box.AddIndicator("PA Current Limit", Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 3), false, 200);
                box.AddIndicator("Reflected Limit", Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 5), false, 200);
                box.AddIndicator("Phantom Limit", Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 3), false, 200);
                box.AddIndicator("Exciter Current Limit", Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 7), false, 200);
                boxes.Add(box);
            }
            return boxes;
        }

        // Returns one bit of the process-status snapshot, or false when GetSnapshotValue reports
        // no value. For example, if data[3] is 0x60, then valByte 3 with valBit 5 gives (0x60 >>
        // 5) & 1 = 1, which is true. With valBit 4 it gives 0, which is false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] data;
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out data))
            {
                // Nothing checks the length. valByte must lie inside the returned array, or the
                // index throws. valBit is meaningful from 0 to 7.
                return ((data[valByte] >> valBit) & 1) == 1;
            }
            // A missing snapshot value shows as an unlit light, not an error.
            return false;
        }

        // Works the same way as GetProcessStatusBitValue, but on the control-loop status bytes.
        // Its only callers in this file are the Limits panel lights.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] data;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out data))
            {
                // The same bounds rule applies: valByte must index into the returned array.
                return ((data[valByte] >> valBit) & 1) == 1;
            }
            return false;
        }

        // Lit while tuning is enabled and RF is on but tuning has not yet finished. For example,
        // data[0] = 0x20 and data[1] = 0x10 gives true. If data[0] is 0x21 the Tuned bit is set
        // and the result is false. If data[0] is 0x01 RF is off and the result is false.
        protected virtual bool GetTuningIndicatorOn()
        {
            // This reads the Snapshot indexer directly, not GetSnapshotValue, so the false
            // fallback in the bit helpers does not apply here. Bytes 0 and 1 must be present.
            var data = Snapshot[SnapshotVars.ProcessStatus];
            bool ENABLE_TUNE = ((data[1] >> 4) & 1) == 1;
            bool TUNED = (data[0] & 1) == 1;
            bool RF_ON = ((data[0] >> 5) & 1) == 1;
            return (ENABLE_TUNE && RF_ON) && !TUNED;
        }

        // This is the second-level version of the tuning light. Enabled and tuned come from bits 7
        // and 0 of byte 2, the same bits the Dual Pulsing panel shows as the second state of
        // Tuning Enabled and Tuned.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            var data = Snapshot[SnapshotVars.ProcessStatus];
            bool ENABLE_TUNE = ((data[2] >> 7) & 1) == 1;
            bool TUNED = (data[2] & 1) == 1;
            // RF on still comes from byte 0 bit 5. The array must therefore hold at least three
            // bytes for this method to index byte 2.
            bool RF_ON = ((data[0] >> 5) & 1) == 1;
            return (ENABLE_TUNE && RF_ON) && !TUNED;
        }

        // Gives the HALO light a delegate with the same shape as the other light delegates.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Forms appear in the order they are added. AEBus command, AEBus log, configuration,
        // logging, Smith chart and monitor are always included, and customer data logging is
        // always last.
        public override List<ElvoZo> GetStandardToolForms()
        {
            var forms = new List<ElvoZo>();
            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());
            forms.Add(GetConfigurationForm());
            forms.Add(GetLoggingForm());
            forms.Add(GetSmithChartForm());
            forms.Add(GetMonitorForm());
            // The Statistics and FastDAQ forms are created only when their feature flags are set.
            // When a flag is clear, later forms move up in the list.
            if (Features.Statistics)
            {
                forms.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                forms.Add(GetFastDAQForm());
            }
            forms.Add(GetCustomerDataLoggingForm());
            return forms;
        }
        // Each command is a tuple of label, action returning int, and two images.
        public override List<Tuple<string, Func<int>, System.Drawing.Image, System.Drawing.Image>> GetStandardCommands()
        {
            var commands = new List<Tuple<string, Func<int>, System.Drawing.Image, System.Drawing.Image>>();
            // Restore Factory Defaults passes null for both images, unlike the Reset command in
            // GetAdvancedCommands.
            commands.Add(new Tuple<string, Func<int>, System.Drawing.Image, System.Drawing.Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));
            return commands;
        }
        // All eight advanced forms are built on every call, with no feature checks, in the order
        // listed.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            var forms = new List<ElvoZo>();
            forms.Add(GetTechnicalForm());
            forms.Add(GetEEPROMForm());
            forms.Add(GetResetStatisticsForm());
            forms.Add(GetDataLoggingForm());
            forms.Add(GetTuningLogForm());
            forms.Add(GetSweepLogForm());
            forms.Add(GetAutoRunForm());
            forms.Add(GetEasyButtonForm());
            return forms;
        }
        public override List<Tuple<string, Func<int>, System.Drawing.Image, System.Drawing.Image>> GetAdvancedCommands()
        {
            var commands = new List<Tuple<string, Func<int>, System.Drawing.Image, System.Drawing.Image>>();
            // Reset uses the same resource image for both image slots.
            commands.Add(new Tuple<string, Func<int>, System.Drawing.Image, System.Drawing.Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset));
            return commands;
        }

        protected override ElvoZo GetAEBusLogForm()
        {
            ElvoZo form = new AEBusLogForm(this);
            return form;
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            ElvoZo form = new AEBusCmdForm(this);
            return form;
        }

        // Tabs are added in the order shown. The third AddTab argument is false for Arc
        // Management, Pulsing, Frequency and PIN, and true for every other tab.
        protected virtual ElvoZo GetConfigurationForm()
        {
            Forms.Configuration.ConfigurationForm form = new Forms.Configuration.ConfigurationForm();
            // Each tab builder runs here, when the configuration form is built, so every page for
            // this form is created up front.
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                // The Arc Management and CEX tabs depend on Features flags. The Pulsing tab
                // depends on Features.Pulsing.
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                form.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // The Dual Pulsing tab is gated on the character at index 14 of PIN being '2', not on
            // Features.DualPulsing. So this tab and the dual-pulsing controls elsewhere can be
            // shown under different conditions. PIN must have at least 15 characters or the index
            // throws.
            if (PIN[14] == '2')
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            // The Frequency, Recipe, PIN and User Card tabs are added last and without conditions.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("User Card", GetUserCardTabControl(), true);
            return form;
        }

        protected override System.Windows.Forms.Control GetSerialPortTabControl()
        {
            SerialPortControl devControl = new SerialPortControl(this);
            return devControl;
        }
        protected override System.Windows.Forms.Control GetNetworkTabControl()
        {
            NetworkControl devControl = new NetworkControl(this);
            return devControl;
        }
        protected override System.Windows.Forms.Control GetWatchDogTabControl()
        {
            WatchdogControl devControl = new WatchdogControl(this);
            return devControl;
        }
        protected override System.Windows.Forms.Control GetPowerLimitsTabControl()
        {
            // The power limits page uses the user-memory-mode variant of the power limits control.
            var devControl = new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
            return devControl;
        }
        // Lays out setpoint-ramping pages side by side at half width. This gives two or three
        // pages, depending on dual pulsing.
        protected virtual Control GetSetpointRampingTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout devControl = new Forms.Configuration.ConfigurationPageFlowLayout();
            devControl.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            var devControlMultiLevelPulsingPulseOn = new SetPointRampingMultiLevelPulsingControl(this);
            // State 1 is set on the first ramping page, named pulse-on in this code. The
            // dual-pulsing page below gets State 0. Each State is set before its page is added to
            // the layout.
            devControlMultiLevelPulsingPulseOn.State = 1;
            devControl.AddControl(devControlMultiLevelPulsingPulseOn, Forms.Common.WidthAdjust.HalfWidth);
            // The second ramping page exists only with dual pulsing. The memory-mode page then
            // moves from the second slot to the third.
            if (Features.DualPulsing)
            {
                var devControlMultiLevelPulsingPulseOff = new SetPointRampingMultiLevelPulsingControl(this);
                devControlMultiLevelPulsingPulseOff.State = 0;
                devControl.AddControl(devControlMultiLevelPulsingPulseOff, Forms.Common.WidthAdjust.HalfWidth);
            }
            // The memory-mode ramping page is always added after the multi-level ramping pages.
            var rampingMemoryModeControl = new RampingMemoryModeControl(this);
            devControl.AddControl(rampingMemoryModeControl, Forms.Common.WidthAdjust.HalfWidth);
            return devControl;
        }
        protected override Control GetRTCTabControl()
        {
            var devControl = new RTCControl(this);
            return devControl;
        }
        // Builds a centered, left-to-right layout with two half-width panels: the arc
        // configuration with reflected power threshold on the left, and arc status on the right.
        protected override Control GetArcManagementTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout devControl2 = new Forms.Configuration.ConfigurationPageFlowLayout();
            devControl2.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            devControl2.Alignment = Forms.Common.PanelAlignment.Center;
            var devControl1 = new ArcConfigurationReflectedPowerThresholdControl(this);
            devControl2.AddControl(devControl1, Forms.Common.WidthAdjust.HalfWidth);
            var devControl = new ArcStatusControl(this);
            devControl2.AddControl(devControl, Forms.Common.WidthAdjust.HalfWidth);
            return devControl2;
        }
        protected override Control GetCexTabControl()
        {
            var devControl = new CexControl(this);
            return devControl;
        }
        // Groups the pulsing pages into three sub-tabs. Each is built by its own overridable
        // method, and all three pass false as the third AddTab argument.
        protected override Control GetPulsingTabControl()
        {
            Forms.Configuration.ConfigurationSubTabControl devControl = new Forms.Configuration.ConfigurationSubTabControl();
            devControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            devControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            devControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return devControl;
        }
        // The six panels stack top-down at half width in the order added. The sync-delay and slave
        // panels are dual-pulsing controls but are added without a Features.DualPulsing check.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout devControl = new Forms.Configuration.ConfigurationPageFlowLayout();
            devControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            var devControlPulsingMode = new PulsingModeControl(this);
            devControl.AddControl(devControlPulsingMode, Forms.Common.WidthAdjust.HalfWidth);
            var devControlPulsingParameters = new PulsingParametersControl(this);
            devControl.AddControl(devControlPulsingParameters, Forms.Common.WidthAdjust.HalfWidth);
            var devControlSyncDelay = new SyncDelayDualPulsingControl(this);
            devControl.AddControl(devControlSyncDelay, Forms.Common.WidthAdjust.HalfWidth);
            var devControlSlave = new SlaveDualPulsingControl(this);
            devControl.AddControl(devControlSlave, Forms.Common.WidthAdjust.HalfWidth);
            var devControlOutput = new PulsingOutputControl(this);
            devControl.AddControl(devControlOutput, Forms.Common.WidthAdjust.HalfWidth);
            var devControlMeasurementDelay = new PulseMeasurementDelaysControl(this);
            devControl.AddControl(devControlMeasurementDelay, Forms.Common.WidthAdjust.HalfWidth);
            return devControl;
        }
        protected override Control GetPulsingStatusSubTabControl()
        {
            // The status sub-tab uses the auto-refresh layout, the only layout in this file that
            // does. Its direction is set through Flow rather than FlowDirection.
            Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase devControl = new Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase();
            devControl.Flow = System.Windows.Forms.FlowDirection.TopDown;
            var devControlPulseErrorWarn = new PulseWarningErrorThresholdControl(this);
            devControl.AddControl(devControlPulseErrorWarn, Forms.Common.WidthAdjust.HalfWidth);
            var devControlPulseOnOff = new MeasuredPulsingParametersControl(this);
            devControl.AddControl(devControlPulseOnOff, Forms.Common.WidthAdjust.HalfWidth);
            // The flow-break placeholder splits the four panels into two pairs. Threshold and
            // measured parameters go before the break; fault status and capabilities go after it.
            devControl.AddFlowBreakDummy();
            var devControlPulseFaultWarningStatus = new PulseWarningFaultStatusControl(this);
            devControl.AddControl(devControlPulseFaultWarningStatus, Forms.Common.WidthAdjust.HalfWidth);
            var devControlPulseCapability = new PulsingCapabilitiesControl(this);
            devControl.AddControl(devControlPulseCapability, Forms.Common.WidthAdjust.HalfWidth);
            return devControl;
        }
        // Pulse shaping places the power edge-ramping and frequency edge-ramping panels side by
        // side at half width. Both are dual-pulsing controls, added without a feature check.
        protected override Control GetPulseShapingSubTabControl()
        {
            Forms.Configuration.ConfigurationPageFlowLayout devControl = new Forms.Configuration.ConfigurationPageFlowLayout();
            devControl.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            var powerEdgeRamping = new PowerEdgeRampingDualPulsingControl(this);
            devControl.AddControl(powerEdgeRamping, Forms.Common.WidthAdjust.HalfWidth);
            var frequencyEdgeRamping = new FrequencyEdgeRampingDualPulsingControl(this);
            devControl.AddControl(frequencyEdgeRamping, Forms.Common.WidthAdjust.HalfWidth);
            return devControl;
        }
    }
}
