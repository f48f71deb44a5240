/*
 * Holds the device's multi-level-pulsing control state: the maximum power, the reflected and
 * external power limits, three pulse mode words, a regulation mode per pulse state and the pulse
 * state count. Each value sits in a private field behind a property whose setter writes only when
 * the value differs and then raises a matching changed event, so subscribers hear about real
 * changes and not repeated equal writes. The setters are protected, except the public setter for
 * the state count. The state count routes its event onto the UI thread when it is set from another
 * thread. The disconnect handler offers to turn RF off, or to cancel, before the base disconnect
 * logic runs.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.Design;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;

namespace VFP.Devices
{
    partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {
        #region MLP Main Control Group

        // The setter ignores zero as well as an unchanged value, so a stored limit is never
        // cleared by a zero write; for example, writing 3000 and then 0 leaves MaxPower at 3000,
        // and only the first write raises MaxPowerLimitChanged.
        public virtual ushort MaxPower
        { 
            get { return this.maxPower; }
            protected set
            {
                if (this.maxPower != value && value != 0)
                {
                    this.maxPower = value;
                    // The field is updated before the event is raised, so handlers that read
                    // MaxPower see the new value.
                    this.OnMaxPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Max Reflected Power limit
        /// </summary>
        public ushort ReflectedPowerLimit
        {
            get { return this.reflectedPowerLimit; }
            protected set
            {
                // Unlike MaxPower, zero is accepted here, so a write of 0 after a non-zero limit
                // stores it and raises the event.
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }
        // Starts at 0, so a first write of 0 raises no event while any non-zero first write does.
        private ushort reflectedPowerLimit = 0;

        /// <summary>
        /// Max external power limit
        /// </summary>
        public ushort MaxExternalLimit
        {
            get { return this.maxExternalLimit; }
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }
        // Starts at 0 with the same rule: only a write that differs from the current value, zero
        // included, raises MaxExternalLimitChanged.
        private ushort maxExternalLimit = 0;

        // The three pulse mode properties share one pattern: each field starts at 0, any differing
        // value is stored, and then its own changed event fires.
        public virtual ushort PulseArcMode
        {
            get { return this.pulseArcMode; }
            protected set
            {
                if (this.pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    this.OnPulseArcModeChanged();
                }
            }
        }
        private ushort pulseArcMode = 0;

        public virtual ushort PulseMasterSlaveMode
        {
            get { return this.pulseMasterSlaveMode; }
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }
        private ushort pulseMasterSlaveMode = 0;

        public virtual ushort PulseMemoryMode
        {
            get { return this.pulseMemoryMode; }
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }
        private ushort pulseMemoryMode = 0;

        // Reports only entry 0 of regulationModes, the first pulse state; the other states are
        // read through GetCurrentRegulationMode.
        public byte RegulationMode
        {
            get { return this.regulationModes[0]; }
        }

        // The state is used directly as an array index with no range check, so a value outside the
        // array throws IndexOutOfRangeException.
        public virtual byte GetCurrentRegulationMode(int state)
        {
            return this.regulationModes[state];
        }

        // All states share one RegulationModeChanged event that does not say which state changed,
        // so handlers must reread every state they depend on; writing an unchanged mode raises
        // nothing.
        protected virtual void SetCurrentRegulationMode(int state, byte mode)
        {
            if (this.regulationModes[state] != mode)
            {
                this.regulationModes[state] = mode;
                this.OnRegulationModeChanged();
            }
        }

        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;

        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;
        // Each On... raiser checks for subscribers and does nothing when there are none; the
        // raisers are virtual so a derived device can add work before or after notifying.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (this.MaxPowerLimitChanged != null)
                this.MaxPowerLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (this.ReflectedPowerLimitChanged != null)
                this.ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            if (this.MaxExternalLimitChanged != null)
                this.MaxExternalLimitChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseArcModeChanged()
        {
            if (this.PulseArcModeChanged != null)
                this.PulseArcModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (this.PulseMasterSlaveModeChanged != null)
                this.PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            if (this.PulseMemoryModeChanged != null)
                this.PulseMemoryModeChanged(this, EventArgs.Empty);
        }

        protected virtual void OnRegulationModeChanged()
        {
            if (this.RegulationModeChanged != null)
                this.RegulationModeChanged(this, EventArgs.Empty);
        }
        #endregion

        #region IStateCount

        // Raised from the PulseStateCount setter, on the UI thread through AppStatus.UI.
        public event EventHandler PulseStateCountChanged;
        protected virtual void OnPulseStateCountChanged()
        {
            if (this.PulseStateCountChanged != null)
                this.PulseStateCountChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pulsed State Count state
        /// </summary>
        public ushort PulseStateCount
        {
            get { return this.pulseStateCount; }
            // Public setter, unlike the protected setters of the other values in this group.
            set
            {
                if (this.pulseStateCount != value)
                {
                    this.pulseStateCount = value;
                    // When the setter runs off the UI thread, the event is queued with BeginInvoke
                    // and runs later on that thread; the field is already updated, so a handler
                    // may see a newer count than the one that queued it.
                    if (AppStatus.UI.InvokeRequired)
                    {
                        AppStatus.UI.BeginInvoke((MethodInvoker)delegate()
                        {
                            OnPulseStateCountChanged();
                        }, null);
                    }
                    else
                    {
                        // On the UI thread the event is raised at once, before the setter returns.
                        OnPulseStateCountChanged();
                    }
                }
            }
        }

        #endregion

        // Before the connection closes, asks the user what to do if RF output is on.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool outputIsOn = false;

            // No prompt is shown if the output query returns anything but NoError or reports the
            // output off, and disconnection goes straight on.
            if (this.GetOutputIsOn(ref outputIsOn) == ApplicationErrors.NoError && outputIsOn)
            {
                // Yes turns RF off and then continues, No continues with RF left on, and Cancel
                // stops the disconnect.
                DialogResult rtn = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel);

                if (rtn == DialogResult.Yes)
                {
                    this.Off();
                }
                else if (rtn == DialogResult.Cancel)
                {
                    // Returning before the base call both marks the disconnect as cancelled and
                    // keeps the base handler from running.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached on Yes, on No and when no prompt was needed.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
