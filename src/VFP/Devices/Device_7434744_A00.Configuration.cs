/*
 * Builds this device's user-interface pages and fills its configuration lookup tables. The
 * Get…Control and Get…Form overrides each create one control or form, passing this device as its
 * data source. Only the CEX page and the data logging form combine several parts.
 * SetupDeviceFeatures runs the base setup first and then a fixed series of setup steps. The
 * configuration step rebuilds tables of control modes, ignition modes, user-card latch labels and
 * logic-register addresses. Each table is chosen from Features flags or from single characters of
 * the PIN string, so both must hold their final values before setup runs.
 */
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutDev2, VFP.Forms.Main.Readout.IFrequencyReadoutDev2, VFP.Forms.Main.Readout.IOutputVoltageCurrentDev2, VFP.Forms.Main.Readout.IPhaseReadoutSingleDev2, VFP.Forms.Main.Input.IMediumFrequencyInput, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.Match.IMatchControlMode, VFP.Forms.Configuration.Match.IMatchFactoryRestoreControl, VFP.Forms.Configuration.Match.IMatchPinDiode, VFP.Forms.Configuration.Match.IMatchProcessStatus, VFP.Forms.Configuration.Match.IMatchTuningParameters, VFP.Forms.Configuration.Match.IIgnitionPresetPinDiode, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQDebug, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementDataADC, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamicPIN, VFP.Forms.Technical.Measurement.IInstantaneousCoefficients, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        #region Technical
        // Returns an auto-refreshing flow layout holding two controls in this order: the
        // three-phase AC line control, then the DC voltage/current control. Both read from this
        // device, and neither has its width adjusted.
        protected override System.Windows.Forms.Control GetDCSectionTechnicalControl()
        {
            var result = new VFP.Forms.Technical.AutoRefreshFlowLayoutBase();
            var control = new VFP.Forms.Technical.DCSection.ACLine3PhaseControl(this);
            result.AddControl(control, VFP.Forms.Common.WidthAdjust.None);

            var control1 = new VFP.Forms.Technical.DCSection.DCVoltageCurrentControl(this);
            result.AddControl(control1, VFP.Forms.Common.WidthAdjust.None);
            return result;
        }

        protected override System.Windows.Forms.Control GetCEXTechnicalControl()
        {
            // Unlike the DC page, this page uses a centered, non-auto-refreshing layout. It holds
            // the phase offset, amplitude scale factor and phase calibration controls, added in
            // that order.
            var result = new VFP.Forms.Technical.TechnicalPageFlowLayout() { Alignment = VFP.Forms.Common.PanelAlignment.Center };
            var control = new VFP.Forms.Technical.CEX.PhaseOffsetCalibrationControl(this);
            result.AddControl(control, VFP.Forms.Common.WidthAdjust.None);

            var control1 = new VFP.Forms.Technical.CEX.OutputAmplitudeScaleFactorControl(this);
            result.AddControl(control1, VFP.Forms.Common.WidthAdjust.None);

            var control2 = new VFP.Forms.Technical.CEX.OutputPhaseCalibrationValueControl(this);
            result.AddControl(control2, VFP.Forms.Common.WidthAdjust.None);
            return result;
        }

        protected override System.Windows.Forms.Control GetDCFaultLogTechnicalControl()
        {
            // The fault log control is returned directly, with no layout around it.
            var frm = new VFP.Forms.Technical.DCFaultLog.DCFaultLogControl(this);
            return frm;
        }
        #endregion

        #region Maintenance
        protected override VFP.Forms.ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is given big-endian byte order for this device, so anything it shows
            // or writes follows that order.
            var frm = new VFP.Forms.EEPROM.EEPROMForm(this, VFP.Forms.EEPROM.Endian.Big);
            return frm;
        }
        #endregion

        #region ConfigFileEditor
        protected override VFP.Forms.ElvoZo GetConfigFileEditorForm()
        {
            // The editor receives two fixed unsigned 32-bit constants along with the device.
            // Changing either one changes what the editor is given to work on.
            var frm = new VFP.Forms.ConfigFileEditor.ConfigFileEditorForm(this, 0x90080000u, 0x20000u);
            return frm;
        }
        #endregion

        protected override VFP.Forms.ElvoZo GetSweepLogForm()
        {
            // Trivial wrapper; the sweep log form takes only the device.
            var frm = new VFP.Forms.SweepLog.SweepLogForm(this);
            return frm;
        }

        protected override VFP.Forms.ElvoZo GetResetStatisticsForm()
        {
            // Trivial wrapper; the reset statistics form takes only the device.
            var frm = new VFP.Forms.ResetStatistics.ResetStatisticsForm(this);
            return frm;
        }

        #region DataLogging
        protected override VFP.Forms.ElvoZo GetDataLoggingForm()
        {
            // Both child logging controls are built against the same device and attached before
            // the form is returned, so the caller receives a fully assembled form.
            var frm = new VFP.Forms.DataLogging.DataLoggingForm(this);
            var internalLog = new VFP.Forms.DataLogging.InternalDataLoggingControl(this);
            var comLog = new VFP.Forms.DataLogging.CommunicationDataLoggingControl(this);
            frm.SetInternalLogControl(internalLog);
            frm.SetCommunicationLogControl(comLog);
            return frm;
        }
        #endregion

        protected override VFP.Forms.ElvoZo GetEasyButtonForm()
        {
            // Uses the config-file variant of the easy button form, one of the two easy button
            // interfaces this class implements.
            var frm = new VFP.Forms.EasyButton.EasyButtonConfigFileForm(this);
            return frm;
        }

        protected override VFP.Forms.ElvoZo GetAutoRunForm()
        {
            // Chooses the dual-pulsing AutoRun form, although the class implements both
            // IAutoRunDualPulsing and IAutoRun.
            var frm = new VFP.Forms.AutoRun.AutoRunDualPulsingForm(this);
            return frm;
        }

        #region Configuration

        protected override void SetupDeviceFeatures()
        {
            // The base setup runs before the device-specific tables are built, so anything the
            // base prepares is already in place when the steps below run.
            base.SetupDeviceFeatures();
            // Configuration tables are rebuilt first and the monitor, FastDAQ, Smith chart and
            // logging setups follow. Any of those that read the tables therefore see the current
            // contents.
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        protected override void SetupConfigurationVariables()
        {
            // Runs four table builders in a fixed order, without calling the base version. Each
            // builder clears its own table before filling it, so calling this again produces the
            // same contents.
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated call rebuilds the table instead of piling entries
            // onto the old ones.
            ControlModes.Clear();
            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            // The bus-specific codes appear only when the matching feature flag is set. With both
            // DeviceNet and EtherCAT set, the table holds four entries: 0x02, 0x04, 0x10 and 0x20.
            // With neither set, it holds only Host and User.
            if (Features.DeviceNet)
            {
                ControlModes.Add(0x10, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        protected virtual void SetupRegulationModes()
        {
            // Rebuilds the regulation mode table from scratch, keyed by numeric mode code.
            RegulationModes.Clear();
            RegulationModes.Add(0x07, "Output Power");
            RegulationModes.Add(0x0A, "Output Current");
            // External regulation (0x08) is offered only when dual pulsing is off. A dual-pulsing
            // unit therefore lists just 0x07 and 0x0A.
            if (!Features.DualPulsing)
            {
                RegulationModes.Add(0x08, "External");
            }
        }

        protected virtual void SetupIgnitionModes()
        {
            // Keys 0 to 2 are always present, and key 3 is added only when FastIgnition is set.
            // Keys stay contiguous from zero either way.
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add(3, "Fast");
            }
        }

        protected virtual void SetupLatchEntries()
        {
            // Both latch tables are cleared and then filled by index from the ninth PIN character
            // (position 8). Indices are assigned individually, so the tables are sparse: a bit
            // with no label simply has no entry. Any character not handled below leaves both
            // tables empty. PIN must have a character at position 8 for this method to run.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            if (PIN[8] == '2')
            {
                // Case '2': inputs at 0, 1, 2 and 6; outputs at 0 to 3, ending with CEX_LOCK.
                InputLatchEntries[0] = "RF On Enabled";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // Case '3' matches '2' without input labels 0 and 1, and adds RF_ON_STATUS at
                // output 4.
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '5')
            {
                // In case '5' the same labels sit at different indices than in the other cases;
                // for example, FAULT is at output 0 here but at output 2 in cases '2', '3' and
                // '9'. Code that reads these tables must look labels up per PIN character rather
                // than assume fixed positions.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                // Case '9': inputs at 1, 2 and 6; RF_ON_STATUS takes output 3, where cases '2' and
                // '3' have CEX_LOCK.
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                // Cases 'C' and 'D' share the same five output labels at 0 to 4 and differ only on
                // the input side.
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                // Case 'D' adds VAR_FIXED_FREQ at input 1, which case 'C' leaves unlabeled.
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        protected virtual void SetupLogicRegisters()
        {
            // Rebuilds the table of logic-register base addresses, each paired with the display
            // name of its device. Seven entries are always added.
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000u, "User Card PLD");
            LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
            // The two Com Slot entries are added when either PIN position 5 or 6 is not '0'. For
            // example, "00" at those positions gives seven entries, while "10" or "01" gives nine.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        #region IDataLogging
        // An auto-property that defaults to false; it is settable through the data logging
        // interface.
        public bool UseTimedSnapshotForLogging { get; set; }
        #endregion
        #endregion
    }
}
