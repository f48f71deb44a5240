/*
 * Holds one device model's cached limits and modes, its lookup tables for labels, and its connect
 * and disconnect behaviour. Each cached value has a protected setter that stores a new value only
 * when it differs, then raises the matching change event through an On… method. The constructor
 * and SetupDeviceFeatures both run the same setup routines for configuration, monitor, Fast DAQ
 * and Smith chart data. GetBoundValues queries the device for power, reflected and external limits
 * and for frequency bounds. Comm_Disconnecting checks whether RF output is on and asks the user
 * before letting the disconnect go ahead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434711_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCRailVoltage,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Each event is raised with EventArgs.Empty by its On… method, and only after the backing
        // field has really changed, so a handler must read the property to learn the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;


        // Starts at 3000 rather than 0 because the MaxPower setter never stores zero, so this
        // value stands until a nonzero, different limit arrives.
        private ushort maxPower = 3000;
        // These fields start at 0, and their setters accept 0, so an incoming zero leaves them
        // unchanged and raises no event.
        private ushort reflectedPowerLimit = 0;
        private ushort maxExternalLimit = 0;
        private ushort pulseArcMode = 0;
        private ushort pulseMasterSlaveMode = 0;
        private ushort pulseMemoryMode = 0;
        private byte regulationMode = 0;
        // Kept apart from regulationMode, but both setters raise the same RegulationModeChanged
        // event.
        private byte state0RegulationMode = 0;


        // The setter is protected, so only this class or a subclass can change the value, while
        // other code reads it or subscribes to MaxPowerLimitChanged.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            protected set
            {
                // Writing the current value again does nothing, so repeated polling of an
                // unchanged limit raises no events.
                if (maxPower != value)
                {
                    // Zero is dropped without an event. For example, with 3000 stored, writing 0
                    // keeps 3000 and raises nothing, while writing 5000 stores 5000 and raises
                    // MaxPowerLimitChanged once.
                    if (value != 0)
                    {
                        maxPower = value;

                        OnMaxPowerLimitChanged();
                    }
                }
            }
        }

        // These are defaults. GetBoundValues replaces each one only when the device query succeeds
        // and returns a nonzero value.
        public virtual uint MaxFrequency { get; set; } = 14238000;
        public uint MinFrequency { get; set; } = 12882000;


        // Unlike MaxPower, this setter accepts zero, so a change from 150 to 0 is stored and
        // raises ReflectedPowerLimitChanged.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;

                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // Follows the same rule as ReflectedPowerLimit: any different value, zero included, is
        // stored and announced.
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;

                    OnMaxExternalLimitChanged();
                }
            }
        }

            // This and the two pulse properties below keep the same compare, store, then notify
            // order. The field is written before the event fires, so handlers that read the
            // property see the new value.
            public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;

                    OnPulseArcModeChanged();
                }
            }
        }

        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;

                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;

                    OnPulseMemoryModeChanged();
                }
            }
        }

        // A change here raises RegulationModeChanged, the event that State0RegulationMode also
        // raises.
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;

                    OnRegulationModeChanged();
                }
            }
        }

        // Shares RegulationModeChanged with RegulationMode, so a handler can't tell which of the
        // two changed and should reread both.
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;

                    OnRegulationModeChanged();
                }
            }
        }

        // Each On… method is protected virtual, so a subclass can override it to add work or to
        // suppress the event. Handlers run on the thread that called the property setter.
        protected virtual void OnMaxPowerLimitChanged()
        {
            // The null test skips the call when there are no subscribers, because invoking a null
            // delegate would throw NullReferenceException.
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }

        // Starts empty; this file never adds entries, so any control mode labels must be added
        // elsewhere through the protected setter.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        // Keys 0x06 to 0x09 carry the same labels as characters '6' to '9' of the "Default
        // Regulation Mode" PIN entry below.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            {0x06, "Forward" },
            {0x07, "Delivered" },
            {0x08, "External" },
            {0x09, "VA Limit" },
        };

        // Starts empty, and no ignition mode entries are added in this file.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();


        // Each PINEntry takes a heading, a flag, and a map from one PIN character to its label.
        // The flag is true only for Fast Ignition, Fast DAQ, Hidden Faults, Pulse Boost and Pulse
        // Modulation. A character that is not in an entry's map has no label here.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                { '2', "3000 W" },
                { '4', "5000 W" },
                { '6', "1500 W" },
                { '7', "2000 W" },
                { '8', "6000 W" },
                { '9', "1000 W" },
                { 'C', "1250 W" },
                { 'D', "5500 W" }
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                { '0', "13.56 MHz Fixed" },
                { '2', "13.56 MHz ± 5%" },
                { '8', "Fixed" },
                { '9', "Variable" }
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                { '0', "No Tuning" },
                { '3', "Tuning Algorithm #3" },
                { '6', "Tuning Algorithm #6" },
                { '8', "Tuning Algorithm #8" }
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                { '1', "1 Port, AEBus" },
                { '2', "2 Ports, AEBus" }
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '1', "10/100 BaseT Port" }
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '2', "DeviceNet (Dnet Control)" },
                { '3', "Profibus" },
                { '6', "DeviceNet (Host Control)" },
                { '8', "EtherCAT" },
                { '9', "EtherCAT COE" }
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '1', "LED Front Panel" }
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                { '2', "25PIN APEX Std." },
                { '3', "25PIN RFG" },
                { '8', "25PIN NV3" },
                { '9', "25PIN APEX G Option" },
                { 'G', "25PIN 2X Ext Option" }
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                { '2', "4X Digital" },
                { '3', "Simulation Mode" }
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>
            {
                { '2', "Paramount HF" },
                { '3', "Paramount HF w/ Fan PWM" }
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>
            {
                { '2', "ColdFire MCF5474" }
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                { '1', "One Inverter" }
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Dual Pulsing" }
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Standard CEX Mode" }
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                { '2', "Host Control" },
                { '4', "Analog Control" }
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                { '6', "Forward"},
                { '7', "Delivered"},
                { '8', "External"},
                { '9', "VA Limit"},
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                { '0', "Don't Recover" },
                { '1', "Recover After F47 Event" }
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                { '0', "None" },
                { '1', "Enabled" }
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                { '0', "Non-HALO" },
                { '1', "HALO Serial Mode" }
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
            {
                { '0', "None" }
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" },
                { '2', "Enabled (Auto-Data)" }
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Fast Ignition", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Statistics", false, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Fast DAQ", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Hidden Faults", true, new Dictionary<char, string>
            {
                { '0', "Hidden" },
                { '1', "Visible" }
            }),
            new PINEntry("Pulse Boost", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Pulse Modulation", true, new Dictionary<char, string>
            {
                { '0', "Disabled" },
                { '1', "Enabled" }
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                { '0', "None" }
            })
        };

        // These three lookups start empty and are filled elsewhere, so a lookup before that finds
        // no key.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Each mask is a single distinct bit, so a register value can match several entries at
        // once. For example, 0x0012 contains 0x0002 (F47_EVENT) and 0x0010 (BOOST_SCR_OFF). Bits
        // above 0x1000 have no name here.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            {new Tuple<ushort, string>(0x0001, "LOW_12V") },
            {new Tuple<ushort, string>(0x0002, "F47_EVENT") },
            {new Tuple<ushort, string>(0x0004, "LOGIC_PWR_SAVE") },
            {new Tuple<ushort, string>(0x0008, "INTLK_OPEN") },
            {new Tuple<ushort, string>(0x0010, "BOOST_SCR_OFF") },
            {new Tuple<ushort, string>(0x0020, "BOOST_OVER_V") },
            {new Tuple<ushort, string>(0x0040, "BOOST_UNDER_V") },
            {new Tuple<ushort, string>(0x0080, "FLUX_HIGH") },
            {new Tuple<ushort, string>(0x0100, "DAC_CTRL_LINK_BAD") },
            {new Tuple<ushort, string>(0x0200, "BOOST_LINK_BAD") },
            {new Tuple<ushort, string>(0x0400, "GEN_DATA_LINK_BAD") },
            {new Tuple<ushort, string>(0x0800, "AC_BAD") },
            {new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT") }
        };

        // Only bits 0x0001, 0x0004 and 0x0008 are named, so bit 0x0002 and anything higher have no
        // text in this list.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            {new Tuple<ushort, string>(0x0001, "LOW_10V") },
            {new Tuple<ushort, string>(0x0004, "GENERAL_DATA_LINK_BAD") },
            {new Tuple<ushort, string>(0x0008, "SDOWN_LATCHED") }
        };

        // Bits 0x0001 to 0x0004 and 0x0100 are absent, so a value that has only those bits set
        // matches none of these entries.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            { new Tuple<ushort, string>(0x0008, "Main Power Save") },
            { new Tuple<ushort, string>(0x0010, "Buck Power Save") },
            { new Tuple<ushort, string>(0x0020, "RF Control Power Save") },
            { new Tuple<ushort, string>(0x0040, "Main Comm Active") },
            { new Tuple<ushort, string>(0x0080, "Buck Comm Active") },
            { new Tuple<ushort, string>(0x0200, "RF Control Comm Active") }
        };


        // LogicRegisters and the input and output latch maps start empty, so their contents depend
        // on setup code that isn't in this file.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        // Keys 0 to 7 give eight labels, one per position, numbered from 0.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>
        {
            { 0, "Fault" },
            { 1, "Overtemp" },
            { 2, "Power Limit" },
            { 3, "Interlock" },
            { 4, "RF On Status" },
            { 5, "AC On" },
            { 6, "CVR Interlock 1" },
            { 7, "CVR Interlock 2" }
        };

        // Starts empty, and the constructor does not fill it; SetupLoggingEntries is called only
        // from SetupDeviceFeatures.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();


        // The real and imaginary parts are stored as separate maps from a ushort page key to a
        // list of floats. Matching keys in the two maps together make up one page.
        protected Dictionary<ushort, List<float>> GammaImaginaryFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
        protected Dictionary<ushort, List<float>> GammaRealFastDAQPages { get; set; } = new Dictionary<ushort, List<float>>();
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();
        // Keys 0 to 5 are the selectable trigger sources. The casts make each key a ushort to
        // match the dictionary's key type.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        { 
            { (ushort)0, "Manual"},
            { (ushort)1, "RF ON"},
            { (ushort)2, "RF State 1 Pulsing"},
            { (ushort)3, "RF State 0 Pulsing"},
            { (ushort)4, "Frequency Change"},
            { (ushort)5, "Setpoint Change"}
        };


        // Virtual and initialised empty; the constructor then calls SetupSmithChartPlots.
        public virtual List<VFP.Forms.SmithChart.SmithChartPlot> SmithChartPlots { get; protected set; } = new List<VFP.Forms.SmithChart.SmithChartPlot>();

        // The list is in order of duration, not of code. For example, code 0x05 (20 mS) comes
        // before 0x01 (100 mS). Code 0x00 (10 mS) appears only in this list.
        public List<Tuple<byte, string>> TimeBases { get; protected set; }  = new List<Tuple<byte, string>>
        {
            {new Tuple<byte, string>(0x00, "10 mS") },
            {new Tuple<byte, string>(0x05, "20 mS") },
            {new Tuple<byte, string>(0x06, "50 mS") },
            {new Tuple<byte, string>(0x01, "100 mS") },
            {new Tuple<byte, string>(0x02, "200 mS") },
            {new Tuple<byte, string>(0x03, "500 mS") },
            {new Tuple<byte, string>(0x04, "1000 mS") }
        };

        // Matches TimeBases except that the 0x00 "10 mS" entry is missing, so the customer list
        // offers six choices and TimeBases offers seven.
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>
        {
            {new Tuple<byte, string>(0x05, "20 mS") },
            {new Tuple<byte, string>(0x06, "50 mS") },
            {new Tuple<byte, string>(0x01, "100 mS") },
            {new Tuple<byte, string>(0x02, "200 mS") },
            {new Tuple<byte, string>(0x03, "500 mS") },
            {new Tuple<byte, string>(0x04, "1000 mS") }
        };

        // Unlike the other tables, each tuple puts the label first and the byte second. The byte
        // values are not contiguous: 4, 8 to 10, 17, 24 and 27 have no entry.
        public List<Tuple<string, byte>> LoggingEvents { get; protected set; } = new List<Tuple<string, byte>>()
        {
            {new Tuple<string, byte>("Tuning Status", 0) },
            {new Tuple<string, byte>("Setpoint Ramping", 1) },
            {new Tuple<string, byte>("Recipe Active", 2) },
            {new Tuple<string, byte>("Recipe Enabled", 3) },
            {new Tuple<string, byte>("RF Output On", 5) },
            {new Tuple<string, byte>("RF Output Requested", 6) },
            {new Tuple<string, byte>("Setpoint Tolerance", 7) },
            {new Tuple<string, byte>("Coldplate Overtemp", 11) },
            {new Tuple<string, byte>("Frequency Mode", 12) },
            {new Tuple<string, byte>("Pulsing Enabled", 13) },
            {new Tuple<string, byte>("Arc Enabled", 14) },
            {new Tuple<string, byte>("Interlock", 15) },
            {new Tuple<string, byte>("Tuning Status State 0", 16) },
            {new Tuple<string, byte>("High AC Line", 18) },
            {new Tuple<string, byte>("Setpoint Ramping State 0", 19) },
            {new Tuple<string, byte>("Low AC Line", 20) },
            {new Tuple<string, byte>("Protection Limit", 21) },
            {new Tuple<string, byte>("Setpoint Tolerance State 0", 22) },
            {new Tuple<string, byte>("Frequency Mode State 0", 23) },
            {new Tuple<string, byte>("Inverter Not Ready", 25) },
            {new Tuple<string, byte>("Fieldbus Error", 26) },
            {new Tuple<string, byte>("CEX Enabled", 28) },
            {new Tuple<string, byte>("Fault Present", 29) },
            {new Tuple<string, byte>("Warning Present", 30) },
            {new Tuple<string, byte>("CEX Lock", 31) },
            {new Tuple<string, byte>("AC On", 32) },
            {new Tuple<string, byte>("Error", 33) },
            {new Tuple<string, byte>("Process Status", 34) },
            {new Tuple<string, byte>("Polled Log Timer", 35) }
        };

        // The base constructor runs first. C# field initialisers run before it, so every
        // collection above already exists even if base code calls a virtual member during
        // construction.
        public Device_7434711_A00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
            // Configuration variables are set up first, then monitor, Fast DAQ and Smith chart
            // data. SetupDeviceFeatures repeats this order.
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
        }
        // Calls the base version first, then the same four setup routines as the constructor, and
        // adds SetupLoggingEntries last.
        protected override void SetupDeviceFeatures()
        {
            // Base features are set up before this class's own tables are rebuilt, so the setups
            // below run after whatever the base version prepares.
            base.SetupDeviceFeatures();

            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            // This is the only place in this class where logging entries are set up.
            SetupLoggingEntries();
        }

        // The three limit queries share _param, and this method ignores both the value it holds
        // afterwards and the status codes the queries return. Only the frequency bounds are
        // assigned here, and only under the check below.
        protected override void GetBoundValues()
        {
            ushort _param = 0;

            //Retrieve Maximum Power Limit
            GetUserPowerLimit(ref _param);

            //Retrieve Reflected Power Limit
            GetUserReflectedLimit(ref _param);

            //Retrive Max External Limit
            GetMaxExternalFeedbackValue(ref _param);


            

            // One variable serves both frequency queries, so the return code, not the variable,
            // must decide whether to use the value.
            uint _paramUint = 0;
            // The new bound is used only if the call returns 0 and the value is nonzero. For
            // example, a return of 0 with 13000000 sets MinFrequency to 13000000, while any other
            // return code, or a zero value, keeps the previous bound.
            if ((GetMinFrequency(ref _paramUint) == 0) && _paramUint != 0)
                MinFrequency = _paramUint;
            // If GetMaxFrequency fails without writing, _paramUint may still hold the minimum, but
            // the nonzero return code stops it from becoming MaxFrequency.
            if ((GetMaxFrequency(ref _paramUint) == 0) && _paramUint != 0)
                MaxFrequency = _paramUint;
        }

        // Runs before the link closes. If the output-state query fails or reports off, no prompt
        // appears and the disconnect goes straight to the base handler.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool checkOutputState = false;

            // Both a successful query (return 0) and a true state are needed. A failed query
            // leaves checkOutputState false, so the user is not asked.
            if (GetOutputIsOn(ref checkOutputState) == 0 && checkOutputState)
            {
                // Three answers: Yes turns output off and then disconnects, No disconnects with
                // output left on, and Cancel stops the disconnect.
                var result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (result == DialogResult.Yes)
                {
                    // Off is called before base.Comm_Disconnecting, so the turn-off request goes
                    // out while the link is still up.
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Setting e.Cancel and returning skips the base handler, so the connection
                    // stays open.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached on Yes, on No, and whenever no prompt was shown; the base handler carries on
            // with the disconnect.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
