/*
 * Holds this device's power limits, pulse modes, pulse state count and per-state regulation modes,
 * and raises a change event whenever one of them takes a new value. Each setter compares the new
 * value with the stored one and only then stores it and calls the matching On...Changed method,
 * which fires the public event. The pulse state count event is marshalled onto the UI thread.
 * Disconnecting asks the user first when RF output reads as on, and can turn it off or cancel the
 * disconnect.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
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
	partial class Device_7436027_A00 : AEDevice, IMLPMainControlGroup,
		IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP,
		IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo,
		IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,

		IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP,
		IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE,

		IPulsingParametersMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP,

		IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal,

		ISetPointRampingMultiLevelPulsing,

		IArcStatus,

		ISerialPort,
		INetwork,

		IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
		ICexControl,
		IRealTimeClock,
		IReflectedPowerTimer,
		IWatchdog,
		IIMDControl,
		IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit,
		IPerformanceMonitorStatistics,

		IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
		IACLine3Phase,
		IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
		IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
		IMeasurementData, IMeasurementCorrectionFactors,
		IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IRegisterEditor32BitMLP, IZynqRegisterSection,
		IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
		IEEPROMDigitalSignature, IEEPROM,
		IMLPLogging,
		ILogging,
		ISmithChartMLP,
		IStatisticsDisplay, IMonitorMLP, IMonitor,
		IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
		ISweepLogWithPSync, ISweepLog,
		IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers,
		IResetStatistics,
		IConfigFile
	{
		ushort reflectedPowerLimit;
		public ushort ReflectedPowerLimit
		{
			get { return reflectedPowerLimit; }
			// Only this class or a derived one can set the value, and writing the value already
			// held changes nothing and raises no event, so repeated identical readings stay
			// silent.
			protected set
			{
				if (reflectedPowerLimit != value)
				{
					reflectedPowerLimit = value;
					OnReflectedPowerLimitChanged();
				}
			}
		}

		ushort maxExternalLimit;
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

		ushort pulseArcMode;
		// Virtual, so a derived device can replace how the arc mode is stored or reported while
		// keeping the same change event.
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

		ushort pulseMasterSlaveMode;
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

		ushort pulseMemoryMode;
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

		public virtual ushort MaxPower
		{
			get { return maxPower; }
			protected set
			{
				// Zero is treated as no value: if the stored maximum is 1500 and 0 is written,
				// 1500 is kept and MaxPowerLimitChanged is not raised.
				if (maxPower != value && value != 0)
				{
					maxPower = value;
					OnMaxPowerLimitChanged();
				}
			}
		}

		public ushort PulseStateCount
		{
			get { return pulseStateCount; }
			// Unlike the other properties this setter is public, and its event may run on a
			// different thread from the caller.
			set
			{
				if (pulseStateCount != value)
				{
					// The field is assigned before the event is raised or queued, so handlers read
					// the new count.
					pulseStateCount = value;
					// When called off the UI thread the event is queued with BeginInvoke, so the
					// setter returns before handlers run and they then run on the UI thread.
					if (Lib.AppStatus.UI.InvokeRequired)
						Lib.AppStatus.UI.BeginInvoke(new MethodInvoker(() => OnPulseStateCountChanged()), null);
					else
						OnPulseStateCountChanged();
				}
			}
		}

		public byte RegulationMode
		{
			// Reports the mode of pulse state 0 only; use GetCurrentRegulationMode for the other
			// states.
			get { return regulationModes[0]; }
		}

		public virtual byte GetCurrentRegulationMode(int state)
		{
			return regulationModes[state];
		}

		// The state index is used as given with no range check.
		protected virtual void SetCurrentRegulationMode(int state, byte mode)
		{
			var oldMode = regulationModes[state];
			if (oldMode != mode)
			{
				regulationModes[state] = mode;
				// The event carries no state index, so a listener must read back each state's mode
				// to find which one changed.
				OnRegulationModeChanged();
			}
		}

		protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool isOn = false;
			// The prompt is shown only when the output state is read successfully (return value
			// 0); any other result skips straight to the base disconnect handling.
			if (GetOutputIsOn(ref isOn) == 0)
			{
				if (isOn)
				{
					var result = Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
						Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
					// Yes turns RF off and then disconnects, and No disconnects with RF left on.
					if (result == DialogResult.Yes)
						Off();
					else if (result == DialogResult.Cancel)
					{
						// Cancel stops the disconnect and returns before the base handler runs.
						e.Cancel = true;
						return;
					}
				}
			}
			base.Comm_Disconnecting(sender, e);
		}

		public event EventHandler MaxPowerLimitChanged;
		public event EventHandler ReflectedPowerLimitChanged, MaxExternalLimitChanged;
		public event EventHandler PulseArcModeChanged, PulseMasterSlaveModeChanged, PulseMemoryModeChanged,
			RegulationModeChanged, PulseStateCountChanged;
		#region Events
		// Each On...Changed method raises its event with null-conditional invoke, so nothing
		// happens when no handler is attached, and derived devices can override it to react before
		// or instead of raising.
		protected virtual void OnMaxPowerLimitChanged()
		{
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
		protected virtual void OnRegulationModeChanged()
		{
			RegulationModeChanged?.Invoke(this, EventArgs.Empty);
		}
		protected virtual void OnPulseStateCountChanged()
		{
			PulseStateCountChanged?.Invoke(this, EventArgs.Empty);
		}
		#endregion
	}
}
