/*
 * Builds the user interface for the Device_7434744_A00 device: the main window layout, the status
 * indicator boxes on its left side, and the lists of standard and advanced tool forms and commands
 * offered to the host application. Most indicators are delegates that test one bit of the
 * ProcessStatus or ControlLoopStatus snapshot byte arrays each time they are evaluated, so the
 * controls hold lambdas and read current snapshot data on demand. Which controls, indicators and
 * tabs appear depends on Features flags, on AppStatus.VFP_MODE being VFPMode.AE and, for the Dual
 * Pulsing configuration tab, on one PIN character. GetMainForm calls GetIndicatorBoxes to fill its
 * left side, and GetConfigurationForm calls one factory method per tab, such as
 * GetSerialPortTabControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VFP;
using VFP.Forms;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Common;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Match;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
	// ReSharper disable once InconsistentNaming
	internal partial class Device_7434744_A00 : AEDevice,
		IPowerOnOff, // Main
		IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		IControlMode,
		ISetpoint,
		ISetpointDualLevelPulsing,
		IExternalReadbackBias,
		IUnitInfo, // Main - Info
		IGeneratorReadings,
		IFenneRo,
		IProcessStatus,
		IFaultsWarnings,
		IOutputVoltageCurrentDualPulsingControl,
		IPhaseReadoutSingleDualPulsing,
		IPowerReadoutDev2, // Medium Frequency
		IFrequencyReadoutDev2,
		IOutputVoltageCurrentDev2,
		IPhaseReadoutSingleDev2,
		IMediumFrequencyInput , // Configuration
		ISerialPort,
		IPowerLimits,
		IPowerLimitsCorrectionCoeff,
		INetwork,
		IWatchdog,
		IPowerLimitsCorrectionCoeffUserMemoryMode,
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryConfigurationMode,
		IRampingMemoryMode,
		IRealTimeClock,
		IRecipe,
		IEditRecipeDualPulsing,
		IEditRecipe,
		IPINReadOnly,
		IExtendedPINReadOnly,
		IArcConfiguration,
		IArcStatus,
		ICexControl,
		IIMDControl,
		IPulsingMode,
		IPulsingParametersSimultaneousSend,
		IPulsingParameters,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulsingRamp,
		IPulseMeasurementDelays,
		IPulsingCapabilities,
		IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus,
		IPowerEdgeRampingDualPulsing,
		IFrequencyEdgeRampingDualPulsing,
		IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning,
		IFastIgnition,
		IModelBasedMultiLevelPulsing,
		IModelBasedMultiLevelPulsingAE,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		IFrequencyTuningModeVarToFixedSolo,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing,
		ISweepParametersFreqStepDirectionMultiLevelPulsing,
		IFrequencySkip,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		IConfigurableIgnitionMultiLevelPulsing,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IUserCardConfiguration,
		IDualPulsingParamConsolidated,
		ISetpointChangeMaskTime,
		IUnlockedFaultLatchState,
		IMatchControlMode,
		IMatchFactoryRestoreControl,
		IMatchPinDiode,
		IMatchProcessStatus,
		IMatchTuningParameters,
		IIgnitionPresetPinDiode,
		IDeviceConfig,
		ISyncTech,
		ISmithChart, 
		ILogging,
		IMonitor,
		IStatisticsDisplay, 
		IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQDebug,
		IFastDAQ, // Advanced
		IPINEdit, // Technical
		IExtendedPINEdit,
		ITemporaryPINEdit,
		IExtendedTemporaryPINEdit,
		ILoopOperation,
		IDACSlider,
		IMotherboardOnboardADC,
		IMainBoostADC,
		IBuckADC,
		IRFControlADC,
		IMeasurementDataADC,
		IMeasurementCorrectionFactorsDynamicPIN,
		IInstantaneousCoefficients,
		IUserCardBase,
		IInputLatchData,
		IOutputLatchData,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IColdplateWaterThermistor,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IMaskedFaultsNVSetState,
		IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4,
		IFanSpeed4SingleCommand,
		IFanAirFlow,
		ILEDPanel,
		IACLine3Phase,
		IDCVoltageCurrent,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IEEPROMDigitalSignature,
		IEEPROM, // Advanced
		ISweepLog,
		IResetStatistics,
		IDataLogging,
		IInternalLogging,
		ILoggingEvent,
		ICommunicationLogging,
		IConfigFile,
		IEasyButtonConfigFile,
		IEasyButton, // old AutoRun
		IAutoRunDualPulsing,
		IAutoRun // new AutoRun
	{
		// Builds a new StandardLayoutMainVFPForm on each call and fills it in three regions: the
		// power panel and indicator boxes on the left, pulsing readouts and mode and setpoint
		// controls in the center, and one tab control on the right. Every control is constructed
		// with this device as its data source.
		public override MainVFPForm GetMainForm()
		{
			// Interface Variables & Main Form
			StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

			// LEFT SIDE
			PowerOnOffUserControl powerPanel = new PowerOnOffUserControl(this);
			mainForm.SetPowerPanelControl(powerPanel);
			
			// Indicator boxes are added in the order GetIndicatorBoxes returns them: RF Status,
			// Operation Status, Enabled Features, then the Dual Pulsing and Limits boxes when
			// their conditions hold.
			foreach (UserControl control in GetIndicatorBoxes())
			{
				mainForm.AddLeftPanelControl(control);
			}

			// CENTER - TOP
			// Frequency Single Dual Pulsing Control
			FrequencyReadoutSingleDualPulsingControl freqControl = new FrequencyReadoutSingleDualPulsingControl(this);
			// The four center readouts are added full width before the mode controls, and none of
			// them sets State, unlike the setpoint control further down.
			mainForm.AddCenterPanelControl(freqControl, WidthAdjust.FullWidth);

			// Phase Single Dual Pulsing Control
			PhaseReadoutSingleDualPulsingControl phaseControl = new PhaseReadoutSingleDualPulsingControl(this);
			mainForm.AddCenterPanelControl(phaseControl, WidthAdjust.FullWidth);

			// Power Single Dual Pulsing Control
			PowerReadoutSingleDualPulsingControl powerControl = new PowerReadoutSingleDualPulsingControl(this);
			mainForm.AddCenterPanelControl(powerControl, WidthAdjust.FullWidth);

			// Output Voltage Current Readout Single Dual Pulsing Control
			OutputVoltageCurrentDualPulsingControl outVICurrentControl = new OutputVoltageCurrentDualPulsingControl(this);
			mainForm.AddCenterPanelControl(outVICurrentControl, WidthAdjust.FullWidth);

			// CENTER - BOTTOM
			// Control Mode
			ControlModeUserControl controlControl = new ControlModeUserControl(this);
			// Control Mode and Regulation Mode are the only half-width controls in the center
			// column and are added back to back.
			mainForm.AddCenterPanelControl(controlControl, WidthAdjust.HalfWidth);

			// Regulation Mode
			RegulationModeUserControl regControl = new RegulationModeUserControl(this);
			mainForm.AddCenterPanelControl(regControl, WidthAdjust.HalfWidth);

			// Dual Pulsing Setpoint Control
			SetpointDualLevelPulsingControl setpointControl = new SetpointDualLevelPulsingControl(this);
			// The center setpoint control is given State 1. Its State 0 counterpart is built only
			// inside the Features.DualPulsing branch below and appears on its own tab.
			setpointControl.State = 1;
			mainForm.AddCenterPanelControl(setpointControl, WidthAdjust.FullWidth);

			// RIGHT SIDE
			// Info
			DeviceInfoBaseControl infoControl = new DeviceInfoBaseControl();
			UnitInfoControl unitInfoControl = new UnitInfoControl(this);
			// Unit info is added first, so it is the first inner tab; the remaining tabs follow in
			// the order of the AddTab calls.
			infoControl.AddTab("Info", unitInfoControl, false);

			// The statistics tab exists only in ALTEVEL mode, so the info tabs are Info,
			// Statistics, Status, Faults in ALTEVEL mode and Info, Status, Faults otherwise.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				FenneRoControl aeStatControl = new FenneRoControl(this);
				infoControl.AddTab("Statistics", aeStatControl, false);
			}

			ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
			infoControl.AddTab("Status", processStatusControl, false);

			FaultsWarningsControl faultsControl = new FaultsWarningsControl(this);
			infoControl.AddTab("Faults", faultsControl, false);

			// State info / medium freq info
			MainFormSubTabControl infoDisplay = new MainFormSubTabControl();
			// The outer tab control holds "Unit Info", then "State 0" when dual pulsing is
			// enabled, then "Medium Frequency", and its tabs are aligned to the right.
			infoDisplay.Alignment = TabAlignment.Right;
			infoDisplay.AddTab("Unit Info", infoControl, false);

			if (Features.DualPulsing)
			{
				// The State 0 tab repeats the center readouts and the setpoint control with State
				// set to 0 on each. This gives the same kinds of readouts for state 0, while the
				// center setpoint uses state 1.
				MainFormFlowLayout flowControlState0 = new MainFormFlowLayout();
				flowControlState0.FlowDirection = FlowDirection.RightToLeft;

				FrequencyReadoutSingleDualPulsingControl freqControl0 = new FrequencyReadoutSingleDualPulsingControl(this);
				freqControl0.State = 0;
				flowControlState0.AddControl(freqControl0, WidthAdjust.FullWidth);

				PhaseReadoutSingleDualPulsingControl phaseControl0 = new PhaseReadoutSingleDualPulsingControl(this);
				phaseControl0.State = 0;
				flowControlState0.AddControl(phaseControl0, WidthAdjust.FullWidth);

				PowerReadoutSingleDualPulsingControl powerControl0 = new PowerReadoutSingleDualPulsingControl(this);
				powerControl0.State = 0;
				flowControlState0.AddControl(powerControl0, WidthAdjust.FullWidth);

				OutputVoltageCurrentDualPulsingControl outputVICurrentControl0 = new
					OutputVoltageCurrentDualPulsingControl(this);
				outputVICurrentControl0.State = 0;
				flowControlState0.AddControl(outputVICurrentControl0, WidthAdjust.FullWidth);

				// In this group, RegulationModeDualPulsingControl takes the half-width slot where
				// the center column uses RegulationModeUserControl, and the group has no Control
				// Mode counterpart.
				RegulationModeDualPulsingControl controlModeState0 = new RegulationModeDualPulsingControl(this);
				controlModeState0.State = 0;
				flowControlState0.AddControl(controlModeState0, WidthAdjust.HalfWidth);

				SetpointDualLevelPulsingControl setpointControlState0 = new SetpointDualLevelPulsingControl(this);
				setpointControlState0.State = 0;
				flowControlState0.AddControl(setpointControlState0, WidthAdjust.FullWidth);

				infoDisplay.AddTab("State 0", flowControlState0, false);
			}

			// The Medium Frequency tab is built unconditionally from the Dev2 readout controls
			// plus the medium frequency input, in a right-to-left flow like the State 0 tab.
			MainFormFlowLayout flowControl = new MainFormFlowLayout();
			flowControl.FlowDirection = FlowDirection.RightToLeft;

			MediumFrequencyReadoutControl medFreqControl =
				new MediumFrequencyReadoutControl(this);
			flowControl.AddControl(medFreqControl, WidthAdjust.FullWidth);

			PhaseReadoutDev2Control phaseReadoutDev2Control = new PhaseReadoutDev2Control(this);
			flowControl.AddControl(phaseReadoutDev2Control, WidthAdjust.FullWidth);

			PowerReadoutDev2Control powerReadoutDev2Control = new PowerReadoutDev2Control(this);
			flowControl.AddControl(powerReadoutDev2Control, WidthAdjust.FullWidth);

			OutputVoltageCurrentDev2Control outputVoltageCurrentControl =
				new OutputVoltageCurrentDev2Control(this);
			flowControl.AddControl(outputVoltageCurrentControl, WidthAdjust.FullWidth);

			MediumFrequencyInputControl MFinputControl = new
				MediumFrequencyInputControl(this);
			flowControl.AddControl(MFinputControl, WidthAdjust.FullWidth);

			infoDisplay.AddTab("Medium Frequency", flowControl, false);

			// The whole right-hand tab control is placed in the right panel as a single full-width
			// control.
			mainForm.AddRightPanelControl(infoDisplay, WidthAdjust.FullWidth);

			return mainForm;
		}

		/// <summary>
		/// Overridden to include any statuses that are not included in the Process Status snapshot
		/// </summary>
		protected override List<UserControl> GetIndicatorBoxes()
		{
			// Builds the indicator boxes in a fixed order. Each indicator holds a delegate rather
			// than a value, so its bit is read from the latest snapshot whenever the box evaluates
			// it. Bits are given as (byte index, bit index) into the status byte array; for
			// example, (0, 5) for RF Status is bit 5 of byte 0.
			List<UserControl> controls = new List<UserControl>();

			// Process Status - RF Status

			IndicatorBoxBaseControl rfStatusControl = new IndicatorBoxBaseControl("RF Status");
			rfStatusControl.AddIndicator("RF Status", LEDColor.Green,
				() => GetProcessStatusBitValue(0, 5), false, 200);
			rfStatusControl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(
				1, 7), false, 200);

			controls.Add(rfStatusControl);

			// Operation Status

			IndicatorBoxBaseControl operationStatusControl = new IndicatorBoxBaseControl("Operation Status");
			// Faults and Warnings (byte 3, bits 5 and 6) pass true as the fourth argument, where
			// every other single indicator here passes false.
			operationStatusControl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(
				3, 5), true, 200);
			operationStatusControl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(
				3, 6), true, 200);

			// CEX Locked (byte 3 bit 7) here and CEX Enabled (byte 3 bit 4) below are both gated
			// on Features.CEX, so they appear together or not at all.
			if (Features.CEX)
			{
				// CEX Locked Indicator
				operationStatusControl.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(
					3, 7), false, 200);
			}

			// Out Of Setpoint (0,7), Tuning and Tuned (0,0) are added here only without dual
			// pulsing. With dual pulsing, the same bits move into the Dual Pulsing box further
			// down, paired with byte 2 counterparts, so each bit is shown in exactly one box.
			if (!Features.DualPulsing)
			{
				// Out of Setpoint Indicator
				operationStatusControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(
					0, 7), false, 200);

				// The Tuning indicator uses GetTuningIndicatorOn, which combines three bits
				// instead of reading one.
				if (Features.Tuning)
				{
					// In Tuning Indicator
					operationStatusControl.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
					// Tuned Indicator
					operationStatusControl.AddIndicator("Tuned", LEDColor.Green,
						() => GetProcessStatusBitValue(
							0,
							0), false, 200);
				}

			}

			// Protection Limit Indicator
			operationStatusControl.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(
				2, 5), false, 200);

			// Protection Limit (byte 2 bit 5) is always added after the feature-dependent
			// indicators, so it is the last entry in the Operation Status box.
			controls.Add(operationStatusControl);

			// Enabled Features 
			IndicatorBoxBaseControl featuresStatusControl = new IndicatorBoxBaseControl("Enabled Features");

			if (Features.Pulsing)
			{
				// Pulsing Enabled Indicator
				featuresStatusControl.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(
					1, 5), false, 200);
			}

			if (Features.CEX)
			{
				// CEX Enabled Indicator
				featuresStatusControl.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(
					3, 4), false, 200);
			}

			// Tuning Enabled reads byte 1 bit 4, the same bit GetTuningIndicatorOn tests. Under
			// dual pulsing, it is shown in the Dual Pulsing box instead.
			if (!Features.DualPulsing && Features.Tuning)
			{
				// Tuning Enabled Indicator
				featuresStatusControl.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(
					1, 4), false, 200);
			}

			if (Features.ArcManagement)
			{
				// Arc Enabled Indicator
				featuresStatusControl.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(
					1, 6), false, 200);
			}
			// HALO Enabled Indicator
			featuresStatusControl.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
			// HALO comes from GetHALOEnabledIndicatorOn rather than the snapshot, and Recipe
			// Enabled (byte 0 bit 3) is added unconditionally. The Enabled Features box therefore
			// has at least these two entries even when every feature flag is off.
			featuresStatusControl.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(
				0, 3), false, 200);

			controls.Add(featuresStatusControl);

			// Each dual indicator takes two delegates. The first reads the same byte 0 or 1 bit as
			// the single indicators, and the second reads a byte 2 bit: Out Of Setpoint pairs 0.7
			// with 2.6, Tuning Enabled pairs 1.4 with 2.7, and Tuned pairs 0.0 with 2.0. These
			// pass 1000 as the last argument, where the single indicators pass 200.
			if (Features.DualPulsing)
			{
				// Dual Indicators
				IndicatorBoxDualPulsingControl dualPulsingControl = new IndicatorBoxDualPulsingControl("Dual Pulsing");

				// Out of Setpoint Indicator
				dualPulsingControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () =>
					GetProcessStatusBitValue(
						0,
						7),
					() => GetProcessStatusBitValue(
						2,
						6),
					false, 1000);

				// The second Tuning delegate, GetTuningState0IndicatorOn, tests byte 2 bits 7 and
				// 0, the same bits as the second delegates of Tuning Enabled and Tuned here.
				if(Features.Tuning)
				{
					// Tuning Enable Indicator
					dualPulsingControl.AddDualIndicator("Tuning Enabled", LEDColor.Green,
						() => GetProcessStatusBitValue(
							1,
							4),
						() => GetProcessStatusBitValue(
							2,
							7),
						false, 1000);
					// In Tuning Indicator
					dualPulsingControl.AddDualIndicator("Tuning ", LEDColor.Green,
						GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
					// Tuned Indicator
					dualPulsingControl.AddDualIndicator("Tuned", LEDColor.Green, () =>
						GetProcessStatusBitValue(
							0,
							0),
						() => GetProcessStatusBitValue(
							2,
							0),
						false, 1000);
				}
				
				controls.Add(dualPulsingControl);
			}

			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				// Limits
				IndicatorBoxBaseControl limitsControl = new IndicatorBoxBaseControl("Limits");
				// These limit bits come from the control loop status snapshot, not the process
				// status snapshot, and are shown only in ALTEVEL mode.
				limitsControl.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0,
					1), false, 200);

				// Reflected Limit is bit 5 of byte 0 and Phantom Limit is bit 3 of byte 1 of the
				// control loop status; Dissipation Limit above is bit 1 of byte 0.
				limitsControl.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0,
					5), false, 200);
				limitsControl.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1,
					3), false, 200);

				controls.Add(limitsControl);
			}

			return controls;
		}

		// Returns true only if the ProcessStatus snapshot value is available and the requested bit
		// is 1; a missing snapshot reads as false. Shifting right by valBit moves that bit to
		// position 0, and % 2 reads it. For a byte of 0x24 (36) and valBit 5, 36 >> 5 is 1 and 1 %
		// 2 is 1, so the result is true. The byte is promoted to a non-negative int before the
		// shift, so the remainder is 0 or 1. valByte must be below the array length.
		protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
		{
			if (GetSnapshotValue(SnapshotVars.ProcessStatus, out byte[] processStatusBytes))
			{
				// LHS checks for 1 in that position.
				if ((processStatusBytes[valByte] >> valBit) % 2 == 1)
				{
					return true;
				}
			}
			return false;
		}

		// Applies the same bit test as GetProcessStatusBitValue to the ControlLoopStatus snapshot;
		// the Limits indicators use it.
		protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
		{
			if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byte[] controlLoopStatusBytes))
			{
				// LHS checks for 1 in that position.
				if ((controlLoopStatusBytes[valByte] >> valBit) % 2 == 1)
				{
					return true;
				}
			}
			return false;
		}

		// True while tuning is enabled (byte 1 bit 4), RF is on (byte 0 bit 5) and tuning is not
		// yet complete (byte 0 bit 0). For example, byte 0 = 0x20 with byte 1 = 0x10 gives true,
		// while byte 0 = 0x21 sets the complete bit and gives false. Unlike
		// GetProcessStatusBitValue, it indexes Snapshot directly, without the GetSnapshotValue
		// availability check.
		protected virtual bool GetTuningIndicatorOn()
		{
			byte[] processStatusBytes = Snapshot[SnapshotVars.ProcessStatus];
			// In Tuning LED
			bool tuningEnabled = ((processStatusBytes[1] >>
				4) % 2) == 1;
			bool tuningComplete = ((processStatusBytes[0] >>
				0) % 2) == 1;
			bool rfIsOn = ((processStatusBytes[0] >>
				5) % 2) == 1;
			return tuningEnabled && rfIsOn && !tuningComplete;
		}

		// Follows the same rule as GetTuningIndicatorOn, but takes enable and complete from byte 2
		// bits 7 and 0. The RF bit is still byte 0 bit 5, so both tuning indicators share one RF
		// condition. For example, byte 0 = 0x20 with byte 2 = 0x80 gives true, while byte 2 = 0x81
		// gives false.
		protected virtual bool GetTuningState0IndicatorOn()
		{
			byte[] processStatusBytes = Snapshot[SnapshotVars.ProcessStatus];
			bool tuningEnabled;
			bool tuningComplete;
			// In Tuning LED
			tuningEnabled = ((processStatusBytes[2] >>
				7) % 2) == 1;
			tuningComplete = ((processStatusBytes[2] >>
				0) % 2) == 1;
			bool rfIsOn = ((processStatusBytes[0] >>
				5) % 2) == 1;
			return tuningEnabled && rfIsOn && !tuningComplete;
		}

		/// <summary>
		/// Overridden to include any redundant HALO features
		/// </summary>
		protected virtual bool GetHALOEnabledIndicatorOn()
		{
			// In this class, the indicator follows the Features.HALO flag rather than any device
			// status bit.
			return Features.HALO;
		}

		// Forms are returned in list order: the AE bus command and log forms come first and
		// AutoRun comes last. Statistics and FastDAQ are added only when their feature flags are
		// set, so the list holds seven to nine forms.
		public override List<ElvoZo> GetStandardToolForms()
		{
			List<ElvoZo> forms = new List<ElvoZo>();

			forms.Add(GetAEBusCmdForm());
			forms.Add(GetAEBusLogForm());
			forms.Add(GetConfigurationForm());
			forms.Add(GetLoggingForm());
			forms.Add(GetSmithChartForm());
			forms.Add(GetMonitorForm());
			if (Features.Statistics)
			{
				forms.Add(GetStatisticsForm());
			}
			if(Features.FastDAQ)
			{
				forms.Add(GetFastDAQForm());
			}
			forms.Add(GetAutoRunForm());

			return forms;
		}

        // Returns a single command as a tuple of display name, the int-returning delegate to run,
        // and two Image slots, both null here.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>
            {
                new Tuple<string, Func<int>, Image, Image>
                (
                    "Restore Factory Defaults",
                    RestoreFactoryDefaults,
                    null,
                    null
				)
            };
        }

        // Returns seven advanced forms in the order listed, with no feature checks.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>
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

        // The single Reset command puts the same resource image in both Image slots, whereas the
        // standard command leaves both null.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>
            {
                new Tuple<string, Func<int>, Image, Image>
                (
                    "Reset",
                    Reset,
                    Properties.Resources.Reset,
                    Properties.Resources.Reset
                )
            };
        }

		// Creates a new AEBusLogForm bound to this device on each call. The namespace is written
		// out in full because the file has no using directive for it.
		protected override ElvoZo GetAEBusLogForm()
		{
			return new Forms.AEBusLog.AEBusLogForm(this);
		}

		// Follows the same pattern for the AE bus command form, which GetStandardToolForms places
		// first.
		protected override ElvoZo GetAEBusCmdForm()
		{
			return new Forms.AEBusCmd.AEBusCmdForm(this);
		}


		// Builds a new ConfigurationForm whose tabs appear in the order of the AddTab calls. Arc
		// Management, Pulsing, Frequency and PIN are added without the third argument, which every
		// other tab sets to true.
		protected virtual ElvoZo GetConfigurationForm()
		{
			ConfigurationForm configForm = new ConfigurationForm();

			configForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
			configForm.AddTab("Network", GetNetworkTabControl(), true);
			configForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
			configForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
			configForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
			configForm.AddTab("RTC", GetRTCTabControl(), true);
			if (Features.ArcManagement)
			{
				configForm.AddTab("Arc Management", GetArcManagementTabControl());
			}

			if (Features.CEX)
			{
				configForm.AddTab("CEX", GetCexTabControl(), true);
			}

			if (Features.Pulsing)
			{
				configForm.AddTab("Pulsing", GetPulsingTabControl());
			}

			// The Dual Pulsing tab depends on the character at index 14 of PIN being '2'. This is
			// a separate check from the Features.DualPulsing flag that the main form and
			// indicators use.
			if (PIN[14] == '2')
			{
				configForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
			}

			configForm.AddTab("Frequency", GetFrequencyTabControl());

			configForm.AddTab("Recipe", GetRecipeTabControl(), true);
			configForm.AddTab("User Card", GetUserCardTabControl(), true);
			configForm.AddTab("PIN", GetPINTabControl());
			configForm.AddTab("General", GetGeneralTabControl(), true);
			configForm.AddTab("Config File", GetConfigFileTabControl(), true);

			// Optional Configuration Controls
			if (Features.IMD)
			{
				configForm.AddTab("IMD", GetIMDTabControl(), true);
			}

			if (Features.SyncTech)
			{
				configForm.AddTab("SyncTech", GetSyncTechTabControl(), true);
			}

			// IMD and SyncTech are optional and sit between Config File and Match, and Match is
			// added unconditionally as the last tab.
			configForm.AddTab("Match", GetMatchTabControl(), true);

			return configForm;
		}

		// Supplies the Serial Port tab, the first tab GetConfigurationForm adds, creating a new
		// SerialPortControl bound to this device on each call.
		protected override Control GetSerialPortTabControl()
		{
			return new SerialPortControl(this);
		}
		
	}
}
