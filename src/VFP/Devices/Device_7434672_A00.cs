/*
 * Holds this generator model's cached limits and modes, plus the fixed lookup tables that the many
 * form interfaces read. Each cached value has a protected setter that stores a new value only when
 * it differs from the old one, and then raises a matching change event through a protected virtual
 * On… method. Code outside the class hierarchy can read these values and subscribe to the events,
 * but cannot assign them. The tables translate raw device codes into display text: PIN option
 * characters, regulation and trigger numbers, bit masks from FPGA status words, logic register
 * addresses and logging event ids. The constructor only passes its communication objects to the
 * base class, so every value here comes from a field initializer.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Tools;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434672_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor, VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave, VFP.Forms.Technical.Thermistor.IAuxControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        // Upper power limit. The getter returns the backing field. The setter ignores both zero
        // and an unchanged value, so the field never becomes 0 through this property. For example,
        // if it holds 5000, assigning 15000 stores it and raises MaxPowerLimitChanged, while
        // assigning 0 keeps 5000 and raises nothing. It is virtual, so a derived device can
        // replace both accessors.
        public virtual ushort MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                if (maxPower != value && value != (ushort)0)
                {
                    maxPower = value;                    
                    // The event fires only after the new value is stored, so a handler that reads
                    // MaxPower inside the callback sees the updated limit.
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // The default 5000 matches the "5000 W" label of PIN option '4' in the "Output Power"
        // entry below.
        private ushort maxPower = 5000;

        public event EventHandler MaxPowerLimitChanged;

        // Every On… method in this class follows the same pattern. It checks for null first,
        // because invoking a delegate with no subscribers would throw NullReferenceException. It
        // is protected virtual, so a subclass can add to the notification or suppress it.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }

        // This is a plain auto-property with a public setter, so unlike the limits above it raises
        // no event and stores any value it is given, including one below MinFrequency. The
        // defaults 380000 and 420000 lie 20000 on either side of 400000.
        public virtual uint MaxFrequency { get; set; } = 420000U;

        // This property is not virtual, unlike MaxFrequency, so a subclass can override the upper
        // bound but not the lower one.
        public uint MinFrequency { get; set; } = 380000U;

        // Reflected power limit. Unlike MaxPower, the setter has no zero guard: it rejects only a
        // value equal to the current one. Because the field starts at 0, assigning 0 before any
        // other value raises no event, and the first nonzero value does raise
        // ReflectedPowerLimitChanged.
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

        // Starts at 0, so the value reads 0 until the setter stores something else.
        private ushort reflectedPowerLimit = 0;

        public event EventHandler ReflectedPowerLimitChanged;

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }

        // External limit, with the same store-then-notify rule as ReflectedPowerLimit. Its own
        // event, MaxExternalLimitChanged, lets a subscriber watch this limit without being called
        // for the others.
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

        // Starts at 0, so no MaxExternalLimitChanged event is raised until a nonzero value is
        // assigned.
        private ushort maxExternalLimit = 0;

        public event EventHandler MaxExternalLimitChanged;

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }

        // Pulse arc mode, kept as a raw ushort. This class does not interpret the number. The
        // setter raises PulseArcModeChanged only on an actual change, and the property is virtual
        // so a derived device can reinterpret it.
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

        private ushort pulseArcMode = 0;

        public event EventHandler PulseArcModeChanged;

        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }

        // Pulse master/slave mode, kept as a raw ushort that this class never decodes. Like the
        // other pulse modes, it starts at 0 and notifies subscribers only when the stored number
        // changes.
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

        private ushort pulseMasterSlaveMode = 0;

        public event EventHandler PulseMasterSlaveModeChanged;

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        // Pulse memory mode, also a raw ushort starting at 0. Assigning the same number twice
        // raises PulseMemoryModeChanged at most once.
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

        private ushort pulseMemoryMode = 0;

        public event EventHandler PulseMemoryModeChanged;

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }

        // Describes the PIN options. Each entry holds a label, a boolean flag, and a map from the
        // option character to its display text. Characters missing from a map have no text here,
        // and letters such as 'B' or 'Z' are keys just like digits. Several slots are labelled
        // "Reserved" with only '0' mapped, and every entry in this list passes false for the flag.
        // The "Default Regulation Mode" characters '6' to '9' carry the same labels as the byte
        // keys 6 to 9 in RegulationModes. The setter is protected, so a derived device can swap in
        // its own list.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Output Power", false, new Dictionary<char, string>
            {
                {'4', "5000 W"},
                {'B', "15000 W"},
                {'Z', "EEPROM Selectable"}
            }),
            new PINEntry("Output Frequency", false, new Dictionary<char, string>
            {
                {'5', "400 KHz Fixed"},
                {'6', "400 KHz Variable"},
                {'8', "Fixed"},
                {'9', "Variable"}
            }),
            new PINEntry("Tuning Algorithm", false, new Dictionary<char, string>
            {
                {'0', "No Tuning"},
                {'3', "Tuning Algorithm #3"},
                {'6', "Tuning Algorithm #6"}
            }),
            new PINEntry("Integrated Serial Ports", false, new Dictionary<char, string>
            {
                {'1', "1 Port, AEBus"},
                {'2', "2 Ports, AEBus"},
                {'3', "2 Ports, AEBus (μUSB)"}
            }),
            new PINEntry("Integrated Ethernet Ports", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'1', "10/100 BaseT Port"}
            }),
            new PINEntry("Expansion I/O Port 1", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'2', "DeviceNet (Dnet Control)"},
                {'3', "Profibus"},
                {'6', "DeviceNet (Host Control)"},
                {'9', "EtherCAT COE"}
            }),
            new PINEntry("Expansion I/O Port 2", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Front Panel Option", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'1', "LED Front Panel"},
                {'3', "Passive Front Panel"}
            }),
            new PINEntry("Analog User Card", false, new Dictionary<char, string>
            {
                {'2', "25PIN APEX Std."},
                {'3', "25PIN RFG"},
                {'8', "25PIN NV3"},
                {'9', "25PIN APEX G Option"},
                {'C', "15PIN DeviceNet Digital"},
                {'D', "25PIN DeviceNet Digital"},
                {'G', "25PIN APEX 2X Ext"},
                {'L', "Contoso Apex w/ Diff PSync"},
                {'M', "ZENTETOR w/ Dual PSync"}
            }),
            new PINEntry("Measurement System", false, new Dictionary<char, string>
            {
                {'2', "4X Digital"},
                {'3', "Simulation Mode"}
            }),
            new PINEntry("Logic Board", false, new Dictionary<char, string>
            {
                {'1', "Standard"},
                {'2', "Paramount HF"},
                {'3', "Paramount With Fan PWM"}
            }),
            new PINEntry("CPU Module", false, new Dictionary<char, string>
            {
                {'2', "ColdFire MCF5474"}
            }),
            new PINEntry("DC Inverter (ISOTOP)", false, new Dictionary<char, string>
            {
                {'1', "One Inverter"}
            }),
            new PINEntry("Output Circulator", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Pulsing", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"},
                {'2', "Dual Pulsing"}
            }),
            new PINEntry("CEX", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Standard CEX Mode"}
            }),
            new PINEntry("Default Control Mode", false, new Dictionary<char, string>
            {
                {'2', "Host Control"},
                {'4', "Analog Control"}
            }),
            new PINEntry("Default Regulation Mode", false, new Dictionary<char, string>
            {
                {'6', "Forward"},
                {'7', "Delivered"},
                {'8', "External"},
                {'9', "VA Limit"}
            }),
            new PINEntry("F47 Recovery Mode", false, new Dictionary<char, string>
            {
                {'0', "Don't Recover"},
                {'1', "Recover After F47 Event"}
            }),
            new PINEntry("Arc Management", false, new Dictionary<char, string>
            {
                {'0', "None"},
                {'1', "Enabled"},
                {'2', "Custom"}
            }),
            new PINEntry("HALO Mode", false, new Dictionary<char, string>
            {
                {'0', "Non-HALO"},
                {'1', "HALO Serial Mode"}
            }),
            new PINEntry("Special I/O Port 1", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Match Interface", false, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled (UART)"},
                {'2', "Enable (Auto-Data)"}
            }),
            new PINEntry("IMD Filter", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "None"}
            })
        };

        // Extended PIN options, built the same way as PINEntries. The third entry is the only one
        // in either list that passes true for the flag and maps both '0' and '1'. Every other
        // extended entry is "Reserved" and maps only '0' to "Disabled".
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>
        {
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("PSYNC-IN Multipler",true, new Dictionary<char, string>
            {
                {'0', "Disabled"},
                {'1', "Enabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            }),
            new PINEntry("Reserved", false, new Dictionary<char, string>
            {
                {'0', "Disabled"}
            })
        };

        // Active regulation mode as a raw byte. It is stored only when it changes, and each change
        // raises RegulationModeChanged.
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

        // Starts at 0, which is not a key in RegulationModes (6 to 9). A lookup using the initial
        // value therefore finds no label until the setter stores a real mode.
        private byte regulationMode = 0;

        // Regulation mode for pulse state 0. It is kept separately from RegulationMode, but it is
        // also compared before it is stored.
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

                    // This raises the same RegulationModeChanged event as RegulationMode. A
                    // handler cannot tell which of the two properties changed, so it has to read
                    // both.
                    OnRegulationModeChanged();
                }
            }
        }

        private byte state0RegulationMode = 0;

        // One event shared by RegulationMode and State0RegulationMode. It is raised once for each
        // setter call that actually changes a value.
        public event EventHandler RegulationModeChanged;

        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }

        // Starts empty, so any lookup returns nothing until entries are added through the
        // protected setter or by a derived device.
        public System.Collections.Generic.Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();

        // Maps regulation mode bytes to their labels. The keys 6 to 9 match the characters of the
        // "Default Regulation Mode" PIN entry.
        public System.Collections.Generic.Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>
        {
            {6, "Forward"},
            {7, "Delivered"},
            {8, "External"},
            {9, "VA Limit"}
        };

        // Fault and warning code-to-text tables, plus a table for system statistics descriptions.
        // All three start empty, so any code looked up in them has no text until a subclass or
        // this class fills them.
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();

        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        // Ignition modes keyed by ushort, stored in a Map rather than a Dictionary and starting
        // empty. The input and output latch tables that follow also start empty.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();

        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        // Labels for the front-panel LED latch, keyed by consecutive integers 0 to 7. A key
        // outside that range has no label.
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>() {
            {0, "Fault" },
            {1, "Overtemp" },
            {2, "Power Limit" },
            {3, "Interlock" },
            {4, "RF On Status" },
            {5, "AC On" },
            {6, "Interlock Auto" },
            {7, "RF ON Auto" },
        };

        // Maps logic device base addresses to their display names. The entries are not in
        // ascending address order, so any code that needs them sorted has to sort them itself.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>
        {
            {0x60010000U, "Motherboard FPGA (BCLK)" },
            {0x60030000U, "Motherboard FPGA (ADC)" },
            {0x60060000U, "Motherboard FPGA (RFCLK)" },
            {0x60070000U, "Motherboard FPGA (DDS)" },
            {0x60020000U, "User Card PLD" },
            {0xF0000000U, "CPU Module FPGA" }
        };

        // Names for the bits of the main FPGA fault word. Each key is a distinct single bit from 1
        // to 4096, so a combined value decodes bit by bit. For example, 10 is 8 + 2, which gives
        // INTLK_OPEN and F47_EVENT. Bits above 4096 have no name in this list.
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

        // Bit names for the buck FPGA fault word. Bit 2 has no entry, so a word with only that bit
        // set matches no name in this list.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(8, "SDOWN_LATCHED")
        };

        // Bit names for the RF control FPGA fault word, covering bits 1, 2 and 4. LOW_10V and
        // GENERAL_DATA_LINK_BAD share these bit values with the buck table, so the name alone does
        // not tell which FPGA raised them.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(1, "LOW_10V"),
            new Tuple<ushort, string>(2, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(4, "GENERAL_DATA_LINK_BAD")
        };

        // Names for the flags in the initial interrupt source word. Values 1, 2, 4 and 256 are
        // absent, so those bits decode to nothing. For example, 72 is 64 + 8, which gives "Main
        // Comm Active" and "Main Power Save".
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>
        {
            new Tuple<ushort, string>(8, "Main Power Save"),
            new Tuple<ushort, string>(16, "Buck Power Save"),
            new Tuple<ushort, string>(32, "RF Control Power Save"),
            new Tuple<ushort, string>(64, "Main Comm Active"),
            new Tuple<ushort, string>(128, "Buck Comm Active"),
            new Tuple<ushort, string>(512, "RF Control Comm Active")
        };

        // Time base choices. Each byte code from 0 to 4 pairs with a period label, and a code
        // above 4 has no label.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        // The logging entries list, the Smith chart plots, the monitor variables and the FastDAQ
        // variables all start empty. They are exposed through protected setters, so a subclass can
        // replace a whole list.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();

        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();

        public List<VFP.Forms.FastDAQ.FastDAQVariable> FastDAQVariables { get; protected set; } = new List<Forms.FastDAQ.FastDAQVariable>();

        // FastDAQ trigger sources, keyed by consecutive ushorts 0 to 5. Key 0 is the manual
        // trigger.
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>
        {
            {0, "Manual" },
            {1, "RF ON" },
            {2, "RF State 1 Pulsing" },
            {3, "RF State 0 Pulsing" },
            {4, "Frequency Change" },
            {5, "Setpoint Change" }
        };


        // Logging events stored as (name, id) pairs, with the name first, unlike the (code, text)
        // order of the other tuple tables. The ids rise from 0 to 35 but skip values such as 3, 4
        // and 8 to 10, so an id's position in the list is not the same as its value.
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

        // The constructor hands the communication link and its parameters to the AEDevice base
        // constructor and does nothing else. C# runs field initializers before the base
        // constructor, so every default and table above is already in place when the base code
        // runs.
        public Device_7434672_A00(AECommLibrary.AEBusComm _comm, VFP.Communication.CommunicationParams _commParams)
            : base(_comm, _commParams)
        {

        }
    }
}
