/*
 * Describes one generator model to the VFP forms. It keeps limit and mode values in backing
 * fields, and their protected setters raise a change event only when the stored value really
 * changes. Lookup tables turn PIN characters, fault bits, modes, triggers and logging codes into
 * labels, and the tables are filled by initializers before any constructor body runs.
 * GetEnabledFeatures resets the Features flags and turns them back on from single PIN characters
 * at fixed indices. GetBoundValues refreshes the limits and replaces the frequency range only on a
 * successful nonzero read. Comm_Disconnecting stops a disconnect while RF is on until the user
 * answers, and it can cancel the disconnect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
    partial class Device_7434730_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        #region General Values

        // Upper power limit, starting at 3000. The protected setter skips both an unchanged value
        // and zero, so a read that yields 0 can never clear the limit. With maxPower at 3000,
        // assigning 0 keeps 3000 and raises nothing, assigning 3000 raises nothing, and assigning
        // 5000 stores 5000 and raises MaxPowerLimitChanged once.
        public virtual ushort MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                if (maxPower != value && value != 0)
                {
                    // The field is written before the event is raised, so a handler that reads
                    // MaxPower already sees the new value.
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Backing value for MaxPower. The initial 3000 stays in place until the setter receives a
        // different nonzero value.
        private ushort maxPower = 3000;

        // Upper frequency bound, 63000000 until GetBoundValues reads a nonzero value from the
        // device. Unlike the limits in this region, its setter is public and raises no event, so
        // forms are not told when it changes.
        public virtual uint MaxFrequency
        {
            get;
            set;
        } = 63000000;

        // Lower frequency bound, 57000000 by default. GetBoundValues replaces it under the same
        // rule as MaxFrequency: the read must return 0 and yield a nonzero value.
        public uint MinFrequency
        {
            get;
            set;
        } = 57000000;

        // Reflected power limit, starting at 0. Unlike MaxPower, zero is accepted here, and only
        // an unchanged assignment is skipped. Each real change stores the value first and then
        // raises ReflectedPowerLimitChanged once.
        public ushort ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        // Backing value for ReflectedPowerLimit; it stays 0 until the setter is given something
        // else.
        private ushort reflectedPowerLimit;

        // Highest external feedback limit. It follows the same change-only rule as
        // ReflectedPowerLimit: zero is allowed, and MaxExternalLimitChanged is raised after the
        // field is updated.
        public ushort MaxExternalLimit
        {
            get
            {
                return maxExternalLimit;
            }
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        private ushort maxExternalLimit;

        // Pulse arc mode as a raw ushort code. A differing value is stored and then
        // PulseArcModeChanged is raised, while repeated equal assignments raise nothing.
        public virtual ushort PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        private ushort pulseArcMode;

        // Master/slave pulse mode as a raw code, under the same change-only rule. It raises
        // PulseMasterSlaveModeChanged after the field is written.
        public virtual ushort PulseMasterSlaveMode
        {
            get
            {
                return pulseMasterSlaveMode;
            }
            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        private ushort pulseMasterSlaveMode;

        // Pulse memory mode as a raw code. The setter stores a changed value and then raises
        // PulseMemoryModeChanged.
        public virtual ushort PulseMemoryMode
        {
            get
            {
                return pulseMemoryMode;
            }
            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        private ushort pulseMemoryMode;

        // Active regulation mode as a byte code. The labelled codes are the keys of
        // RegulationModes, 0x07 to 0x0A, but the setter accepts and stores any byte.
        public virtual byte RegulationMode
        {
            get
            {
                return regulationMode;
            }
            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        private byte regulationMode;

        // Regulation mode kept separately for state 0. A change here raises the same
        // RegulationModeChanged event as RegulationMode, so a handler must read both properties to
        // learn which one moved.
        public virtual byte State0RegulationMode
        {
            get
            {
                return state0RegulationMode;
            }
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        private byte state0RegulationMode;

        #endregion

        #region Events

        // Raised after MaxPower takes a new nonzero value.
        public event EventHandler MaxPowerLimitChanged;

        // Raised after ReflectedPowerLimit changes, including a change to 0.
        public event EventHandler ReflectedPowerLimitChanged;

        public event EventHandler MaxExternalLimitChanged;

        // The three pulse events below each belong to one pulse mode property and are raised only
        // when that property's value actually changes.
        public event EventHandler PulseArcModeChanged;

        public event EventHandler PulseMasterSlaveModeChanged;

        public event EventHandler PulseMemoryModeChanged;

        // Shared by RegulationMode and State0RegulationMode; either setter raises it.
        public event EventHandler RegulationModeChanged;

        #endregion

        #region Events-Protected Methods

        // Each On method in this region raises its event with this device as sender and
        // EventArgs.Empty, and does nothing when no handler is attached. They are virtual, so a
        // subclass can override one to add work around the event or to suppress it.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Called from two setters, so one call here can stand for a change in either regulation
        // mode property.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Methods

        // Runs as the connection is about to close. The prompt appears only when GetOutputIsOn
        // returns 0 and reports the output as on. If that read fails or the output is off, the
        // base handler runs at once with no question asked.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool poweredOn = false;
            // poweredOn starts false, so a failed read that leaves it unchanged still counts as RF
            // off.
            if (GetOutputIsOn(ref poweredOn) == 0 && poweredOn)
            {
                var result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Yes turns RF off and then lets the disconnect go on. No skips Off and
                // disconnects with RF left on. Cancel marks the event cancelled and returns before
                // the base handler, so the connection stays open.
                if (result == DialogResult.Yes)
                {
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Reached after Yes, after No, or when no prompt was shown.
            base.Comm_Disconnecting(sender, e);
        }
        #endregion

        #region PIN Entries

        // Option table for the PIN. Each dictionary maps the characters allowed at one position to
        // a label. The indices GetEnabledFeatures reads from PIN line up with this list's order:
        // index 2 is Tuning Algorithm, 5 Expansion I/O Port 1, 14 Pulsing, 22 Match Interface and
        // 26 FastDAQ, out of 31 entries. The second argument is true only for Fast Ignition,
        // Statistics, FastDAQ and Hidden Faults.
        public List<PINEntry> PINEntries
        {
            get;
            protected set;
        } = new List<PINEntry>()
        {
            new PINEntry("Output Power", false, new Dictionary<char, string> {
                { '2', "3000 W" },
                { '4', "5000 W" },
                { '6', "1500 W" },
                { 'B', "15000 W" },
                { 'Z', "EEPROM Selectable" },
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string> {
                { '1', "60 MHz Variable" },
                { '7', "60 MHz Fixed" },
                { '8', "Fixed" },
                { '9', "Variable" },
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string> {
                { '0', "No Tuning" },
                { '3', "Tuning Algorithm #3" },
                { '6', "Tuning Algorithm #6" },
                { '8', "Tuning Algorithm #8" },
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string> {
                { '1', "1 Port, AEBus" },
                { '2', "2 Ports, AEBus" },
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string> {
                { '0', "None" },
                { '1', "10/100 BaseT Port" },
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string> {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '9', "EtherCAT COE" },
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string> {
                { '0', "None" },
                { '1', "LED Front Panel" },
                { '3', "Passive Front Panel" },
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string> {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'C', "15PIN RFG w/ DeviceNet" },
                { 'D', "APEX H Option" },
                { 'G', "25PIN APEX 2X Ext" },
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string> {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" },
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string> {
                { '1', "Standard" },
                { '2', "Paramount HF" },
                { '3', "Paramount With Fan PWM" },
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string> {
                { '2', "ColdFire MCF5474" },
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string> {
                { '1', "One Inverter" },
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Dual Pulsing" },
            }),
            new PINEntry("CEX", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" },
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string> {
                { '2', "Host Control" },
                { '4', "Analog Control" },
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string> {
                { '7', "Output" },
                { '8', "External" },
                { '9', "VA Limit" },
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string> {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" },
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string> {
                { '0', "None" },
                { '1', "Enabled" },
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string> {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" },
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Enabled (Auto-Data)" },
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("Statistics", true, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("FastDAQ", true, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '1', "Enabled" },
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string> {
                { '0', "None" },
            }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string> {
                { '0', "Disabled" },
                { '2', "Type 2 Enabled" },
            }),
        };

        #endregion

        #region Fault/Warning, Controls Mode, Regulation Mode, Ignition Mode, Logic Register, and Latch Descriptions 
        // The fault, warning and statistics description tables start empty, and this file adds no
        // entries to them.
        protected Dictionary<ushort, string> faultDescriptions
        {
            get;
            set;
        } = new Dictionary<ushort, string>();

        protected Dictionary<ushort, string> warningDescriptions
        {
            get;
            set;
        } = new Dictionary<ushort, string>();

        protected Dictionary<byte, string> systemStatisticsDescriptions
        {
            get;
            set;
        } = new Dictionary<byte, string>();

        // Control mode codes and labels, empty here. The Default Control Mode PIN entry allows the
        // characters '2' and '4'.
        public Dictionary<byte, string> ControlModes
        {
            get;
            protected set;
        } = new Dictionary<byte, string>();

        // Label for each regulation mode byte. The Default Regulation Mode PIN characters '7', '8'
        // and '9' carry the same labels as keys 0x07 to 0x09. Key 0x0A, Current Regulation, has no
        // PIN character.
        public Dictionary<byte, string> RegulationModes
        {
            get;
            protected set;
        } = new Dictionary<byte, string> {
                { 0x07, "Output" },
                { 0x08, "External" },
                { 0x09, "VA Limit" },
                { 0x0A, "Current Regulation" },
            };

        // Starts empty, as do the input latch table, the output latch table and LogicRegisters
        // below. The protected setters let only this class or a subclass swap in another object.
        public Map<ushort, string> IgnitionModes
        {
            get;
            protected set;
        } = new Map<ushort, string>();

        public Dictionary<int, string> InputLatchEntries
        {
            get;
            protected set;
        } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries
        {
            get;
            protected set;
        } = new Dictionary<int, string>();

        // Labels for LED latch entries, keyed 0 to 7, eight in all.
        public Dictionary<int, string> LEDLatchEntries
        {
            get;
            protected set;
        } = new Dictionary<int, string> {
                { 0, "Fault" },
                { 1, "Overtemp" },
                { 2, "Power Limit" },
                { 3, "Interlock" },
                { 4, "RF On Status" },
                { 5, "AC On" },
                { 6, "Interlock Auto" },
                { 7, "RF ON Auto" },
            };

        public Map<uint, string> LogicRegisters
        {
            get;
            protected set;
        } = new Map<uint, string>();

        /// <summary>
        /// These are the FPGA faults as of 9/21/2017, from GEN-DOC-0018 Rev.F (see command 60 docs)
        /// </summary>
        protected List<Tuple<ushort, string>> mainFPGAFaults
        {
            // Every value is a distinct single bit from 0x0001 to 0x1000, so a combined fault word
            // can be split by testing each bit. For example, 0x0028 holds exactly INTLK_OPEN
            // (0x0008) and BOOST_OVER_V (0x0020).
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_12V"),
            new Tuple<ushort, string>(0x0002, "F47_EVENT"),
            new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(0x0008, "INTLK_OPEN"),
            new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(0x0020, "BOOST_OVER_V"),
            new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(0x0080, "FLUX_HIGH"),
            new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0800, "AC_BAD"),
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT"),
        };

        /// <summary>
        /// These are the FPGA faults as of 10/6/2017, from GEN-DOC-0018 Rev.G (see command 60 docs)
        /// </summary>
        protected List<Tuple<ushort, string>> buckFPGAFaults
        {
            // Only bits 0x0001, 0x0004 and 0x0008 have names. A set 0x0002 bit would match no
            // entry in this list.
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED"),
        };

        /// <summary>
        /// These are the FPGA faults as of 10/6/2017, from GEN-DOC-0018 Rev.G (see command 60 docs)
        /// </summary>
        protected List<Tuple<ushort, string>> rfControlFPGAFaults
        {
            // Three single-bit entries. LOW_10V at 0x0001 and GENERAL_DATA_LINK_BAD at 0x0004
            // share bit values and names with buckFPGAFaults, and 0x0002 is named here instead.
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0001, "LOW_10V"),
            new Tuple<ushort, string>(0x0002, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD"),
        };

        /// <summary>
        /// These are the Initial Interrupt Source Flags as of 10/6/2017, from GEN-DOC-0017 Rev.G (see command 9 docs)
        /// </summary>
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags
        {
            // Four single-bit flags, and bits 0x0001, 0x0002, 0x0004 and 0x0020 have no name. A
            // value of 0x0048 would therefore read as Main Power Save plus Main Comm Active.
            get;
            set;
        } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(0x0008, "Main Power Save"),
            new Tuple<ushort, string>(0x0010, "Buck Power Save"),
            new Tuple<ushort, string>(0x0040, "Main Comm Active"),
            new Tuple<ushort, string>(0x0080, "Buck Comm Active"),
        };

        #endregion

        #region Logging Entries

        // Starts empty. The protected setter stops outside code from replacing the list object,
        // but callers still get the same list back and can change its contents.
        public List<LoggingEntry> LoggingEntries
        {
            get;
            protected set;
        } = new List<LoggingEntry>();

        #endregion

        #region Smith Chart Plots

        // Virtual, so a subclass can supply its own plot list in place of this empty one.
        public virtual List<SmithChartPlot> SmithChartPlots
        {
            get;
            protected set;
        } = new List<SmithChartPlot>();

        #endregion

        #region Monitor Variables

        // Empty at construction; the same setter rule as LoggingEntries applies.
        public List<MonitorVariable> MonitorVariables
        {
            get;
            protected set;
        } = new List<MonitorVariable>();

        #endregion

        #region FastDAQ

        // Empty at construction. The triggers below label when a capture starts.
        public List<FastDAQVariable> FastDAQVariables
        {
            get;
            protected set;
        } = new List<FastDAQVariable>();

        // Trigger codes 0 to 5, from a manual start through RF on, the two pulsing states and a
        // frequency change to a setpoint change.
        public Dictionary<ushort, string> FastDAQTriggers
        {
            get;
            protected set;
        } = new Dictionary<ushort, string>()
        {
            { 0, "Manual"},
            { 1, "RF ON"},
            { 2, "RF State 1 Pulsing"},
            { 3, "RF State 0 Pulsing"},
            { 4, "Frequency Change" },
            { 5, "Setpoint Change"}
        };

        #endregion

        #region Configuration Files

        // Byte codes 0 to 4 mapped to time base labels, from 10 mS up to 1000 mS. Each pair puts
        // the code first, the reverse of the pairs in loggingEvents.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Event names mapped to byte codes; the trailing comments give the identifier for each
        // code. The codes skip values such as 3, 4 and 8 to 10, so a code is not a list index:
        // code 11 sits at list position 6. Match on the code, not on position.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
        {
            new Tuple<string, byte>("Tuning Status", 0), // TUNE_STATUS
            new Tuple<string, byte>("Setpoint Ramping", 1), // SETPOINT_RAMP_STATUS
            new Tuple<string, byte>("Recipe Active", 2), // RECIPE_STATUS
            new Tuple<string, byte>("RF Output On", 5), // AMP_STATUS
            new Tuple<string, byte>("RF Output Requested", 6), // INTLK_STATUS
            new Tuple<string, byte>("Setpoint Tolerance", 7), // OPER_STATUS
            new Tuple<string, byte>("Coldplate Overtemp", 11), // WATER_OVERTEMP
            new Tuple<string, byte>("Frequency Mode", 12), // OSCIL_STATUS
            new Tuple<string, byte>("Pulsing Enabled", 13), // GATE_STATUS
            new Tuple<string, byte>("Arc Enabled", 14), // ARC_MANAGE
            new Tuple<string, byte>("Interlock", 15), // INTLK_LATCHED
            new Tuple<string, byte>("High AC Line", 18), // HIGH_AC_LINE
            new Tuple<string, byte>("Low AC Line", 20), // LOW_AC_LINE
            new Tuple<string, byte>("Protection Limit", 21), // PROTECT_LIMIT_LATCHED
            new Tuple<string, byte>("Inverter Not Ready", 25), // INVERTER_NOT_READY
            new Tuple<string, byte>("Fieldbus Error", 26), // FIELDBUS_ERROR_IN_SYSTEM_STATUS
            new Tuple<string, byte>("CEX Enabled", 28), // CEX_CYCLE
            new Tuple<string, byte>("Fault Present", 29), // FAULT_WIPE
            new Tuple<string, byte>("Warning Present", 30), // NIM_MR_TIMEOUT
            new Tuple<string, byte>("CEX Lock", 31), // CEX_LOCK
            new Tuple<string, byte>("AC On", 32), // ACLINE_STATUS
            new Tuple<string, byte>("Error", 33), // MESSAGE_COMM_ERROR
            new Tuple<string, byte>("Process Status", 34), // PROCESS_STATUS_IN_SYSTEM_STATUS
            new Tuple<string, byte>("Polled Log Timer", 35), // POLLED_LOGGING_TIMEOUT
        };
        #endregion

        #region Device-Specific Values

        // Does no work of its own. C# runs this class's field and property initializers before the
        // base constructor, so every table above already holds its entries when the base
        // constructor runs.
        public Device_7434730_A00(AEBusComm _comm, Communication.CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        #endregion

        #region Methods

        // The base setup runs first, then the device's own setup steps in a fixed order:
        // configuration, monitor variables, FastDAQ variables, Smith chart plots, and logging
        // entries last.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        // Refreshes limits from the device. temp is shared by the three limit reads, and its
        // contents are not used afterwards in this method. Only the frequency pair is assigned
        // here, and each bound changes only when its read returns 0 with a nonzero value.
        protected override void GetBoundValues()
        {
            ushort temp = 0;
            GetUserPowerLimit(ref temp);
            GetUserReflectedLimit(ref temp);
            GetMaxExternalFeedbackValue(ref temp);
            // value is reused across both reads. If GetMinFrequency yields 57000000 and
            // GetMaxFrequency then fails, value may still hold that reading, but the return-code
            // test keeps it out of MaxFrequency.
            uint value = 0;
            if (GetMinFrequency(ref value) == 0 && value != 0)
            {
                MinFrequency = value;
            }
            if (GetMaxFrequency(ref value) == 0 && value != 0)
            {
                MaxFrequency = value;
            }
        }

        // Rebuilds the feature flags from PIN. Reset comes first so that flags from an earlier PIN
        // do not survive, and every test after it only turns flags on.
        protected override void GetEnabledFeatures()
        {
            Features.Reset();
            // Any tuning character other than '0' enables Tuning, and '3', '6' and '8' each also
            // select one algorithm flag. A PIN with '6' at index 2 ends with Tuning and
            // TuningAlgorithm6 set.
            if (PIN[2] != '0')
            {
                Features.Tuning = true;
            }
            if (PIN[2] == '3')
            {
                Features.TuningAlgorithm3 = true;
            }
            else if (PIN[2] == '6')
            {
                Features.TuningAlgorithm6 = true;
            }
            else if (PIN[2] == '8')
            {
                Features.TuningAlgorithm8 = true;
            }
            // Index 5 is Expansion I/O Port 1: '2' (DeviceNet, Dnet Control) sets DeviceNet and
            // '9' (EtherCAT COE) sets EtherCAT. The other listed characters, including '6' for
            // DeviceNet Host Control, set neither flag.
            if (PIN[5] == '2')
            {
                Features.DeviceNet = true;
            }
            else if (PIN[5] == '9')
            {
                Features.EtherCAT = true;
            }
            if (PIN[2] == '3')
            {
                Features.TuningAlgorithm3 = true;
            }
            if (PIN[2] == '6')
            {
                Features.TuningAlgorithm6 = true;
            }
            if (PIN[2] == '8')
            {
                Features.TuningAlgorithm8 = true;
            }
            // Index 7 is the front panel option. Only '1', the LED front panel, sets LED, so the
            // passive panel '3' leaves it off.
            if (PIN[7] == '1')
            {
                Features.LED = true;
            }
            // Pulsing is set for '1' and for '2'. '2' also sets DualPulsing, so a dual pulsing
            // unit carries both flags.
            if (PIN[14] != '0')
            {
                Features.Pulsing = true;
            }
            if (PIN[14] == '2')
            {
                Features.DualPulsing = true;
            }
            // CEX and arc management each turn on for any character other than '0' at index 15 and
            // index 19.
            if (PIN[15] != '0')
            {
                Features.CEX = true;
            }
            if (PIN[19] != '0')
            {
                Features.ArcManagement = true;
            }
            // HALO, IMD, Fast Ignition, Statistics and FastDAQ each need exactly '1' at their
            // index. Any other character leaves the flag off.
            if (PIN[20] == '1')
            {
                Features.HALO = true;
            }
            if (PIN[23] == '1')
            {
                Features.IMD = true;
            }
            if (PIN[24] == '1')
            {
                Features.FastIgnition = true;
            }
            if (PIN[25] == '1')
            {
                Features.Statistics = true;
            }
            if (PIN[26] == '1')
            {
                Features.FastDAQ = true;
            }
            // Index 22 is Match Interface. Only '2', Enabled (Auto-Data), sets SyncTech, and '1'
            // does not.
            if (PIN[22] == '2')
            {
                Features.SyncTech = true;
            }
            // Runs after the PIN checks on every call. Any result other than 99 turns on
            // UnlockedFaultSettings.
            if(SetFaultState(1, 1) != 99)
            {
                Features.UnlockedFaultSettings = true;
            }
        }

        #endregion
    }
}
