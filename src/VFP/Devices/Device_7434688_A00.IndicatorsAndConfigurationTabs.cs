using System;
using System.Collections.Generic;
using System.Drawing;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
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
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using System.Windows.Forms;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    /// <summary>
    /// Assembles specific generator functionality out of blocks of generic GUI elements.
    /// </summary>
    internal partial class Device_7434688_A00 : AEDevice,
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale,
        IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ,
        IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog,
        IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        #region Status Indicators

        /// <summary>
        /// Sets up status indicator boxes. For new devices, begin with this function to adapt to generator behavior.
        /// </summary>
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> ind = new List<UserControl>();

            IndicatorBoxBaseControl ibStatus = new IndicatorBoxBaseControl("RF Status");

            // Each indicator holds a delegate rather than a value, so the lamp shows the current
            // snapshot whenever the predicate is evaluated, not the state at setup.
            ibStatus.AddIndicator("RF Status", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 5); }, false);
            ibStatus.AddIndicator("Interlock Status", LEDColor.Green, delegate { return GetProcessStatusBitValue(1, 7); }, false);
            
            ind.Add(ibStatus);

            IndicatorBoxBaseControl ibOperation = new IndicatorBoxBaseControl("Operation Status");

            ibOperation.AddIndicator("Faults", LEDColor.Orange, delegate { return GetProcessStatusBitValue(3, 5); }, true);
            ibOperation.AddIndicator("Warnings", LEDColor.Orange, delegate { return GetProcessStatusBitValue(3, 6); }, true);
            // Feature checks run once here, so a change to Features after the boxes are built does
            // not add or remove lamps.
            if(Features.CEX) ibOperation.AddIndicator("CEX Locked", LEDColor.Green, delegate { return GetProcessStatusBitValue(3, 7); }, false);

            // With dual pulsing, out-of-setpoint and tuning lamps go into the dual-pulsing box
            // instead, paired with their second-state bits.
            if (!Features.DualPulsing)
            {
                ibOperation.AddIndicator("Out Of Setpoint", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 7); }, false);

                if (Features.Tuning)
                {
                    ibOperation.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false);
                    ibOperation.AddIndicator("Tuned", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 0); }, false);
                }
            }

            // This "Tuned" lamp is added whatever the features are, so with tuning enabled and no
            // dual pulsing the box shows two lamps on the same bit.
            ibOperation.AddIndicator("Tuned", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 0); }, false);

            ibOperation.AddIndicator("Protection Limit", LEDColor.Orange, delegate { return GetProcessStatusBitValue(2, 5); }, false);
            
            ind.Add(ibOperation);

            IndicatorBoxBaseControl ibFeatures = new IndicatorBoxBaseControl("Enabled Features");

            if (Features.Pulsing) ibFeatures.AddIndicator("Pulsing Enabled", LEDColor.Green, delegate { return GetProcessStatusBitValue(1, 5); }, false);
            if (Features.CEX) ibFeatures.AddIndicator("CEX Enabled", LEDColor.Green, delegate { return GetProcessStatusBitValue(3, 4); }, false);
            // Same condition as the single-state tuning lamps above; under dual pulsing this flag
            // is shown in the dual box instead.
            if (!Features.DualPulsing && Features.Tuning) ibFeatures.AddIndicator("Tuning Enabled", LEDColor.Green, delegate { return GetProcessStatusBitValue(1, 4); }, false);
            if (Features.ArcManagement) ibFeatures.AddIndicator("Arc Enabled", LEDColor.Green, delegate { return GetProcessStatusBitValue(1, 6); }, false);

            // Reads a feature flag, not the status register, so this lamp does not change while
            // the device runs.
            ibFeatures.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false);
            ibFeatures.AddIndicator("Recipe Enabled", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 3); }, false);

            ind.Add(ibFeatures);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl ibDualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");

                // Each dual lamp pairs a first-state and second-state predicate on a 1000 px row;
                // bits of byte 2 are the second-state counterparts of bytes 0 and 1.
                ibDualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 7); }, delegate { return GetProcessStatusBitValue(2, 6); }, false, 1000);

                if (Features.Tuning)
                {
                    ibDualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green, delegate { return GetProcessStatusBitValue(1, 4); }, delegate { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    ibDualPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    ibDualPulsing.AddDualIndicator("Tuned", LEDColor.Green, delegate { return GetProcessStatusBitValue(0, 0); }, delegate { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }

                ind.Add(ibDualPulsing);
            }

            // The limits box is built only in AE mode, so other modes get one box fewer in the
            // returned list.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl ibLimit = new IndicatorBoxBaseControl("Limits");

                ibLimit.AddIndicator("Dissipation Limit", LEDColor.Orange, delegate { return GetControlLoopStatusBitValue(0, 1); }, false);
                ibLimit.AddIndicator("PA Current Limit", LEDColor.Orange, delegate { return GetControlLoopStatusBitValue(0, 3); }, false);
                ibLimit.AddIndicator("Reflected Limit", LEDColor.Orange, delegate { return GetControlLoopStatusBitValue(0, 5); }, false);
                ibLimit.AddIndicator("Phantom Limit", LEDColor.Orange, delegate { return GetControlLoopStatusBitValue(1, 3); }, false);
                ibLimit.AddIndicator("Exciter Current Limit", LEDColor.Orange, delegate { return GetControlLoopStatusBitValue(1, 7); }, false);

                ind.Add(ibLimit);
            }

            // Order of the list is the order the boxes are added: RF status, operation, features,
            // then optional dual pulsing and limits.
            return ind;
        }

        /// <summary>
        /// Gets the value of a conditional signal ("ProcessStatus") in the generator's status page. For new devices, override this to change the indicated condition.
        /// </summary>
        /// <param name="valByte">Condition byte index to use.</param>
        /// <param name="valBit">Condition bit index to use.</param>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            // With no snapshot available every lamp reads off rather than throwing.
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out val))
            {
                // Bit 0 is the least significant bit: byte value 0x20 with valBit 5 gives true. A
                // byte index past the array length throws.
                return (val[valByte] >> valBit & (byte)0b1) == 1;
            }
            return false;
        }

        /// <summary>
        /// Gets the value of a conditional signal ("ControlLoopStatus") in the generator's status page. For new devices, override this to change the indicated condition.
        /// </summary>
        /// <param name="valByte">Condition byte index to use.</param>
        /// <param name="valBit">Condition bit index to use.</param>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out val))
            {
                // Same bit extraction as GetProcessStatusBitValue, applied to the control-loop
                // status bytes.
                return (val[valByte] >> valBit & (byte)0b1) == 1;
            }
            return false;
        }

        /// <summary>
        /// A more complex check for tuning-in-progress state, which differs from other flags that exactly correspond to signals in the status registers. For new devices, override this to change the indicated condition.
        /// </summary>
        protected virtual bool GetTuningIndicatorOn()
        {
            // Indexes the snapshot directly, unlike the bit helpers, so a missing ProcessStatus
            // entry is not turned into false here.
            byte[] byte0 = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningStateEnabled = (byte0[1] >> 4 & (byte)0b1) == 1;
            bool tuningState0 = (byte0[0] & (byte)0b1) == 1;
            bool inSetpoint0 = (byte0[0] >> 5 & (byte)0b1) == 1;

            // On only while tuning is enabled and byte 0 bit 5 is set but byte 0 bit 0 is clear;
            // once bit 0 sets the lamp goes off and the "Tuned" lamp takes over.
            return (tuningStateEnabled & inSetpoint0) && !tuningState0;
        }

        /// <summary>
        /// A more complex check for tuning-in-progress state for STATE0 in dual-level pulsing, which differs from other flags that exactly correspond to signals in the status registers. For new devices, override this to change the indicated condition.
        /// </summary>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] byte0 = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningState0 = (byte0[2] >> 7 & (byte)0b1) == 1;
            bool tuningState1 = (byte0[2] & (byte)0b1) == 1;
            bool inSetpoint0 = (byte0[0] >> 5 & (byte)0b1) == 1;

            // Second-state counterpart: byte 2 bit 7 enabled with byte 0 bit 5 set, and off once
            // byte 2 bit 0 sets.
            return (tuningState0 & inSetpoint0) && !tuningState1;
        }
        /// <summary>
        /// Returns true if HALO is enabled. This relies on a feature configuration key.
        /// </summary>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }
        #endregion
        #region Standard Forms
        /// <summary>
        /// Define all Standard-level toolstrip commands and sub-GUI instances. For new devices, start with this function.
        /// </summary>
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> val = new List<ElvoZo>();

            val.Add(GetAEBusCmdForm());
            val.Add(GetAEBusLogForm());
            val.Add(GetConfigurationForm());
            val.Add(GetLoggingForm());
            val.Add(GetSmithChartForm());
            val.Add(GetMonitorForm());
            val.Add(GetAutoRunForm());
            // Statistics and FastDAQ forms exist only for units whose features enable them; all
            // other standard forms are always offered.
            if (Features.Statistics)
            {
                val.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                val.Add(GetFastDAQForm());
            }

            return val;
        }

        /// <summary>
        /// Define all Standard-level toolstrip commands and sub-GUI instances. For new devices, start with this function.
        /// </summary>
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> val = new List<Tuple<string, Func<int>, Image, Image>>();

            // Both images are null, so this command carries no icon.
            val.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));

            return val;
        }
        #endregion
        #region Advanced Forms
        /// <summary>
        /// Define all Advanced-level toolstrip commands and sub-GUI instances. For new devices, start with this function.
        /// </summary>
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            
            return new List<ElvoZo> {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetTuningLogForm(),
                GetSweepLogForm(),
                GetEasyButtonForm()};
        }

        /// <summary>
        /// Define all Advanced-level toolstrip commands and sub-GUI instances. For new devices, start with this function.
        /// </summary>
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>> {
                new Tuple<string, Func<int>, Image, Image>(
                    "Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset)};
        }
        #endregion
        #region Standard Subforms
        /// <summary>
        /// This form logs all commands to and from the generator. For new devices, override this function for advanced commands used by new form elements.
        /// </summary>
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        /// <summary>
        /// This form allows sending basic commands to the generator. For new devices, override this function for advanced commands used by new form elements.
        /// </summary>
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        #region Configuration
        /// <summary>
        /// Override this to change the tab layout. In extremely drastic cases, override GetConfigurationForm().
        /// </summary>
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm confForm = new ConfigurationForm();

            confForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            confForm.AddTab("Network", GetNetworkTabControl(), true);
            confForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            confForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            confForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            confForm.AddTab("User Card", GetUserCardTabControl(), true);
            confForm.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement) confForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            if (Features.CEX) confForm.AddTab("CEX", GetCexTabControl(), true);
            if (Features.Pulsing) confForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            // Unlike the other optional tabs this one is chosen by character 14 of the PIN, not by
            // Features; a PIN shorter than 15 characters throws here.
            if (PIN[14] == '2') confForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            // Tabs appear in the order added, so the optional tabs sit between RTC and Frequency.
            confForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            confForm.AddTab("Recipe", GetRecipeTabControl(), true);
            confForm.AddTab("PIN", GetPINTabControl(), false);
            
            return confForm;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the serial port tab.
        /// </summary>
        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        /// <summary>
        /// Override if you wish to change the configuration of the network tab.
        /// </summary>
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        /// <summary>
        /// Override if you wish to change the configuration of the watchdog tab.
        /// </summary>
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        /// <summary>
        /// Override if you wish to change the configuration of the power limits tab.
        /// </summary>
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsControl(this);
        }

        /// <summary>
        /// Override if you wish to change the configuration of the setpoint ramping tab.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout ret = new ConfigurationPageFlowLayout();
            ret.FlowDirection = FlowDirection.LeftToRight;

            SetPointRampingMultiLevelPulsingControl setPointRamping0Control = new SetPointRampingMultiLevelPulsingControl(this);
            // The first control is given State 1 and the optional second one State 0, so without
            // dual pulsing only State 1 ramping is shown.
            setPointRamping0Control.State = 1;
            ret.AddControl(setPointRamping0Control, WidthAdjust.HalfWidth);

            if(Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setPointRamping1Control = new SetPointRampingMultiLevelPulsingControl(this);
                setPointRamping1Control.State = 0;
                ret.AddControl(setPointRamping1Control, WidthAdjust.HalfWidth);
            }

            RampingMemoryModeControl rampingMemoryMode = new RampingMemoryModeControl(this);
            ret.AddControl(rampingMemoryMode, WidthAdjust.HalfWidth);

            return ret;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the real-time clock configuration tab.
        /// </summary>
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        /// <summary>
        /// Override if you wish to change the configuration of the arc management tab.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout arcMngmt = new ConfigurationPageFlowLayout();

            ArcConfigurationControl arcManagementConfiguration = new ArcConfigurationControl(this);
            arcMngmt.AddControl(arcManagementConfiguration, WidthAdjust.HalfWidth);
            // Forces the status control onto a new line below the configuration control.
            arcMngmt.AddFlowBreakDummy();

            ArcStatusControl arcManagementStatus = new ArcStatusControl(this);
            arcMngmt.AddControl(arcManagementStatus, WidthAdjust.HalfWidth);

            return arcMngmt;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the CEX tab.
        /// </summary>
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        /// <summary>
        /// Override if you wish to change the configuration of the pulsing tab.
        /// </summary>
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl pulsingTab = new ConfigurationSubTabControl();

            pulsingTab.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            pulsingTab.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            pulsingTab.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return pulsingTab;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the pulsing configuration subtab.
        /// </summary>
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout pulsControl = new ConfigurationPageFlowLayout();
            pulsControl.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pulsingMode = new PulsingModeControl(this);
            pulsControl.AddControl(pulsingMode, WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParameters = new PulsingParametersControl(this);
            pulsControl.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

            // The dual-pulsing sync and slave controls are added even without the dual pulsing
            // feature.
            SyncDelayDualPulsingControl dualPulsingParameters = new SyncDelayDualPulsingControl(this);
            pulsControl.AddControl(dualPulsingParameters, WidthAdjust.HalfWidth);

            SlaveDualPulsingControl slaveDualPulsingParameters = new SlaveDualPulsingControl(this);
            pulsControl.AddControl(slaveDualPulsingParameters, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutput = new PulsingOutputControl(this);
            pulsControl.AddControl(pulsingOutput, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl pulseMeasurementDelays = new PulseMeasurementDelaysControl(this);
            pulsControl.AddControl(pulseMeasurementDelays, WidthAdjust.HalfWidth);

            return pulsControl;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the pulsing status subtab.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase pulsStatus = new ConfigurationAutoRefreshFlowLayoutBase();
            pulsStatus.Flow = FlowDirection.TopDown;

            MeasuredPulsingParametersControl measuredPulsingParameters = new MeasuredPulsingParametersControl(this);
            pulsStatus.AddControl(measuredPulsingParameters, WidthAdjust.HalfWidth);
            
            // Breaks the flow so capabilities start a new column in this top-down layout.
            pulsStatus.AddFlowBreakDummy();

            PulsingCapabilitiesControl pulsingCapabilities = new PulsingCapabilitiesControl(this);
            pulsStatus.AddControl(pulsingCapabilities, WidthAdjust.HalfWidth);

            return pulsStatus;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the pulse shaping subtab.
        /// </summary>
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout pulseShaping = new ConfigurationPageFlowLayout();
            pulseShaping.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl powerEdgeRampingDualPulsing = new PowerEdgeRampingDualPulsingControl(this);
            pulseShaping.AddControl(powerEdgeRampingDualPulsing, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsing = new FrequencyEdgeRampingDualPulsingControl(this);
            pulseShaping.AddControl(frequencyEdgeRampingDualPulsing, WidthAdjust.HalfWidth);

            return pulseShaping;
        }

        /// <summary>
        /// Override if you wish to change the configuration of the frequency tab.
        /// </summary>
        protected override Control GetFrequencyTabControl ()
        {
            ConfigurationSubTabControl frequencyTab = new ConfigurationSubTabControl();

            frequencyTab.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            // Advanced and Fast Ignition subtabs require tuning; Fast Ignition also needs its own
            // feature, so it never appears without tuning.
            if (Features.Tuning)
            {
                frequencyTab.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition) frequencyTab.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), true);
            }

            return frequencyTab;
        }
        #endregion
        #endregion
    }
}
