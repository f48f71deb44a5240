/*
 * Assembles the user-interface pieces for one device type: the Basic View indicator boxes, the
 * standard and advanced tool forms and commands, and the Configuration form with its tabs and
 * sub-tabs. Indicator boxes receive delegates rather than values, and each delegate decodes single
 * bits from the ProcessStatus or ControlLoopStatus snapshot arrays when it is called. Feature
 * flags, the application mode and one PIN character decide which boxes, indicators, forms and tabs
 * are built. The tab and form builders create new controls and hand them this device, whose class
 * declaration lists an interface for each tab and form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Lib;
using VFP.Properties;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

namespace VFP.Devices
{
    /// <summary>
    /// Device 7434687_B00
    /// </summary>
    internal partial class Device_7434687_B00 :
                                                AEDevice,
                                                //Basic View Controls
                                                IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode,
                                                IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
                                                IFenneRo, IProcessStatus, IFaultsWarnings,
                                                //Basic View UC
                                                IBasicViewDualPulsing, IBasicViewStandard,
                                                //Configuration
                                                //Configuration:Tab: Serial Port
                                                ISerialPort,
                                                //Configuration:Tab: Network
                                                INetwork,
                                                //Configuration:Tab: Watchdog
                                                IWatchdog,
                                                //Configuration:Tab: Power Limits
                                                IPowerLimitsCorrectionCoeff, IPowerLimits,
                                                //Configuration:Tab: Setpoint Ramping
                                                ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
                                                //Configuration:Tab: RTC
                                                IRealTimeClock,
                                                //Configuration:Tab: Recipe
                                                IRecipe, IEditRecipeDualPulsing, IEditRecipe,
                                                //Configuration:Tab: PIN
                                                IPINReadOnly,
                                                //Configuration:Tab: Arc Management
                                                IArcConfiguration, IArcStatus,
                                                //Configuration:Tab: CEX
                                                ICexControl,
                                                //Configuration:Tab: User Card
                                                IUserReadbackFilterConfig, IUserCardLowScale,
                                                //Configuration:Tab: Pulsing
                                                //Configuration:Tab: Pulsing:SubTab: Pulsing Configuration
                                                IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays,
                                                //Configuration:Tab: Pulsing:SubTab: Pulsing Status
                                                IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
                                                //Configuration:Tab: Pulsing:SubTab: Pulse Shaping
                                                IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
                                                //Configuration:Tab: Frequency
                                                //Configuration:Tab: Frequency:SubTab: Basic
                                                IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
                                                //Configuration:Tab: Frequency:SubTab: Advanced
                                                IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
                                                //Configuration:Tab: Dual Pulsing
                                                IDualPulsingParamConsolidated,
                                                //Forms
                                                //Smith Chart
                                                ISmithChart,
                                                //Logging
                                                ICustomerInternalDataLogging, ILogging, IMonitor,
                                                //Statistics
                                                IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow,
                                                //Fast DAQ
                                                IFastDAQ,
                                                //Technical
                                                //Technical: Tab: PIN
                                                IPINEdit,
                                                //Technical: Tab: Control Loop
                                                ILoopOperation, IDACSlider,
                                                //Technical: Tab: SPI Bus ADC Data
                                                IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
                                                //Technical: Tab: Measurement
                                                IMeasurementData, IMeasurementCorrectionFactors,
                                                //Technical: Tab: User Card
                                                IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                                //Technical: Tab: Thermistor
                                                IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
                                                //Technical: Tab: DMA
                                                IRegisterEditor, IDCSectionFPGA,
                                                //Technical: Tab: Masked Faults
                                                IMaskedFaultsNV,
                                                //Technical: Tab: Performance Monitor
                                                IPerformanceMonitorStatistics,
                                                //Technical: Tab: Fan
                                                IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
                                                //Technical: Tab: LED Panel
                                                ILEDPanel,
                                                //Technical: Tab: DC Section
                                                IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
                                                //Technical: Tab: CEX
                                                IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                                                //Technical: Tab: DC Fault Log
                                                IDCFaultLog,
                                                //EEPROM
                                                IEEPROMDigitalSignature, IEEPROM,
                                                //Tuning Log
                                                ITuningLogDualPulsing, ITuningLog,
                                                //SweepLog
                                                ISweepLog,
                                                //Statistics (Reset)
                                                IResetStatistics,
                                                //Data Logging
                                                IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                                                //Auto Run
                                                IAutoRunDualPulsing, IAutoRun,
                                                //Easy Button
                                                IEasyButton
    {
        //Basic View

        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Builds the indicator boxes in list order: RF Status, Operation Status, Enabled
            // Features, then Dual Pulsing when that feature is on, then Limits in AE mode. Each
            // indicator is given a lambda rather than a bool, so the bit is read from the snapshot
            // every time the lambda runs, not once here. The fourth argument is true only for
            // Faults and Warnings. Single indicators pass 200 as the last argument and dual ones
            // pass 1000.
            List<UserControl> Controls = new List<UserControl>();

            //RF

            IndicatorBoxBaseControl RF = new IndicatorBoxBaseControl("RF Status");

            // Byte 0 bit 5 of ProcessStatus is also the RF term that GetTuningIndicatorOn and
            // GetTuningState0IndicatorOn require, so both derived tuning indicators stay off while
            // this bit is clear.
            RF.AddIndicator("RF Status", LEDColor.Green,
                () => GetProcessStatusBitValue(0, 5), false, 200);

            RF.AddIndicator("Interlock Status", LEDColor.Green,
                () => GetProcessStatusBitValue(1, 7), false, 200);

            Controls.Add(RF);

            //Operation Status

            IndicatorBoxBaseControl opStatus = new IndicatorBoxBaseControl("Operation Status");

            //Faults and Warnings

            opStatus.AddIndicator("Faults", LEDColor.Orange,
                () => GetProcessStatusBitValue(3, 5), true, 200);

            opStatus.AddIndicator("Warnings", LEDColor.Orange,
                () => GetProcessStatusBitValue(3, 6), true, 200);

            //CEX

            if (Features.CEX)
            {
                // CEX bits are in byte 3: bit 7 here for locked and bit 4 further down for
                // enabled. Both indicators are added only when the CEX feature is present.
                opStatus.AddIndicator("CEX Locked", LEDColor.Green,
                    () => GetProcessStatusBitValue(3, 7), false, 200);
            }

            //Out Of Setpoint

            if (!Features.DualPulsing)
            {
                // Without dual pulsing, Out Of Setpoint and the tuning pair go into Operation
                // Status. With dual pulsing the same bits move to the Dual Pulsing box, where each
                // is paired with a bit from byte 2, so no indicator is built twice.
                opStatus.AddIndicator("Out Of Setpoint", LEDColor.Green,
                    () => GetProcessStatusBitValue(0, 7), false, 200);

                //Tuning

                if (Features.Tuning)
                {
                    // Tuning is derived, not a raw bit. GetTuningIndicatorOn combines the Tuning
                    // Enabled, Tuned and RF Status bits.
                    opStatus.AddIndicator("Tuning ", LEDColor.Green,
                        () => GetTuningIndicatorOn(), false, 200);

                    opStatus.AddIndicator("Tuned", LEDColor.Green,
                        () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }

            //Protection Limit

            opStatus.AddIndicator("Protection Limit", LEDColor.Orange,
                () => GetProcessStatusBitValue(2, 5), false, 200);

            // Whatever the features, Operation Status holds at least Faults, Warnings and
            // Protection Limit (byte 2 bit 5) when it is added.
            Controls.Add(opStatus);

            //Enabled Features

            IndicatorBoxBaseControl enabledFeatures = new IndicatorBoxBaseControl("Enabled Features");

            if (Features.Pulsing)
            {
                enabledFeatures.AddIndicator("Pulsing Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(1, 5), false, 200);
            }

            if (Features.CEX)
            {
                enabledFeatures.AddIndicator("CEX Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(3, 4), false, 200);
            }

            // Tuning Enabled is shown here only outside dual pulsing. With dual pulsing it appears
            // in the Dual Pulsing box instead, paired with byte 2 bit 7.
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabledFeatures.AddIndicator("Tuning Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(1, 4), false, 200);
            }

            if (Features.ArcManagement)
            {
                enabledFeatures.AddIndicator("Arc Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(1, 6), false, 200);
            }

            // HALO follows the Features.HALO flag through GetHALOEnabledIndicatorOn rather than a
            // snapshot bit, so its state is fixed by the feature set.
            enabledFeatures.AddIndicator("HALO", LEDColor.Green,
                () => GetHALOEnabledIndicatorOn(), false, 200);

            // Recipe Enabled is byte 0 bit 3 and is added for every feature set.
            enabledFeatures.AddIndicator("Recipe Enabled", LEDColor.Green,
                () => GetProcessStatusBitValue(0, 3), false, 200);

            Controls.Add(enabledFeatures);

            //Dual Pulsing

            if (Features.DualPulsing)
            {
                // Each dual indicator takes two lambdas. The first reads the same bits as the
                // single-level indicators in bytes 0 and 1, and the second reads a matching bit in
                // byte 2: Out Of Setpoint 0.7 with 2.6, Tuning Enabled 1.4 with 2.7, Tuned 0.0
                // with 2.0.
                IndicatorBoxDualPulsingControl dualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");

                dualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green,
                    () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);

                if (Features.Tuning)
                {
                    dualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green,
                        () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);

                    // The derived tuning state pairs GetTuningIndicatorOn with
                    // GetTuningState0IndicatorOn, which applies the same rule to the byte 2 bits.
                    dualPulsing.AddDualIndicator("Tuning ", LEDColor.Green,
                        () => GetTuningIndicatorOn(), () => GetTuningState0IndicatorOn(), false, 1000);

                    dualPulsing.AddDualIndicator("Tuned", LEDColor.Green,
                        () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }

                Controls.Add(dualPulsing);
            }

            //Limits

            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The Limits box is built only when the application runs in VFPMode.AE. It reads
                // ControlLoopStatus instead of ProcessStatus: byte 0 bits 1, 3 and 5, and byte 1
                // bits 3 and 7.
                IndicatorBoxBaseControl limits = new IndicatorBoxBaseControl("Limits");

                limits.AddIndicator("Dissipation Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0, 1), false, 200);

                limits.AddIndicator("PA Current Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0, 3), false, 200);

                limits.AddIndicator("Reflected Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0, 5), false, 200);

                limits.AddIndicator("Phantom Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(1, 3), false, 200);

                limits.AddIndicator("Exciter Current Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(1, 7), false, 200);

                Controls.Add(limits);
            }

            return Controls;
        }

        // Returns bit valBit (0 to 7) of byte valByte in the ProcessStatus snapshot. The &&
        // short-circuits, so when GetSnapshotValue reports no value the array is never indexed and
        // the result is false. Otherwise the byte is shifted and masked: with val[valByte] = 0x28
        // (00101000) and valBit 5, 0x28 >> 5 is 1 and 1 & 1 is 1, so the result is true; valBit 4
        // gives 0x02 & 1 = 0, so false. valByte must lie within the returned array.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] val;

            return GetSnapshotValue(SnapshotVars.ProcessStatus, out val) && ((val[valByte] >> valBit) & 1) == 1;
        }

        // Uses the same bit decoding as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot. Only the Limits box uses it, and it returns false whenever no snapshot value
        // is available.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] val;

            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out val) && ((val[valByte] >> valBit) & 1) == 1;
        }

        // True when tuning is enabled (byte 1 bit 4) and RF is on (byte 0 bit 5) but the Tuned bit
        // (byte 0 bit 0) is clear. For example, ps[0] = 0x20 and ps[1] = 0x10 give true, while
        // ps[0] = 0x21 sets Tuned and gives false. Unlike GetProcessStatusBitValue, it reads the
        // Snapshot indexer directly, so it relies on the ProcessStatus entry being present with at
        // least two bytes.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] ps = Snapshot[SnapshotVars.ProcessStatus];

            bool b1 = (((ps[1] >> 4) & 1) == 1);
            bool b2 = (((ps[0]) & 1) == 1);
            bool b3 = (((ps[0] >> 5) & 1) == 1);

            return (b1 && b3 && !b2);
        }

        // Applies the GetTuningIndicatorOn rule to the byte 2 bits used by the Dual Pulsing box.
        // Tuning enabled comes from byte 2 bit 7 and Tuned from byte 2 bit 0, while the RF term is
        // still byte 0 bit 5. For example, ps[0] = 0x20 with ps[2] = 0x80 gives true, and ps[2] =
        // 0x81 gives false. The ProcessStatus entry needs at least three bytes.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] ps = Snapshot[SnapshotVars.ProcessStatus];

            bool b1 = (((ps[2] >> 7) & 1) == 1);
            bool b2 = (((ps[2]) & 1) == 1);
            bool b3 = (((ps[0] >> 5) & 1) == 1);

            return (b1 && b3 && !b2);
        }

        // Reports the configured feature flag, not a value read from the device.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Builds the standard tool forms in a fixed order. The AE Bus command and log,
        // configuration, logging, Smith chart, monitor and customer data logging forms are always
        // present, while statistics and Fast DAQ depend on their feature flags. The builders shown
        // here create new instances on every call, including a new configuration form with all its
        // tabs.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> AEForms = new List<ElvoZo>();

            AEForms.Add(GetAEBusCmdForm());
            AEForms.Add(GetAEBusLogForm());
            AEForms.Add(GetConfigurationForm());
            AEForms.Add(GetLoggingForm());
            AEForms.Add(GetSmithChartForm());

            AEForms.Add(GetMonitorForm());

            if (Features.Statistics)
                AEForms.Add(GetStatisticsForm());

            if (Features.FastDAQ)
                AEForms.Add(GetFastDAQForm());

            AEForms.Add(GetCustomerDataLoggingForm());

            return AEForms;
        }

        // Each command is a tuple of label, action and two images. RestoreFactoryDefaults is
        // passed as a method group that must match Func<int>. Both images are null here, unlike in
        // the Reset command.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null)
            };
        }

        // All eight advanced forms are added unconditionally and in this order, unlike the
        // standard list, which checks feature flags.
        public override List<ElvoZo> GetAdvancedToolForms()       
        {
            return new List<ElvoZo>()
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetTuningLogForm(),
                GetSweepLogForm(),
                GetAutoRunForm(),
                GetEasyButtonForm()
            };
        }

        // Reset carries the same Reset resource image in both image slots.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset)
            };
        }

        #region - AE Bus

        // Both AE Bus forms are built around this device instance, so each form works against the
        // device that created it.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }
        #endregion - AE Bus

        #region - Configuration

        // Adds tabs in call order. Serial Port, Network, Watchdog, Power Limits, Setpoint Ramping,
        // RTC, Frequency, Recipe, PIN and User Card are always added. Arc Management, CEX and
        // Pulsing depend on feature flags. The third AddTab argument is set per tab as given.
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm f = new ConfigurationForm();

            f.AddTab("Serial Port", GetSerialPortTabControl(), true);

            f.AddTab("Network", GetNetworkTabControl(), true);

            f.AddTab("Watchdog", GetWatchDogTabControl(), true);


            f.AddTab("Power Limits", GetPowerLimitsTabControl(), true);

            f.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);

            f.AddTab("RTC", GetRTCTabControl(), true);

            if (Features.ArcManagement)
            {
                f.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }

            if (Features.CEX)
                f.AddTab("CEX", GetCexTabControl(), true);

            if (Features.Pulsing)
                f.AddTab("Pulsing", GetPulsingTabControl(), false);

            // The Dual Pulsing tab depends on the character at index 14 of PIN, not on
            // Features.DualPulsing. A PIN whose fifteenth character is '2' gets the tab, and any
            // other character does not. PIN must hold at least 15 characters for this check.
            if (PIN[14] == '2')
                f.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);

            f.AddTab("Frequency", GetFrequencyTabControl(), false);

            f.AddTab("Recipe", GetRecipeTabControl(), true);

            f.AddTab("PIN", GetPINTabControl(), false);

            f.AddTab("User Card", GetUserCardTabControl(), true);

            return f;
        }


        //Configuration:Tab: Serial Port

        protected override Control GetSerialPortTabControl()
        {
            // Each tab builder returns a new control that receives this device. The class
            // declaration lists the interface that goes with each tab, such as ISerialPort for
            // Serial Port.
            return new SerialPortControl(this);
        }

        //Configuration:Tab: Network

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        //Configuration:Tab: Watchdog

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }


        //Configuration:Tab: Power Limits

        protected override Control GetPowerLimitsTabControl()
        {
            // The Power Limits tab uses the correction-coefficient control, which matches
            // IPowerLimitsCorrectionCoeff in the class declaration.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        //Configuration:Tab: Setpoint Ramping

        protected virtual Control GetSetpointRampingTabControl()
        {
            // Lays out the ramping controls left to right at half width. The first ramping control
            // always gets State 1. A second one with State 0 is added only when dual pulsing is
            // available, and the memory-mode control always comes last. The method is declared
            // virtual here rather than override, so a subclass can replace the whole page.
            ConfigurationPageFlowLayout p = new ConfigurationPageFlowLayout();

            p.FlowDirection = FlowDirection.LeftToRight;

            SetPointRampingMultiLevelPulsingControl c1 = new SetPointRampingMultiLevelPulsingControl(this);

            c1.State = 1;

            p.AddControl(c1, WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl c2 = new SetPointRampingMultiLevelPulsingControl(this);

                c2.State = 0;

                p.AddControl(c2, WidthAdjust.HalfWidth);
            }

            RampingMemoryModeControl c3 = new RampingMemoryModeControl(this);

            p.AddControl(c3, WidthAdjust.HalfWidth);

            return p;
        }

        //Configuration:Tab: RTC

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        //Configuration:Tab: Arc Management

        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout p = new ConfigurationPageFlowLayout();

            p.FlowDirection = FlowDirection.LeftToRight;
            // Centres the two half-width controls, configuration first and status second. This
            // page is built only when Features.ArcManagement is set.
            p.Alignment = PanelAlignment.Center;

            ArcConfigurationControl c1 = new ArcConfigurationControl(this);

            p.AddControl(c1, WidthAdjust.HalfWidth);

            ArcStatusControl c2 = new ArcStatusControl(this);

            p.AddControl(c2, WidthAdjust.HalfWidth);

            return p;
        }

        //Configuration:Tab: CEX

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }


        //Configuration:Tab: Pulsing

        protected override Control GetPulsingTabControl()
        {
            // Builds a sub-tab control with three sub-tabs, each created by its own method:
            // Pulsing Configuration, Pulsing Status, then Pulse Shaping.
            ConfigurationSubTabControl t = new ConfigurationSubTabControl();

            t.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);

            t.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);

            t.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return t;
        }

        //Configuration:Tab: Pulsing: Pulsing Configuration 

        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // Stacks six controls top-down at half width. The sync-delay and slave dual-pulsing
            // controls are added without checking Features.DualPulsing, so they appear whenever
            // the Pulsing tab exists.
            ConfigurationPageFlowLayout p = new ConfigurationPageFlowLayout();

            p.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl c = new PulsingModeControl(this);

            p.AddControl(c, WidthAdjust.HalfWidth);

            PulsingParametersControl c1 = new PulsingParametersControl(this);

            p.AddControl(c1, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl c2 = new SyncDelayDualPulsingControl(this);

            p.AddControl(c2, WidthAdjust.HalfWidth);

            SlaveDualPulsingControl c3 = new SlaveDualPulsingControl(this);

            p.AddControl(c3, WidthAdjust.HalfWidth);

            PulsingOutputControl c4 = new PulsingOutputControl(this);

            p.AddControl(c4, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl c5 = new PulseMeasurementDelaysControl(this);

            p.AddControl(c5, WidthAdjust.HalfWidth);

            return p;
        }

        //Configuration:Tab: Pulsing: Pulsing Status

        protected override Control GetPulsingStatusSubTabControl()
        {
            // Uses the auto-refresh flow layout, whose direction is set through Flow rather than
            // FlowDirection. AddFlowBreakDummy is placed between the two pairs, separating
            // threshold and measured parameters from warning/fault status and capabilities.
            ConfigurationAutoRefreshFlowLayoutBase p = new ConfigurationAutoRefreshFlowLayoutBase();

            p.Flow = FlowDirection.TopDown;

            p.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);

            p.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);

            p.AddFlowBreakDummy();

            p.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);

            p.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);

            return p;
        }

        //Configuration:Tab: Pulsing: Pulse Shaping 

        protected override Control GetPulseShapingSubTabControl()
        {
            // Adds the power and frequency edge-ramping controls in left-to-right order at half
            // width. Like the configuration sub-tab, it does not check Features.DualPulsing.
            ConfigurationPageFlowLayout p = new ConfigurationPageFlowLayout();

            p.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl c1 = new PowerEdgeRampingDualPulsingControl(this);

            p.AddControl(c1, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl c2 = new FrequencyEdgeRampingDualPulsingControl(this);

            p.AddControl(c2, WidthAdjust.HalfWidth);

            return p;
        }
        #endregion - Configuration


        #region - Frequency

        //Configuration:Tab: Frequency

        protected override Control GetFrequencyTabControl()
        {
            // Basic is always present. Advanced needs Features.Tuning, and Fast Ignition is nested
            // inside that check, so a device with FastIgnition but without Tuning gets neither
            // extra tab.
            ConfigurationSubTabControl t = new ConfigurationSubTabControl();

            t.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

            if (Features.Tuning)
            {
                t.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                if (Features.FastIgnition)
                {
                    // Fast Ignition is a single control added directly as a tab, not built by a
                    // sub-tab method like Basic and Advanced.
                    FastIgnitionTuningControl c1 = new FastIgnitionTuningControl(this);

                    t.AddTab("Fast Ignition", c1, true);
                }
            }

            return t;
        }
        #endregion - Frequency
    }
}
