/*
 * Builds the user interface for this device: the Basic View control, the indicator boxes beside
 * it, the lists of standard and advanced tool forms and one-shot commands, and the Configuration
 * form with its tabs. Indicators are registered as delegates rather than as values, so each one
 * calls GetProcessStatusBitValue or GetControlLoopStatusBitValue again whenever a control
 * evaluates it and reads bits from the current snapshot byte arrays. Feature flags on Features, a
 * character of PIN and AppStatus.VFP_MODE decide which indicators, boxes, forms and tabs are
 * created. The order of the Add and AddTab calls is the order the items reach their containers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Main;
using VFP.Forms.Technical;
using VFP.Lib;
using VFP.Properties;

namespace VFP.Devices
{
    /// <summary>
    /// Specifically extends the device class for an device_7434726_A00
    /// </summary>
    ///
    internal partial class Device_7434726_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor, VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave, VFP.Forms.Technical.Thermistor.IAuxControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.ConfigFileEditor.IConfigFile
    {
        #region Initialize Devices

        /// <summary>
        /// Get the GUI control to be displayed in the Basic View Pane for this device
        /// </summary>
        /// <returns></returns>
        public virtual Control GetBasicViewControl()
        {
            #region "WES"
            // Dual pulsing returns a different control type and exits early, so the standard
            // control is built only when Features.DualPulsing is false.
            if (Features.DualPulsing)
            {
                // The control gets this device, which implements IBasicViewDualPulsing among the
                // interfaces listed above.
                BasicViewDualPulsingControl control = new BasicViewDualPulsingControl(this);

                // Each lambda is stored and called later by the control. It is not evaluated here,
                // so the LED follows whatever ProcessStatus snapshot exists when the control asks.
                // RF Status is byte 0 bit 5 and Interlock Status is byte 1 bit 7.
                control.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
                control.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
                // Faults and Warnings (byte 3 bits 5 and 6) are the only indicators here that pass
                // the extra true argument to AddIndicator.
                control.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                control.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                // The dual indicator takes two delegates, byte 0 bit 7 and byte 2 bit 6, where the
                // standard view below uses only byte 0 bit 7.
                control.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6));

                return control;
            }
            #endregion

            // Non-dual-pulsing path. It registers the same first four indicators with the same
            // bits as the dual branch.
            BasicViewStandardControl standardControl = new BasicViewStandardControl(this);

            standardControl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
            standardControl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
            standardControl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
            standardControl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
            // A single delegate for Out Of Setpoint here, because byte 2 is only consulted in the
            // dual-pulsing layouts.
            standardControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7));

            return standardControl;
        }

        /// <summary>
        /// Gets a collection of indicator boxes, which will be displayed next to the Basic View
        /// </summary>
        /// <returns></returns>
        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Boxes are returned in the order they are added: RF Status, Operation Status, Enabled
            // Features, then Dual Pulsing and Limits when their conditions hold.
            List<UserControl> boxes = new List<UserControl>();

            // The string passed to the constructor is the box title. The indicators inside reuse
            // the same status bits as the Basic View.
            IndicatorBoxBaseControl control1 = new IndicatorBoxBaseControl("RF Status");
            control1.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
            control1.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
            boxes.Add(control1);

            IndicatorBoxBaseControl control2 = new IndicatorBoxBaseControl("Operation Status");
            control2.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
            control2.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
            #region "WES"
            // CEX Locked (byte 3 bit 7) is shown only when the CEX feature is present.
            if (Features.CEX)
            {
                control2.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7));
            }

            // In dual pulsing, Out Of Setpoint and the tuning indicators move into the Dual
            // Pulsing box built further down, so they are skipped here to avoid showing them
            // twice.
            if (!Features.DualPulsing)
            {
                control2.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7));

                if (Features.Tuning)
                {
                    // GetTuningIndicatorOn is passed as a method group. It derives its state from
                    // three bits rather than one.
                    control2.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);
                    // Tuned is byte 0 bit 0, the same bit GetTuningIndicatorOn requires to be
                    // clear.
                    control2.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0));
                }
            }

            // Protection Limit (byte 2 bit 5) is added under every feature combination.
            control2.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5));
            #endregion 
            boxes.Add(control2);

            // Enabled Features box. Every indicator except HALO reads a ProcessStatus bit, and
            // which ones appear depends on the feature flags.
            IndicatorBoxBaseControl control3 = new IndicatorBoxBaseControl("Enabled Features");
            #region "WES"
            if (Features.Pulsing)
            {
                // Pulsing Enabled is byte 1 bit 5.
                control3.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5));
            }

            if (Features.CEX)
            {
                // CEX Enabled is byte 3 bit 4, next to the CEX Locked bit 7 used above.
                control3.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4));
            }

            // Tuning Enabled appears here only when tuning exists and dual pulsing is off. With
            // dual pulsing it becomes a two-bit dual indicator in the Dual Pulsing box.
            if (!Features.DualPulsing  )
            {
                if (Features.Tuning)
                {
                    // Byte 1 bit 4 is also the flash bit that GetTuningIndicatorOn requires to be
                    // set.
                    control3.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4));
                }
            }

            if (Features.ArcManagement)
            {
                // Arc Enabled is byte 1 bit 6.
                control3.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6));
            }

            // HALO reads the Features.HALO flag, not a snapshot bit, so it stays constant for this
            // device regardless of live status.
            control3.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);
            // Recipe Enabled (byte 0 bit 3) is added under every feature combination.
            control3.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3));
            #endregion 
            boxes.Add(control3);

            // The Dual Pulsing box is added after Enabled Features. Each of its rows pairs a first
            // delegate with a second one that reads byte 2 or the state-0 tuning method.
            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl pulsingControl = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                pulsingControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6));
                #region "WES"
                if (Features.Tuning)
                {
                    // Pairs byte 1 bit 4 with byte 2 bit 7. The same two bits serve as flash bits
                    // in GetTuningIndicatorOn and GetTuningState0IndicatorOn.
                    pulsingControl.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7));
                    // Pairs the two tuning methods, which differ only in which flash and tuned
                    // bits they read.
                    pulsingControl.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn);
                    // Tuned pairs byte 0 bit 0 with byte 2 bit 0.
                    pulsingControl.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0));
                }
                #endregion 
                boxes.Add(pulsingControl);
            }

            #region "AE"
            // The Limits box exists only in AE mode. It reads the ControlLoopStatus snapshot
            // instead of ProcessStatus.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl control4 = new IndicatorBoxBaseControl("Limits");
                // The seven limit indicators use even bit positions: bits 0, 2, 4 and 6 of byte 0,
                // then bits 0, 2 and 4 of byte 1.
                control4.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0));
                control4.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2));
                control4.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4));
                control4.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6));
                control4.AddIndicator("Avg Delivered Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 0));
                control4.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2));
                control4.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4));
                boxes.Add(control4);
            }
            #endregion

            // The caller receives the list. This method keeps no reference to the boxes.
            return boxes;
        }

        // Returns the bit at position valBit of byte valByte in the ProcessStatus snapshot. For
        // example, with bytes[3] == 0x60, bit 5 gives (0x60 >> 5) & 1 = 1, so true, and bit 4
        // gives 0, so false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] bytes;
            // The && short-circuits, so when GetSnapshotValue returns false the array is never
            // indexed and the result is false. valByte must still lie within the returned array
            // when it succeeds.
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out bytes) && ((bytes[valByte] >> valBit) & 0x01) == 0x01;
        }

        // The same bit extraction as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot used by the AE Limits box.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] bytes;
            // The same short-circuit: a failed snapshot read yields false instead of an index into
            // bytes.
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out bytes) && ((bytes[valByte] >> valBit) & 0x01) == 0x01;
        }

        // True only when byte 1 bit 4 and byte 0 bit 5 are set and byte 0 bit 0 is clear. For
        // example, byte0 = 0x20 and byte1 = 0x10 give true, while byte0 = 0x21 gives false because
        // bit 0 is set.
        protected virtual bool GetTuningIndicatorOn()
        {
            // Reads the Snapshot indexer directly instead of through GetSnapshotValue, so the
            // ProcessStatus entry must exist and hold at least two bytes when this runs.
            byte[] process = Snapshot[SnapshotVars.ProcessStatus];
            bool flash = (((process[1] >> 4) & 0x1) == 0x1);
            // Byte 0 bit 0 is the bit shown as Tuned, and it must be clear for this indicator to
            // light.
            bool tuning = ((process[0] & 0x01) == 0x01);
            bool tuningState = ((process[0] >> 5) & 0x01) == 0x01;
            // All three conditions must hold. Any one of them failing turns the indicator off.
            return flash && tuningState && !tuning;
        }

        // The state-0 counterpart of GetTuningIndicatorOn. It takes the flash and tuned bits from
        // byte 2 (bits 7 and 0), while the middle condition still comes from byte 0.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // Indexes byte 2, so the ProcessStatus array must hold at least three bytes.
            byte[] process = Snapshot[SnapshotVars.ProcessStatus];
            bool flash = (((process[2] >> 7) & 0x1) == 0x1);
            bool tuning = ((process[2] & 0x01) == 0x01);
            // This is deliberately the same byte 0 bit 5 that GetTuningIndicatorOn uses, not a
            // byte 2 bit. Both dual tuning indicators share this condition.
            bool tuningState = ((process[0] >> 5) & 0x01) == 0x01;
            return flash && tuningState && !tuning;
        }

        // Wrapped as a method so it fits the Func<bool> delegate that AddIndicator takes. It
        // returns the feature flag unchanged.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        #endregion

        #region Initialize Forms

        /// <summary>
        /// Get ElvoZos that pertain to a standard product
        /// </summary>
        /// <returns></returns>
        public override List<ElvoZo> GetStandardToolForms()
        {
            // Forms are appended in a fixed order, with Statistics and FastDAQ inserted only when
            // their features are present. For example, with neither feature the list holds seven
            // forms.
            List<ElvoZo> forms = new List<ElvoZo>();

            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());
            forms.Add(GetConfigurationForm());
            forms.Add(GetLoggingForm());
            forms.Add(GetSmithChartForm());
            forms.Add(GetMonitorForm());
            // Statistics goes between Monitor and AutoRun when enabled.
            if (Features.Statistics)
            {
                forms.Add(GetStatisticsForm());
            }
            // FastDAQ follows Statistics when both are enabled.
            if (Features.FastDAQ)
            {
                forms.Add(GetFastDAQForm());
            }
            // AutoRun is added under every feature combination and is always last.
            forms.Add(GetAutoRunForm());

            return forms;
        }

        /// <summary>
        /// Get a collection of one time commands related to common devices
        /// Returns a tuple containing
        /// The first item in the tuple is the command display name
        /// The second item in the tuple is the function to be called, taking no arguments and returning the reply code
        /// </summary>
        /// <returns></returns>
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            // A single entry. RestoreFactoryDefaults is passed as a Func<int> method group, so it
            // runs only when the caller invokes it and returns a reply code. Both image slots are
            // null.
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null)
            };
        }

        /// <summary>
        /// Get ElvoZos that pertain to advanced operation
        /// </summary>
        /// <returns></returns>
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // Always seven advanced forms in this order, with no feature checks. Each Get call
            // builds its form at the time this list is created.
            return new List<ElvoZo>()
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetSweepLogForm(),
                GetEasyButtonForm()
            };
        }

        /// <summary>
        /// Get a collection of one time commands related to common devices
        /// Returns a tuple containing
        /// The first item in the tuple is the command display name
        /// The second item in the tuple is the function to be called, taking no arguments and returning the reply code
        /// </summary>
        /// <returns></returns>
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            // A single Reset command, with Resources.Reset supplied for both image slots, unlike
            // the standard command whose images are null.
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new  Tuple<string, Func<int>, Image, Image> ("Reset", Reset, Resources.Reset, Resources.Reset)
            };
        }

        // Returns a new log form bound to this device on every call.
        protected override ElvoZo GetAEBusLogForm()
        {
            // The constructor receives this device.
            return new Forms.AEBusLog.AEBusLogForm(this);
        }

        // Returns a new command form bound to this device on every call.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new Forms.AEBusCmd.AEBusCmdForm(this);
        }

        // Tabs appear in AddTab order. Arc Management, CEX, Pulsing and Dual Pulsing are inserted
        // between RTC and Frequency only when their conditions hold.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();

            // The unconditional tabs use the two-argument AddTab. Arc Management, Pulsing,
            // Frequency and PIN pass false as a third argument, and CEX passes true.
            form.AddTab("Serial Port", GetSerialPortTabControl());
            form.AddTab("Network", GetNetworkTabControl());
            form.AddTab("Watchdog", GetWatchDogTabControl());
            form.AddTab("Power Limits", GetPowerLimitsTabControl());
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
            form.AddTab("RTC", GetRTCTabControl());
            if (Features.ArcManagement)
            {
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
            #region "WES"
            // The Dual Pulsing tab depends on character index 14 of PIN equalling '2', not on
            // Features.DualPulsing. PIN must therefore be at least 15 characters long here.
            if (this.PIN[14] == '2')
            {
                form.AddTab("Dual Pulsing", GetDualPulsingTabControl());
            }
            #endregion
            // Frequency and the tabs after it are added under every feature combination.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl());
            form.AddTab("User Card", GetUserCardTabControl());
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("General", GetGeneralTabControl());

            return form;
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetSerialPortTabControl()
        {
            // When MicroUSB is present the USB variant replaces the standard serial port control,
            // and the method returns without creating the standard one.
            if (Features.MicroUSB)
            {
                return new VFP.Forms.Configuration.SerialPort.SerialPortUSBControl(this);
            }

            return new VFP.Forms.Configuration.SerialPort.SerialPortControl(this);
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetNetworkTabControl()
        {
            // A new network control bound to this device on each call.
            return new VFP.Forms.Configuration.Network.NetworkControl(this);
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetWatchDogTabControl()
        {
            // A new watchdog control bound to this device on each call.
            return new VFP.Forms.Configuration.Watchdog.WatchdogControl(this);
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetPowerLimitsTabControl()
        {
            // Uses the correction-coefficient user-memory-mode variant, matching
            // IPowerLimitsCorrectionCoeffUserMemoryMode in this class's interface list.
            return new VFP.Forms.Configuration.Limits.PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected virtual Control GetSetpointRampingTabControl()
        {
            // Left-to-right flow of half-width panels: state 1 ramping, then state 0 ramping when
            // dual pulsing is on, then the memory mode panel.
            ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.LeftToRight };

            VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl rampControl1 =
                       new VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);


            // State is set before the control is added to the page. State 1 is always present, so
            // it comes first.
            rampControl1.State = 1;
            control.AddControl(rampControl1, Forms.Common.WidthAdjust.HalfWidth);
             #region "WES"
            if (Features.DualPulsing)
            {
                VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl rampControl0 =
                       new VFP.Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);
                // A second instance of the same control type, distinguished only by State = 0, and
                // created only for dual pulsing.
                rampControl0.State = 0;
                control.AddControl(rampControl0, Forms.Common.WidthAdjust.HalfWidth);
            }
            #endregion
            // The memory mode panel is added after the ramping panels under every feature
            // combination.
            VFP.Forms.Configuration.SetpointRamping.RampingMemoryModeControl memoryControl =
            new VFP.Forms.Configuration.SetpointRamping.RampingMemoryModeControl(this);

            control.AddControl(memoryControl, Forms.Common.WidthAdjust.HalfWidth);
            return control;
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetRTCTabControl()
        {
            return new VFP.Forms.Configuration.RTC.RTCControl(this);
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetArcManagementTabControl()
        {
            // Centered left-to-right flow with the configuration panel first and the status panel
            // second, each half width.
            ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center};

            VFP.Forms.Configuration.ArcManagement.ArcConfigurationControl configurationControl =
                       new VFP.Forms.Configuration.ArcManagement.ArcConfigurationControl(this);

            control.AddControl(configurationControl, Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.ArcManagement.ArcStatusControl statusControl =
            new VFP.Forms.Configuration.ArcManagement.ArcStatusControl(this);

            // The status panel is a separate control from the configuration panel, and both are
            // bound to this device.
            control.AddControl(statusControl, Forms.Common.WidthAdjust.HalfWidth);
            return control;
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetCexTabControl()
        {
            // A new CEX control bound to this device on each call.
            return new VFP.Forms.Configuration.CEX.CexControl(this);
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetPulsingTabControl()
        {
            // Builds a nested tab control with three fixed sub-tabs and a fourth that depends on a
            // feature flag.
            ConfigurationSubTabControl control = new ConfigurationSubTabControl();

            // The three fixed sub-tabs pass false as the third AddTab argument, and PSYNC-IN
            // Multiplier passes true.
            control.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            control.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            control.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            // PSYNC-IN Multiplier is constructed inline and added last, only when
            // Features.PSyncInMultiplier is set.
            if (Features.PSyncInMultiplier)
            {
                control.AddTab("PSYNC-IN Multiplier", new VFP.Forms.Configuration.Pulsing.PSyncInMultiplierControl(this), true);
            }

            return control;
        }

        /// <summary>
        /// Subclasses for the specific Product type must override this function for their unique requirements.
        /// </summary>
        /// <returns></returns>
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // Top-down flow of half-width panels. The flow break at AddFlowBreakDummy splits them
            // into a group of four and a group of three.
            ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };

            VFP.Forms.Configuration.Pulsing.PulsingModeControl control = new VFP.Forms.Configuration.Pulsing.PulsingModeControl(this);
            flow.AddControl(control, Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulsingParametersSimultaneousSendControl control2 =
                new VFP.Forms.Configuration.Pulsing.PulsingParametersSimultaneousSendControl(this);

            flow.AddControl(control2, Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.SyncDelayDualPulsingControl syncDelayControl =
                new VFP.Forms.Configuration.Pulsing.SyncDelayDualPulsingControl(this);

            flow.AddControl(syncDelayControl, Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulsingRampControl control3 = new VFP.Forms.Configuration.Pulsing.PulsingRampControl(this);
            flow.AddControl(control3, Forms.Common.WidthAdjust.HalfWidth);

            // Everything added after this call starts a new group: slave, output and measurement
            // delay panels.
            flow.AddFlowBreakDummy();

            VFP.Forms.Configuration.Pulsing.SlaveDualPulsingControl control4 = new VFP.Forms.Configuration.Pulsing.SlaveDualPulsingControl(this);
            flow.AddControl(control4, Forms.Common.WidthAdjust.HalfWidth);

            VFP.Forms.Configuration.Pulsing.PulsingOutputControl control5 = new VFP.Forms.Configuration.Pulsing.PulsingOutputControl(this);
            flow.AddControl(control5, Forms.Common.WidthAdjust.HalfWidth);

            // The measurement delays control is constructed inline and is the last panel in the
            // flow.
            flow.AddControl(new VFP.Forms.Configuration.Pulsing.PulseMeasurementDelaysControl(this), Forms.Common.WidthAdjust.HalfWidth);

            return flow;
        }

        #endregion
    }
}
