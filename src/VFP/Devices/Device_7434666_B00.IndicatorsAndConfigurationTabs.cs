/*
 * Builds the indicator boxes, toolbar tool forms, toolbar commands and configuration tabs that
 * this device shows in the UI. Each indicator is a labelled LED backed by a delegate. Most of
 * these delegates read one bit from the ProcessStatus or ControlLoopStatus snapshot, so the bit is
 * read whenever the box calls the delegate, not when the box is built. Features flags, the VFP
 * mode and one PIN character decide which boxes, forms, tabs and sub-tabs appear, and they are
 * checked at the moment each builder runs. Each form and tab control receives this device instance
 * so it can work with the device through the interfaces the class implements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Properties;

namespace VFP.Devices
{
    internal partial class Device_7434666_B00 : 
        AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, 
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, 
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, 
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IPulsingMode, 
        IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPowerEdgeRampingDualPulsing, 
        IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, 
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ILogging, IMonitor, 
        IStatisticsDisplay, IStatisticsPulsingSampleTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, 
        IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, 
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, 
        IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, 
        IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, 
        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, 
        IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        #region Widget Groups

        // Returns the boxes in a fixed order: RF Status, Operation Status, Enabled Features, then
        // Dual Pulsing if that feature is on, then Limits in AE mode. The local box is reassigned
        // to a new instance before each group, so boxes already added to lst keep their own
        // indicators.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> lst = new List<UserControl>();
            IndicatorBoxBaseControl box;

            #region RF Status

            box = new IndicatorBoxBaseControl("RF Status");
            // Both RF Status LEDs read ProcessStatus, from byte 0 bit 5 and byte 1 bit 7. Byte 0
            // bit 5 is also the third input to both tuning indicator methods below.
            box.AddIndicator("RF Status", LEDColor.Green,
                delegate() { return GetProcessStatusBitValue(0, 5); }, false, 200
            );
            box.AddIndicator("Interlock Status", LEDColor.Green,
                delegate() { return GetProcessStatusBitValue(1, 7); }, false, 200
            );
            lst.Add(box);

            #endregion

            #region Operation Status

            box = new IndicatorBoxBaseControl("Operation Status");
            // Faults and Warnings are the only indicators in this box whose fourth argument is
            // true. Every other indicator in the file passes false.
            box.AddIndicator("Faults", LEDColor.Orange,
                delegate() { return GetProcessStatusBitValue(3, 5); }, true, 200
            );
            box.AddIndicator("Warnings", LEDColor.Orange,
                delegate() { return GetProcessStatusBitValue(3, 6); }, true, 200
            );

            if (Features.CEX)
                box.AddIndicator("CEX Locked", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(3, 7); }, false, 200
                );

            // With dual pulsing, Out Of Setpoint and the tuning LEDs are built in the Dual Pulsing
            // box instead, each with a second LED for the other state. They are skipped here so
            // they do not appear twice.
            if (!Features.DualPulsing)
            {
                box.AddIndicator("Out Of Setpoint", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 7); }, false, 200
                );

                if (Features.Tuning)
                {
                    // The label has a trailing space, and the Dual Pulsing box uses the same
                    // label. Any code that matches labels must use the exact string.
                    box.AddIndicator("Tuning ", LEDColor.Green,
                        delegate() { return GetTuningIndicatorOn(); }, false, 200
                    );
                    box.AddIndicator("Tuned", LEDColor.Green,
                        delegate() { return GetProcessStatusBitValue(0, 0); }, false, 200
                    );
                }
            }

            // Protection Limit has no feature check and is added after all the conditional
            // indicators, so it is always the last LED in this box.
            box.AddIndicator("Protection Limit", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(2, 5); }, false, 200
                );

            lst.Add(box);

            #endregion

            #region Enabled Features

            box = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
                box.AddIndicator("Pulsing Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 5); }, false, 200
                );

            if (Features.CEX)
                box.AddIndicator("CEX Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(3, 4); }, false, 200
                );

            // The condition matches the Operation Status tuning check, so Tuning Enabled shows
            // here only in single-level builds. In dual-pulsing builds it appears as a pair in the
            // Dual Pulsing box.
            if (!Features.DualPulsing && Features.Tuning)
                box.AddIndicator("Tuning Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 4); }, false, 200
                );

            if (Features.ArcManagement)
                box.AddIndicator("Arc Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 6); }, false, 200
                );

            // HALO comes from Features.HALO, not from a snapshot bit, so it shows whether the
            // feature exists rather than any live device status.
            box.AddIndicator("HALO", LEDColor.Green,
                delegate() { return GetHALOEnabledIndicatorOn(); }, false, 200
            );

            box.AddIndicator("Recipe Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 3); }, false, 200
                );
            lst.Add(box);

            #endregion

            // Each AddDualIndicator takes two delegates. The first reads the same bit as the
            // single-level indicator of that name. The second reads the matching bit in byte 2:
            // byte 0 bit 7 pairs with byte 2 bit 6, byte 1 bit 4 with byte 2 bit 7, and byte 0 bit
            // 0 with byte 2 bit 0.
            if (Features.DualPulsing)
            {
                #region Dual Pulsing

                IndicatorBoxDualPulsingControl dualPulseBox;
                dualPulseBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                dualPulseBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green,
                        delegate() { return GetProcessStatusBitValue(0, 7); },
                        delegate() { return GetProcessStatusBitValue(2, 6); }, false, 1000
                    );

                if (Features.Tuning)
                {
                    dualPulseBox.AddDualIndicator("Tuning Enabled", LEDColor.Green,
                            delegate() { return GetProcessStatusBitValue(1, 4); },
                            delegate() { return GetProcessStatusBitValue(2, 7); }, false, 1000
                        );

                    dualPulseBox.AddDualIndicator("Tuning ", LEDColor.Green,
                            delegate() { return GetTuningIndicatorOn(); }, GetTuningState0IndicatorOn, false, 1000
                        );

                    dualPulseBox.AddDualIndicator("Tuned", LEDColor.Green,
                            delegate() { return GetProcessStatusBitValue(0, 0); },
                            delegate() { return GetProcessStatusBitValue(2, 0); }, false, 1000
                        );
                }

                lst.Add(dualPulseBox);
                #endregion
            }

            // Limits appear only in AE mode. Unlike every other box, they read ControlLoopStatus
            // instead of ProcessStatus.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                #region Limits

                box = new IndicatorBoxBaseControl("Limits");
                box.AddIndicator("Dissipation Limit", LEDColor.Orange,
                        delegate() { return GetControlLoopStatusBitValue(0, 1); }, false, 200
                    );
                box.AddIndicator("PA Current Limit", LEDColor.Orange,
                        delegate() { return GetControlLoopStatusBitValue(0, 3); }, false, 200
                    );
                box.AddIndicator("Reflected Limit", LEDColor.Orange,
                        delegate() { return GetControlLoopStatusBitValue(0, 5); }, false, 200
                    );
                box.AddIndicator("Phantom Limit", LEDColor.Orange,
                        delegate() { return GetControlLoopStatusBitValue(1, 3); }, false, 200
                    );
                box.AddIndicator("Exciter Current Limit", LEDColor.Orange,
                        delegate() { return GetControlLoopStatusBitValue(1, 7); }, false, 200
                    );
                lst.Add(box);

                #endregion
            }

            return lst;
        }

        // Returns false if the snapshot cannot be fetched. Because && short-circuits, data is not
        // indexed in that case. valByte must be a valid index into the returned array. Example:
        // with data[3] = 0x60, bit 5 gives 0x60 >> 5 = 3, and 3 & 1 = 1, so true. Bit 7 gives 0,
        // so false. Inside the parentheses the shift binds before the mask.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] data;
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out data) && (data[valByte] >> valBit & 1) == 1;
        }

        // Uses the same bit extraction as GetProcessStatusBitValue, but on the ControlLoopStatus
        // snapshot. Only the Limits box calls it.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] data;
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out data) && (data[valByte] >> valBit & 1) == 1;
        }

        // Reads the snapshot through the indexer, with no success check like the one in
        // GetProcessStatusBitValue. It uses byte 1 bit 4 (the Tuning Enabled bit), byte 0 bit 0
        // (the Tuned bit) and byte 0 bit 5 (the RF Status bit).
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] data = Snapshot[SnapshotVars.ProcessStatus];

            bool Out_Of_Setpoint = (data[1] >> 4 & 1) == 1;
            bool Out_Of_Setpoint_State_1 = (data[0] & 1) == 1;
            bool TuningPulse1 = (data[0] >> 5 & 1) == 1;

            // The expression is true only when byte 1 bit 4 is set, byte 0 bit 5 is set and byte 0
            // bit 0 is clear. Example: data[0] = 0x20 and data[1] = 0x10 give true. Changing
            // data[0] to 0x21 sets bit 0, so the result becomes false.
            return (Out_Of_Setpoint | Out_Of_Setpoint_State_1) & TuningPulse1 & !Out_Of_Setpoint_State_1;
        }

        // Mirrors GetTuningIndicatorOn for the second LED of the dual tuning pair. It takes the
        // enabled and tuned bits from byte 2 (bits 7 and 0), which are the second-state bits of
        // the dual Tuning Enabled and Tuned indicators. The RF Status bit in byte 0 is still
        // shared.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] data = Snapshot[SnapshotVars.ProcessStatus];

            bool Out_Of_Setpoint = (data[2] >> 7 & 1) == 1;
            bool Out_Of_Setpoint_State_1 = (data[2] & 1) == 1;
            bool TuningPulse1 = (data[0] >> 5 & 1) == 1;

            // The formula is the same as the single-level version. For example, data[2] = 0x80
            // with data[0] bit 5 set gives true, and data[2] = 0x81 gives false.
            return (Out_Of_Setpoint | Out_Of_Setpoint_State_1) & TuningPulse1 & !Out_Of_Setpoint_State_1;
        }

        // Virtual, so a derived device can tie the HALO LED to something other than the feature
        // flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        #endregion

        #region Common Toolbar Forms/Commands

        // The six base forms are always added, in this order. Statistics and FastDAQ are added at
        // the end, only when their features are on, so the list has six to eight entries.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> toolForms = new List<ElvoZo>();

            toolForms.Add(GetAEBusCmdForm());
            toolForms.Add(GetAEBusLogForm());
            toolForms.Add(GetConfigurationForm());
            toolForms.Add(GetLoggingForm());
            toolForms.Add(GetSmithChartForm());
            toolForms.Add(GetMonitorForm());

            if (Features.Statistics)
                toolForms.Add(GetStatisticsForm());

            if (Features.FastDAQ)
                toolForms.Add(GetFastDAQForm());

            return toolForms;
        }

        // Each tuple holds a label, a callback returning an int, and two images. This command
        // passes null for both images.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> commands = new List<Tuple<string, Func<int>, Image, Image>>();

            commands.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));

            return commands;
        }

        // All eight advanced forms are added with no feature checks, in the order they will be
        // listed.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            List<ElvoZo> toolForms = new List<ElvoZo>();

            toolForms.Add(GetTechnicalForm());
            toolForms.Add(GetEEPROMForm());
            toolForms.Add(GetResetStatisticsForm());
            toolForms.Add(GetDataLoggingForm());
            toolForms.Add(GetTuningLogForm());
            toolForms.Add(GetSweepLogForm());
            toolForms.Add(GetAutoRunForm());
            toolForms.Add(GetEasyButtonForm());

            return toolForms;
        }

        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> commands = new List<Tuple<string, Func<int>, Image, Image>>();

            // Reset passes Resources.Reset for both image slots of the tuple.
            commands.Add(new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Resources.Reset, Resources.Reset));

            return commands;
        }

        #endregion

        #region Common Tool Forms and Registration Functions

        // Both AEBus form getters build a new form bound to this device on every call, rather than
        // reusing an instance.
        protected override ElvoZo GetAEBusLogForm() { return new AEBusLogForm(this); }
        
        protected override ElvoZo GetAEBusCmdForm() { return new AEBusCmdForm(this); }

        // Tabs are added in the order they will appear. Arc Management, CEX and Pulsing depend on
        // Features flags. The Dual Pulsing tab instead depends on the 15th character of PIN being
        // '2', which is separate from the Features.DualPulsing checks elsewhere in this file. PIN
        // must have at least 15 characters for this check to run. The third AddTab argument is
        // passed through as written for each tab.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm configForm = new ConfigurationForm();

            configForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configForm.AddTab("Network", GetNetworkTabControl(), true);
            configForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            configForm.AddTab("RTC", GetRTCTabControl(), true);

            if (Features.ArcManagement)
                configForm.AddTab("Arc Management", GetArcManagementTabControl(), false);

            if (Features.CEX)
                configForm.AddTab("CEX", GetCexTabControl(), true);

            if (Features.Pulsing)
                configForm.AddTab("Pulsing", GetPulsingTabControl(), false);

            if (PIN[14] == '2')
                configForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);

            configForm.AddTab("Frequency", GetFrequencyTabControl(), false);

            configForm.AddTab("Recipe", GetRecipeTabControl(), true);

            configForm.AddTab("PIN", GetPINTabControl(), false);

            return configForm;
        }

        protected override Control GetSerialPortTabControl() { return new SerialPortControl(this); }

        protected override Control GetNetworkTabControl() { return new NetworkControl(this); }

        protected override Control GetWatchDogTabControl() { return new WatchdogControl(this); }

        protected override Control GetPowerLimitsTabControl() { return new PowerLimitsControl(this); }

        // The State 1 ramping control is always added first. A State 0 control is added only for
        // dual pulsing, in the same order as the frequency basic controls. The ramping memory mode
        // control always comes last.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.LeftToRight;

            flow.AddControl(new SetPointRampingMultiLevelPulsingControl(this) { State = 1 }, WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
                flow.AddControl(new SetPointRampingMultiLevelPulsingControl(this) { State = 0 }, WidthAdjust.HalfWidth);

            flow.AddControl(new RampingMemoryModeControl(this), WidthAdjust.HalfWidth);

            return flow;
        }
        
        protected override Control GetRTCTabControl() { return new RTCControl(this); }

        // Arc configuration and arc status sit as two half-width panels side by side, with the row
        // centred.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.LeftToRight;
            flow.Alignment = PanelAlignment.Center;

            flow.AddControl(new ArcConfigurationControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new ArcStatusControl(this), WidthAdjust.HalfWidth);

            return flow;
        }

        protected override Control GetCexTabControl() { return new CexControl(this); }

        // The Pulsing tab is split into three sub-tabs, each built by its own overridable method.
        // A derived device can replace one sub-tab without rebuilding the others.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabs = new ConfigurationSubTabControl();

            subTabs.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            subTabs.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            subTabs.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return subTabs;
        }

        // The six pulsing controls are stacked top-down in this order. The sync delay and slave
        // controls for dual pulsing are added without checking Features.DualPulsing.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.TopDown;

            flow.AddControl(new PulsingModeControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new PulsingParametersControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new SyncDelayDualPulsingControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new SlaveDualPulsingControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new PulsingOutputControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new PulseMeasurementDelaysControl(this), WidthAdjust.HalfWidth);

            return flow;
        }

        // This sub-tab uses the auto-refresh layout base, which is set through its Flow property
        // rather than FlowDirection. A flow break dummy is inserted between the measured
        // parameters control and the capabilities control.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase flow = new ConfigurationAutoRefreshFlowLayoutBase();
            flow.Flow = FlowDirection.TopDown;

            flow.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);
            flow.AddFlowBreakDummy();
            flow.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);

            return flow;
        }

        // The power and frequency edge ramping controls are placed left to right as two half-width
        // panels.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.LeftToRight;

            flow.AddControl(new PowerEdgeRampingDualPulsingControl(this), WidthAdjust.HalfWidth);
            flow.AddControl(new FrequencyEdgeRampingDualPulsingControl(this), WidthAdjust.HalfWidth);

            return flow;
        }

        // Basic is always present. Advanced is added only with tuning, and Fast Ignition only when
        // both Tuning and FastIgnition are on. The Fast Ignition control is built inline here, not
        // through a builder method.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl subTabs = new ConfigurationSubTabControl();

            subTabs.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

            if (Features.Tuning)
            {
                subTabs.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                if (Features.FastIgnition)
                    subTabs.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), true);
            }

            return subTabs;
        }

        // The dual-pulsing path returns early with a state-dependent layout holding State 1 and
        // State 0 basic controls side by side. When tuning is on, the shared tuning-parameter and
        // gamma-threshold controls follow them.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Flow = FlowDirection.LeftToRight;

                FrequencyBasicMultiLevelPulsingControl lvl1, lvl2;
                flow.AddControl(lvl1 = new FrequencyBasicMultiLevelPulsingControl(this) { State = 1 }, WidthAdjust.HalfWidth);
                flow.AddControl(lvl2 = new FrequencyBasicMultiLevelPulsingControl(this) { State = 0 }, WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    flow.AddControl(new TuningParametersDualLevelPulsingControl(this), WidthAdjust.HalfWidth);
                    flow.AddControl(new GammaThresholdMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);
                }

                return flow;
            }

            // Single-level path. FlowDirection is set only when tuning controls follow. A flow
            // break dummy is inserted after the basic control, ahead of the same two tuning
            // controls the dual path uses.
            ConfigurationPageFlowLayout flowSolo = new ConfigurationPageFlowLayout();

            flowSolo.AddControl(new FrequencyBasicControl(this), WidthAdjust.HalfWidth);

            if (Features.Tuning)
            {
                flowSolo.FlowDirection = FlowDirection.LeftToRight;

                flowSolo.AddFlowBreakDummy();
                flowSolo.AddControl(new TuningParametersDualLevelPulsingControl(this), WidthAdjust.HalfWidth);

                flowSolo.AddControl(new GammaThresholdMultiLevelPulsingControl(this), WidthAdjust.HalfWidth);
            }

            return flowSolo;
        }
        #endregion
        
    }
}
