/*
 * Holds a device's power limits and pulsing and regulation modes, and raises an event when any of
 * them changes. Each setter stores a new value and raises its event only when the value actually
 * differs, so repeated updates with the same reading stay silent. MaxPower also refuses zero, and
 * both regulation-mode properties share one event. When the connection is closing, the disconnect
 * handler checks whether RF output is on and lets the user turn it off, carry on, or cancel before
 * the base disconnect logic runs.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
	internal partial class Device_7434693_A00 : AEDevice,
		IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint,
		IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
		IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
		IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
		ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
		IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
		IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
		IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing,
		IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp,
		IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
		IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
		IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters,
		IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
		IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
		ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput,
		IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
		IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig,
		IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime,
		IReflectionCoefficient,
		ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers,
		IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData,
		IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing,
		IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
		IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor,
		IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel,
		IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature,
		IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus,
		IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun,
		IEasyButtonConfigFile, IEasyButton
	{
		#region Properties.

		// Backing field for ReflectedPowerLimit; assigning it directly skips the change event, so
		// updates should go through the property setter.
		private ushort reflectedPowerLimit;
		/// <summary>
		/// Reflected Power Limit
		/// </summary>
		public ushort ReflectedPowerLimit
		{
			get
			{
				return reflectedPowerLimit;
			}
			// The setter is protected, so outside callers can only read the limit; this class and
			// its subclasses push new values in.
			protected set
			{
				// The inequality check means assigning the current value raises no event, so
				// handlers run only on a real change.
				if (reflectedPowerLimit != value)
				{
					reflectedPowerLimit = value;
					OnReflectedPowerLimitChanged();
				}
			}
		}

		// Backing field for MaxExternalLimit; like the other fields here, writing it directly
		// bypasses MaxExternalLimitChanged.
		private ushort maxExternalLimit;
		/// <summary>
		/// Max External Limit
		/// </summary>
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


		// Virtual, so a subclass may replace this getter and setter along with the zero filter
		// below.
		public virtual ushort MaxPower
		{
			get
			{
				return maxPower;
			}
			protected set
			{
				// Stores the value only when it differs and is non-zero. With a stored 500,
				// assigning 0 keeps 500 and raises nothing, while assigning 600 stores 600 and
				// raises MaxPowerLimitChanged.
				if (maxPower != value)
				{
					// A zero is dropped silently, so once set, MaxPower can never be reset to zero
					// through this setter.
					if (value != 0)
					{
						maxPower = value;
						OnMaxPowerLimitChanged();
					}
				}
			}
		}

		// Backing field for PulseArcMode, compared against incoming values so PulseArcModeChanged
		// fires only on a change.
		private ushort pulseArcMode;
		/// <summary>
		/// Pulse Arc Mode
		/// </summary>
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

		// Backing field for PulseMasterSlaveMode; same store-on-change pattern as the other mode
		// properties.
		private ushort pulseMasterSlaveMode;
		/// <summary>
		/// Pulse master/slave mode
		/// </summary>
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

		// Backing field for PulseMemoryMode; same store-on-change pattern as the other mode
		// properties.
		private ushort pulseMemoryMode;
		/// <summary>
		/// Pulse memory mode
		/// </summary>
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

		// Backing field for RegulationMode, held as a byte, unlike the ushort pulse fields above.
		private byte regulationMode;
		/// <summary>
		/// Regulation mode
		/// </summary>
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

		// Backing field for the state 0 regulation mode, tracked apart from regulationMode.
		private byte state0RegulationMode;
		/// <summary>
		/// Regulation mode for state 0
		/// </summary>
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
					// Raises the same RegulationModeChanged event as RegulationMode, so a handler
					// cannot tell from the event which of the two changed and should read both
					// properties.
					OnRegulationModeChanged();
				}
			}
		}
		#endregion

		#region Events.

		// Every event in this region sends EventArgs.Empty, so handlers must read the matching
		// property to get the new value.
		public event EventHandler MaxPowerLimitChanged;

		public event EventHandler ReflectedPowerLimitChanged;

		public event EventHandler MaxExternalLimitChanged;

		public event EventHandler PulseArcModeChanged;

		public event EventHandler PulseMasterSlaveModeChanged;

		public event EventHandler PulseMemoryModeChanged;

		// Raised by both RegulationMode and State0RegulationMode.
		public event EventHandler RegulationModeChanged;
		#endregion

		#region Support methods.

		protected virtual void OnMaxPowerLimitChanged()
		{
			// The null-conditional call does nothing when there are no subscribers. Because the
			// method is virtual, an override that skips this call stops the event from being
			// raised.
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
		#endregion

		#region Communication support.

		/// <summary>
		/// Handles Disconnecting event for this device control layer
		/// </summary>
		protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Filled by the ref call; false until the query answers.
			bool outputIsOn = false;
			// The short-circuit && reads outputIsOn only when GetOutputIsOn returns 0. Any other
			// return value skips the prompt, and the disconnect goes ahead as though RF were off.
			if ((GetOutputIsOn(ref outputIsOn) == 0) && outputIsOn)
			{
				// Ask the user if power should be turned off before disconnecting.
				DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
					MessageButtons.YesNoCancel, MessageBoxIcon.None);
				// Yes turns RF off and then falls through to the base handler. No also falls
				// through, leaving RF on.
				if (result == DialogResult.Yes)
				{
					// Off is called before base.Comm_Disconnecting, so the off command goes out
					// while the connection is still open.
					Off();
				}
				else if (result == DialogResult.Cancel)
				{
					// Don't close.
					e.Cancel = true;
					// Returning here skips base.Comm_Disconnecting, so none of the base disconnect
					// handling runs once the caller has been told to cancel.
					return;
				}
			}

			// Reached when RF is off, when the query returns non-zero, or when the user answers
			// Yes or No; Cancel is the only path that avoids it.
			base.Comm_Disconnecting(sender, e);
		}
		#endregion
	}
}
