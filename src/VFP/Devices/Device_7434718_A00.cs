/*
 * Describes one RF generator model to the GUI. It caches power limits and the pulsing and
 * regulation modes in properties whose protected setters raise a change event only when the stored
 * value actually changes. It also holds lookup tables that turn device codes and bit flags into
 * display text. SetupDeviceFeatures runs the base setup and then fills the device-specific
 * variable lists in a fixed order. GetBoundValues reads the limits and the frequency range the GUI
 * needs. Comm_Disconnecting checks whether RF output is on before a disconnect and can turn it off
 * or cancel the disconnect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    internal partial class Device_7434718_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {
        // Backing fields for the properties below. Only those properties should write them,
        // because writing a field directly skips the change event and subscribers would keep
        // showing the old value.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        // Regulation modes are bytes, not ushorts, so their values line up with the byte keys of
        // RegulationModes (6 to 9).
        private byte regulationMode;
        private byte state0RegulationMode;
        // Starts at 3000 rather than zero, so MaxPower has a usable limit before the device is
        // read. 3000 is the same figure as the "3000 W" Output Power option in PINEntries.
        private ushort maxPower = 3000;

        /// <summary>
        /// Maximum output power limit. A value of zero is ignored.
        /// </summary>
        public virtual ushort MaxPower
        {
            // Returns the cached value only; it does not query the device.
            get
            {
                return maxPower;
            }
            protected set
            {
                // Zero is never stored, and so it never raises an event. For example, with 3000
                // cached, setting 0 leaves 3000 in place with no event, and setting 5000 stores
                // 5000 and raises MaxPowerLimitChanged. Setting 3000 again also does nothing,
                // because the value is unchanged.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    // The field is assigned before the event is raised, so handlers that read
                    // MaxPower see the new value.
                    OnMaxPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Reflected power limit.
        /// </summary>
        public ushort ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }
            protected set
            {
                // Unlike MaxPower, zero is accepted here. Any new value, 0 included, is stored and
                // announced. Writing the same value repeatedly, as a polling refresh would, raises
                // no event.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// External feedback limit.
        /// </summary>
        public ushort MaxExternalLimit
        {
            get
            {
                return maxExternalLimit;
            }
            protected set
            {
                // Same rule as the reflected limit: the event fires only on a real change, and
                // zero is a valid value.
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // Virtual, so a derived device can replace how the pulse arc mode is read or stored. The
        // base setter still raises PulseArcModeChanged only when the value differs.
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

        // Follows the same compare, store, notify pattern as the other mode properties. The setter
        // is protected, so only this class or a derived class can change the cached value.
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

        // The setter stores the value and raises PulseMemoryModeChanged only on a change.
        // Repeating the same value leaves subscribers untouched.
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

        // Holds the current regulation mode as a byte code. The setter raises
        // RegulationModeChanged only when the code changes.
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

        // Shares RegulationModeChanged with RegulationMode, so a handler cannot tell from the
        // event alone which of the two changed. It has to read both properties.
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
                    // Raises the same event as the main regulation mode, not a separate state 0
                    // event.
                    OnRegulationModeChanged();
                }
            }
        }

        // Each event is paired with one protected On method below. All of them pass the device as
        // sender and EventArgs.Empty, so handlers must read the matching property to get the new
        // value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        // Raised by both the RegulationMode and State0RegulationMode setters.
        public event EventHandler RegulationModeChanged;

        // Virtual raise method. A derived class that overrides it without calling the base version
        // stops MaxPowerLimitChanged from reaching subscribers.
        protected virtual void OnMaxPowerLimitChanged()
        {
            // The null-conditional call makes this a no-op when nothing is subscribed.
            MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPulseArcModeChanged()
        {
            PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
        }

        // Called from two setters, so one real change in each of the two regulation properties
        // raises the event twice.
        protected virtual void OnRegulationModeChanged()
        {
            RegulationModeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Offers to turn RF off before disconnecting, or to cancel the disconnect.
        /// </summary>
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Starts as false, so if the status read fails the code behaves as if RF were off and
            // no prompt is shown.
            bool isOn = false;
            // A return of 0 is treated as a successful read. The prompt appears only when the read
            // succeeds and reports the output on.
            if (GetOutputIsOn(ref isOn) == 0 && isOn)
            {
                DialogResult result = Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Yes turns RF off and then continues the disconnect. No skips both the Off call
                // and the cancel, so the disconnect goes ahead with RF left on.
                if (result == DialogResult.Yes)
                {
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Setting Cancel and returning early skips the base handler, so no base
                    // disconnect handling runs for a cancelled request.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached when the reply is Yes or No, when RF is off, and when the status read fails.
            base.Comm_Disconnecting(sender, e);
        }

        /// <summary>
        /// Descriptions of the product identification number (PIN) digits.
        /// </summary>
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string> { { '2', "3000 W" }, { '4', "5000 W" }, { '6', "1500 W" }, { 'B', "15000 W" }, { 'Z', "EEPROM Selectable" } }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string> { { '1', "60 MHz Variable" }, { '7', "60 MHz Fixed" }, { '8', "Fixed" }, { '9', "Variable" } }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string> { { '0', "No Tuning" }, { '3', "Tuning Algorithm #3" }, { '6', "Tuning Algorithm #6" }, { '8', "Tuning Algorithm #8" } }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string> { { '1', "1 Port, AEBus" }, { '2', "2 Ports, AEBus" } }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string> { { '0', "None" }, { '1', "10/100 BaseT Port" } }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string> { { '0', "None" }, { '2', "DeviceNet (Dnet Control)" }, { '3', "Profibus" }, { '6', "DeviceNet (Host Control)" }, { '9', "EtherCAT COE" } }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string> { { '0', "None" }, { '1', "LED Front Panel" }, { '3', "Passive Front Panel" } }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string> { { '2', "25PIN APEX Std." }, { '3', "25PIN RFG" }, { '8', "25PIN NV3" }, { '9', "25PIN APEX G Option" }, { 'C', "15PIN RFG w/ DeviceNet" }, { 'D', "APEX H Option" }, { 'G', "25PIN APEX 2X Ext" } }),
            new PINEntry("Measurement System", false, new Dictionary<char, string> { { '2', "4X Digital" }, { '3', "Simulation Mode" } }),
            new PINEntry("Logic Board", false, new Dictionary<char, string> { { '1', "Standard" }, { '2', "Paramount HF" }, { '3', "Paramount With Fan PWM" } }),
            new PINEntry("CPU Module", false, new Dictionary<char, string> { { '2', "ColdFire MCF5474" } }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string> { { '1', "One Inverter" } }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Pulsing", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Dual Pulsing" } }),
            new PINEntry("CEX", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Standard CEX Mode" } }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string> { { '2', "Host Control" }, { '4', "Analog Control" } }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string> { { '6', "Forward" }, { '7', "Delivered" }, { '8', "External" }, { '9', "VA Limit" } }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string> { { '0', "Don't Recover" }, { '1', "Recover After F47 Event" } }),
            new PINEntry("Arc Management", false, new Dictionary<char, string> { { '0', "None" }, { '1', "Enabled" } }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string> { { '0', "Non-HALO" }, { '1', "HALO Serial Mode" } }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Match Interface", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" }, { '2', "Enabled (Auto-Data)" } }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Statistics", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("FastDAQ", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reserved", false, new Dictionary<char, string> { { '0', "None" } }),
            new PINEntry("Reflected Power Offset", false, new Dictionary<char, string> { { '0', "Disabled" }, { '2', "Ty" } })
        };

        // Upper frequency bound, kept until GetBoundValues reads a nonzero maximum from the
        // device. It is virtual, so a derived model can supply a different default or getter.
        public virtual uint MaxFrequency { get; set; } = 63000000u;

        // Lower frequency bound, paired with MaxFrequency. The defaults 57000000 and 63000000 sit
        // evenly around 60000000.
        public uint MinFrequency { get; set; } = 57000000u;

        // These description tables start empty in their declarations. Until entries are added, any
        // code looked up in them has no text.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Control mode codes start empty here, unlike RegulationModes below, which is filled
        // inline.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // The keys 6 to 9 match the '6' to '9' codes of the "Default Regulation Mode" PIN entry.
        // For example, PIN digit '7' and regulation code 7 both read "Delivered".
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            { 6, "Forward" },
            { 7, "Delivered" },
            { 8, "External" },
            { 9, "VA Limit" }
        };

        // Starts empty. The setter is protected, so only this class or a derived class can replace
        // the table.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        // Input and output latch tables use int keys and start empty. LEDLatchEntries below is
        // filled inline.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Eight consecutive int keys, 0 through 7, each with one LED latch label.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "Interlock Auto" },
            { 7, "RF ON Auto" }
        };

        // Register table keyed by uint. It starts empty.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();

        // Each value is a distinct power of two from 1 to 4096, so one status word can carry
        // several faults at once. It is decoded by testing each value with a bitwise AND. For
        // example, a word of 9 has bits 1 and 8 set and decodes to LOW_12V and INTLK_OPEN.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_12V"),
            new Tuple<ushort, string>(2, "F47_EVENT"),
            new Tuple<ushort, string>(4, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(8, "INTLK_OPEN"),
            new Tuple<ushort, string>(16, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(32, "BOOST_OVER_V"),
            new Tuple<ushort, string>(64, "BOOST_UNDER_V"),
            new Tuple<ushort, string>(128, "FLUX_HIGH"),
            new Tuple<ushort, string>(256, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(512, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(1024, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(2048, "AC_BAD"),
            new Tuple<ushort, string>(4096, "TRP_SCR_INIT")
        };

        // Also single-bit values (1, 4 and 8), so a buck status word of 12 decodes to
        // GENERAL_DATA_LINK_BAD and SDOWN_LATCHED.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(8, "SDOWN_LATCHED")
        };

        // Bits 1, 2 and 4. The LOW_10V and GENERAL_DATA_LINK_BAD names reuse the buck table's text
        // but sit at different positions there.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(2, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD")
        };

        // Single-bit flags 8, 16, 64 and 128. A word of 72, for example, decodes to Main Power
        // Save and Main Comm Active.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(8, "Main Power Save"),
            new Tuple<ushort, string>(16, "Buck Power Save"),
            new Tuple<ushort, string>(64, "Main Comm Active"),
            new Tuple<ushort, string>(128, "Buck Comm Active")
        };

        // Starts empty. It is filled by SetupLoggingEntries during SetupDeviceFeatures.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        // 48 names in three groups: 20 for state 1 and 20 for state 0 (five quantities times min,
        // max, average and standard deviation), then 8 for pulsing frequency and duty cycle.
        // Anything that maps statistics by position depends on this order.
        public virtual List<string> LoggingStatisticsVariables { get; set; } = new List<string>
        {
            "State 1 Min Sample Forward Power",
            "State 1 Max Sample Forward Power",
            "State 1 Avg Sample Forward Power",
            "State 1 Std Dev Sample Forward Power",
            "State 1 Min Sample Reflected Power",
            "State 1 Max Sample Reflected Power",
            "State 1 Avg Sample Reflected Power",
            "State 1 Std Dev Sample Reflected Power",
            "State 1 Min Sample Delivered Power",
            "State 1 Max Sample Delivered Power",
            "State 1 Avg Sample Delivered Power",
            "State 1 Std Dev Sample Delivered Power",
            "State 1 Min Sample Frequency",
            "State 1 Max Sample Frequency",
            "State 1 Avg Sample Frequency",
            "State 1 Std Dev Sample Frequency",
            "State 1 Min Sample Gamma Squared",
            "State 1 Max Sample Gamma Squared",
            "State 1 Avg Sample Gamma Squared",
            "State 1 Std Dev Sample Gamma Squared",
            "State 0 Min Sample Forward Power",
            "State 0 Max Sample Forward Power",
            "State 0 Avg Sample Forward Power",
            "State 0 Std Dev Sample Forward Power",
            "State 0 Min Sample Reflected Power",
            "State 0 Max Sample Reflected Power",
            "State 0 Avg Sample Reflected Power",
            "State 0 Std Dev Sample Reflected Power",
            "State 0 Min Sample Delivered Power",
            "State 0 Max Sample Delivered Power",
            "State 0 Avg Sample Delivered Power",
            "State 0 Std Dev Sample Delivered Power",
            "State 0 Min Sample Frequency",
            "State 0 Max Sample Frequency",
            "State 0 Avg Sample Frequency",
            "State 0 Std Dev Sample Frequency",
            "State 0 Min Sample Gamma Squared",
            "State 0 Max Sample Gamma Squared",
            "State 0 Avg Sample Gamma Squared",
            "State 0 Std Dev Sample Gamma Squared",
            "Pulsing Frequency Min Sample",
            "Pulsing Frequency Max Sample",
            "Pulsing Frequency Avg Sample",
            "Pulsing Frequency Std Dev Sample",
            "Pulsing Duty Cycle Min Sample",
            "Pulsing Duty Cycle Max Sample",
            "Pulsing Duty Cycle Avg Sample",
            "Pulsing Duty Cycle Std Dev Sample"
        };

        // Starts empty. SetupSmithChartPlots fills it as the fourth step of SetupDeviceFeatures.
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        // Starts empty. SetupMonitorVariables fills it.
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        // Starts empty. SetupFastDAQVariables fills it.
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        // Trigger codes 0 to 5, each with one label. Code 0 is the manual trigger and the rest
        // name a device event.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };

        // The byte code comes first in each tuple. Codes 0 to 4 run from the shortest period to
        // the longest, so a code of 3 selects the 500 mS entry.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // Here the order is reversed: the label comes first and the byte code second. The codes
        // are not consecutive (for example 3, 4 and 8 to 10 are absent), so a list index is not a
        // code. "RF Output On" sits at index 3 but carries code 5.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>
        {
            new Tuple<string, byte>("Tuning Status", 0),
            new Tuple<string, byte>("Setpoint Ramping", 1),
            new Tuple<string, byte>("Recipe Active", 2),
            new Tuple<string, byte>("RF Output On", 5),
            new Tuple<string, byte>("RF Output Requested", 6),
            new Tuple<string, byte>("Setpoint Tolerance", 7),
            new Tuple<string, byte>("Coldplate Overtemp", 11),
            new Tuple<string, byte>("Frequency Mode", 12),
            new Tuple<string, byte>("Pulsing Enabled", 13),
            new Tuple<string, byte>("Arc Enabled", 14),
            new Tuple<string, byte>("Interlock", 15),
            new Tuple<string, byte>("High AC Line", 18),
            new Tuple<string, byte>("Low AC Line", 20),
            new Tuple<string, byte>("Protection Limit", 21),
            new Tuple<string, byte>("Inverter Not Ready", 25),
            new Tuple<string, byte>("Fieldbus Error", 26),
            new Tuple<string, byte>("CEX Enabled", 28),
            new Tuple<string, byte>("Fault Present", 29),
            new Tuple<string, byte>("Warning Present", 30),
            new Tuple<string, byte>("CEX Lock", 31),
            new Tuple<string, byte>("AC On", 32),
            new Tuple<string, byte>("Error", 33),
            new Tuple<string, byte>("Process Status", 34),
            new Tuple<string, byte>("Polled Log Timer", 35)
        };

        /// <summary>
        /// Instantiates this device (part number 7434718-A00).
        /// </summary>
        /// <param name="_comm">Instance of AEBusComm through which to communicate with this device.</param>
        /// <param name="_commParams">Parameters of the communication interface.</param>
        public Device_7434718_A00(AECommLibrary.AEBusComm _comm, Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {

        }

        /// <summary>
        /// Set up all of the device's features.
        /// </summary>
        protected override void SetupDeviceFeatures()
        {
            // The base setup runs first, and the device-specific lists are built after it.
            base.SetupDeviceFeatures();
            // Each Setup call fills one of the lists declared above. Until this method runs, those
            // lists stay empty.
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            // Logging entries are set up last, after the configuration, monitor, FastDAQ and Smith
            // chart setups.
            SetupLoggingEntries();
        }

        /// <summary>
        /// Read the basic set of values from the RF generator, needed for the GUI to function properly.
        /// </summary>
        protected override void GetBoundValues()
        {
            // One scratch variable serves all three limit reads. Their return codes are not
            // checked, so a failed read does not stop the frequency reads below.
            ushort temp = 0;                                  // holds temporary values
            GetUserPowerLimit(ref temp);
            GetUserReflectedLimit(ref temp);
            GetMaxExternalFeedbackValue(ref temp);

            // Reused for both frequency reads and not reset between them.
            uint frequency = 0;
            // The bound changes only on a successful read (status 0) of a nonzero value. A failed
            // read or a reported 0 keeps the current bound, so the range never collapses to zero.
            if (GetMinFrequency(ref frequency) == 0 && frequency != 0)
            {
                MinFrequency = frequency;
            }

            // Same guard for the upper bound, applied on its own. For example, if the device
            // reports a minimum of 58000000 and the maximum read fails, MinFrequency becomes
            // 58000000 and MaxFrequency stays at 63000000.
            if (GetMaxFrequency(ref frequency) == 0 && frequency != 0)
            {
                MaxFrequency = frequency;
            }
        }
    }
}
