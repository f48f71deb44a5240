/*
 * Stores the operator's power limits, pulse modes and per-state regulation modes for this device,
 * and raises a matching change event when a stored value changes. Except for PulseStateCount, the
 * setters are protected, so only the device's own code writes these values. Listeners respond to
 * an event by reading the new value back through the getter. Only PulseStateCount moves its event
 * onto the UI thread; every other event is raised on the caller's thread. Before a disconnect, the
 * user is offered the chance to turn RF output off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
	partial class Device_7436040_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeParametersMLP, IFrequencyEdgeRampingMLP, IRAIEParameters, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
	{
		/// <summary>
		/// Gets the maximum power set by the operator
		/// </summary>
		public virtual ushort MaxPower	// maximum power setting
		{
			get { return maxPower; }
			// A write of zero is ignored, so no stored value changes and no event fires. Example:
			// with 500 stored, setting 0 keeps 500 silently. Setting 600 stores it and raises
			// MaxPowerLimitChanged.
			protected set { if ((maxPower != value) && (value != 0)) { maxPower = value; OnMaxPowerLimitChanged(); } }
		}
		// These backing fields are meant to change only through their setters. Writing a field
		// directly would skip its change event, and listeners would show a stale value.
		ushort reflectedPowerLimit;
		/// <summary>
		/// Gets the reflected power limit set by the operator
		/// </summary>
		public ushort ReflectedPowerLimit
		{
			get { return reflectedPowerLimit; }
			// Unlike MaxPower, this setter accepts zero as a real limit.
			protected set { if (reflectedPowerLimit != value) { reflectedPowerLimit = value; OnReflectedPowerLimitChanged(); } }
		}
		ushort maxExternalLimit;
		/// <summary>
		/// Gets the maximum external power limit set by the operator
		/// </summary>
		public ushort MaxExternalLimit
		{
			get { return maxExternalLimit; }
			protected set { if (maxExternalLimit != value) { maxExternalLimit = value; OnMaxExternalLimitChanged(); } }
		}
		ushort pulseArcMode;
		/// <summary>
		/// Gets the pulse arc mode setting
		/// </summary>
		public virtual ushort PulseArcMode
		{
			get { return pulseArcMode; }
			// Each pulse-mode setter compares before storing. Writing the same value again does
			// nothing.
			protected set { if (pulseArcMode != value) { pulseArcMode = value; OnPulseArcModeChanged(); } }
		}
		ushort pulseMasterSlaveMode;
		/// <summary>
		/// Gets the pulse master slave mode setting
		/// </summary>
		public virtual ushort PulseMasterSlaveMode
		{
			get { return pulseMasterSlaveMode; }
			protected set { if (pulseMasterSlaveMode != value) { pulseMasterSlaveMode = value; OnPulseMasterSlaveModeChanged(); } }
		}
		ushort pulseMemoryMode;
		/// <summary>
		/// Gets the pulse memory mode setting
		/// </summary>
		public virtual ushort PulseMemoryMode
		{
			get { return pulseMemoryMode; }
			protected set { if (pulseMemoryMode != value) { pulseMemoryMode = value; OnPulseMemoryModeChanged(); } }
		}
		// Regulation, device state
		public event EventHandler MaxPowerLimitChanged;
		public event EventHandler ReflectedPowerLimitChanged;
		public event EventHandler MaxExternalLimitChanged;
		public event EventHandler PulseArcModeChanged;
		public event EventHandler PulseMasterSlaveModeChanged;
		public event EventHandler PulseMemoryModeChanged;
		// RegulationModeChanged is raised by SetCurrentRegulationMode, and PulseStateCountChanged
		// by the PulseStateCount setter. Neither event has a property of its own name.
		public event EventHandler RegulationModeChanged;
		public event EventHandler PulseStateCountChanged;
		// The null-conditional invoke turns each raise into a no-op when no handler is attached.
		// Because these methods are virtual, a subclass can add work before or after the event.
		protected virtual void OnMaxPowerLimitChanged() => MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnReflectedPowerLimitChanged() => ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnMaxExternalLimitChanged() => MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnPulseArcModeChanged() => PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnPulseMasterSlaveModeChanged() => PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnPulseMemoryModeChanged() => PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnRegulationModeChanged() => RegulationModeChanged?.Invoke(this, EventArgs.Empty);
		protected virtual void OnPulseStateCountChanged() => PulseStateCountChanged?.Invoke(this, EventArgs.Empty);
		// This is the only public setter in this group, which is why it may be called from threads
		// other than the UI thread.
		public ushort PulseStateCount
		{
			get { return pulseStateCount; }
			set
			{
				// The field is updated before any event is queued. A handler that runs later
				// therefore reads the new count, or a newer one if the value changed again in
				// between.
				if (pulseStateCount != value)
				{
					pulseStateCount = value;
					// Off the UI thread, BeginInvoke queues the raise on AppStatus.UI and returns
					// at once. Handlers then run after this setter has finished, not during it. On
					// the UI thread, the event is raised directly.
					if (AppStatus.UI.InvokeRequired) { AppStatus.UI.BeginInvoke(new MethodInvoker(() => { OnPulseStateCountChanged(); }), null); }
					else { OnPulseStateCountChanged(); }
				}
			}
		}
		// Gives the regulation mode of pulse state 0 only. Other states are read through
		// GetCurrentRegulationMode.
		public byte RegulationMode { get { return regulationModes[0]; } }
		// The state is used as an index with no range check here, so a state outside
		// regulationModes throws.
		public virtual byte GetCurrentRegulationMode(int state) { return regulationModes[state]; }
		// One shared event covers every state, and its EventArgs do not say which state changed.
		// Listeners must re-read the states they care about.
		protected virtual void SetCurrentRegulationMode(int state, byte mode) { if (regulationModes[state] != mode) { regulationModes[state] = mode; OnRegulationModeChanged(); } }
		protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
		{
			// The prompt appears only when GetOutputIsOn returns 0 and reports the output on. A
			// nonzero return skips the prompt and lets the disconnect go ahead.
			bool outputIsOn = false; if ((GetOutputIsOn(ref outputIsOn) == 0) && outputIsOn)
			{
				// Yes turns RF off and then disconnects. No disconnects with RF left on. Cancel
				// stops the disconnect.
				DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
				if (result == DialogResult.Yes) Off();
				else if (result == DialogResult.Cancel) { e.Cancel = true; return; }
			}
			// Reached after Yes, after No, and when no prompt was shown. The Cancel path returns
			// before this call, so the base disconnect handling never runs in that case.
			base.Comm_Disconnecting(sender, e);
		}
	}
}
