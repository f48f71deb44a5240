/*
 * Builds the screens for one generator device: the status LED groups for the main view, the AE bus
 * log and command windows, the Configuration form with its tabs and sub-tabs, and the Technical
 * form. Each control is created with this device object passed in. The LEDs do not store values;
 * they hold delegates that read bits from the device snapshot, so every refresh sees the current
 * status bytes. Feature flags, the application mode and one PIN byte decide which tabs, sub-tabs
 * and controls get built. Because those checks run only when a form or list is built, the layout
 * of an existing form stays fixed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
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
using VFP.Lib;
using VFP.Forms.Technical.CEX;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
	internal partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
	{
		// Builds the status LED groups for the main screen. Each LED gets a delegate that is
		// polled again later, so the bits are read at refresh time and not here. Indicators for
		// CEX, tuning, pulsing and arc are added only when the matching feature flag is set. The
		// Limits group appears only in ALTEVEL mode.
		protected override List<UserControl> GetIndicatorBoxes()
		{
			// Groups are appended in a fixed order: RF Status, Operation Status, Enabled Features,
			// and then Limits when that group is built.
			List<UserControl> list = new List<UserControl>();
			IndicatorBoxBaseControl indicatorBoxBaseControl = new IndicatorBoxBaseControl("RF Status");
			// This LED reads ProcessStatus byte 0 bit 5. GetTuningIndicatorOn also reads that bit
			// as one of its three inputs.
			indicatorBoxBaseControl.AddIndicator("RF Status", Common.LEDColor.Green, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(0, 5);
			}, false, 200);
			indicatorBoxBaseControl.AddIndicator("Interlock Status", Common.LEDColor.Green, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(1, 7);
			}, false, 200);
			list.Add(indicatorBoxBaseControl);
			IndicatorBoxBaseControl indicatorBoxBaseControl2 = new IndicatorBoxBaseControl("Operation Status");
			// Faults and Warnings are the only LEDs here that pass true as the fourth argument.
			// Both read ProcessStatus byte 3, at bits 5 and 6.
			indicatorBoxBaseControl2.AddIndicator("Faults", Common.LEDColor.Orange, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(3, 5);
			}, true, 200);
			indicatorBoxBaseControl2.AddIndicator("Warnings", Common.LEDColor.Orange, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(3, 6);
			}, true, 200);
			// CEX is checked twice. It adds this Locked LED here and an Enabled LED in the Enabled
			// Features group, so with the flag off neither LED exists.
			if (Features.CEX)
			{
				indicatorBoxBaseControl2.AddIndicator("CEX Locked", Common.LEDColor.Green, (Func<bool>)delegate()
				{
					return this.GetProcessStatusBitValue(3, 7);
				}, false, 200);
			}
			indicatorBoxBaseControl2.AddIndicator("Out Of Setpoint", Common.LEDColor.Green, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(0, 7);
			}, false, 200);
			if (Features.Tuning)
			{
				// This LED uses a method instead of a single-bit delegate because it combines
				// three status bits. The Tuned LED that follows reads byte 0 bit 0, which is the
				// bit that method requires to be clear.
				indicatorBoxBaseControl2.AddIndicator("Tuning ", Common.LEDColor.Green, new Func<bool>(this.GetTuningIndicatorOn), false, 200);
				indicatorBoxBaseControl2.AddIndicator("Tuned", Common.LEDColor.Green, (Func<bool>)delegate()
				{
					return this.GetProcessStatusBitValue(0, 0);
				}, false, 200);
			}
			indicatorBoxBaseControl2.AddIndicator("Recipe Active", Common.LEDColor.Green, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(0, 2);
			}, false, 200);
			indicatorBoxBaseControl2.AddIndicator("Protection Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(2, 5);
			}, false, 200);
			list.Add(indicatorBoxBaseControl2);
			IndicatorBoxBaseControl indicatorBoxBaseControl3 = new IndicatorBoxBaseControl("Enabled Features");
			if (Features.Pulsing)
			{
				indicatorBoxBaseControl3.AddIndicator("Pulsing Enabled", Common.LEDColor.Green, (Func<bool>)delegate()
				{
					return this.GetProcessStatusBitValue(1, 5);
				}, false, 200);
			}
			if (Features.CEX)
			{
				indicatorBoxBaseControl3.AddIndicator("CEX Enabled", Common.LEDColor.Green, (Func<bool>)delegate()
				{
					return this.GetProcessStatusBitValue(3, 4);
				}, false, 200);
			}
			if (Features.Tuning)
			{
				indicatorBoxBaseControl3.AddIndicator("Tuning Enabled", Common.LEDColor.Green, (Func<bool>)delegate()
				{
					return this.GetProcessStatusBitValue(1, 4);
				}, false, 200);
			}
			indicatorBoxBaseControl3.AddIndicator("Setpoint Ramping", Common.LEDColor.Green, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(0, 1);
			}, false, 200);
			if (Features.ArcManagement)
			{
				indicatorBoxBaseControl3.AddIndicator("Arc Enabled", Common.LEDColor.Green, (Func<bool>)delegate()
				{
					return this.GetProcessStatusBitValue(1, 6);
				}, false, 200);
			}
			// This LED is added whatever the flags are. Its delegate returns the HALO feature
			// flag, not a device status bit, so its state only changes if that flag changes.
			indicatorBoxBaseControl3.AddIndicator("HALO", Common.LEDColor.Green, new Func<bool>(this.GetHALOEnabledIndicatorOn), false, 200);
			indicatorBoxBaseControl3.AddIndicator("Recipe Enabled", Common.LEDColor.Green, (Func<bool>)delegate()
			{
				return this.GetProcessStatusBitValue(0, 3);
			}, false, 200);
			list.Add(indicatorBoxBaseControl3);
			// The Limits group is built only when the mode equals VFPMode.AE. Its LEDs read the
			// ControlLoopStatus snapshot, not ProcessStatus, using every other bit: bits 0, 2, 4
			// and 6 of byte 0, then bits 0, 2 and 4 of byte 1.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				IndicatorBoxBaseControl indicatorBoxBaseControl4 = new IndicatorBoxBaseControl("Limits");
				indicatorBoxBaseControl4.AddIndicator("Dissipation Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(0, 0);
				}, false, 200);
				indicatorBoxBaseControl4.AddIndicator("Current Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(0, 2);
				}, false, 200);
				indicatorBoxBaseControl4.AddIndicator("Reflected Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(0, 4);
				}, false, 200);
				indicatorBoxBaseControl4.AddIndicator("Avg Reflected Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(0, 6);
				}, false, 200);
				indicatorBoxBaseControl4.AddIndicator("Avg Delivered Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(1, 0);
				}, false, 200);
				indicatorBoxBaseControl4.AddIndicator("Phantom Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(1, 2);
				}, false, 200);
				indicatorBoxBaseControl4.AddIndicator("Avg Phantom Limit", Common.LEDColor.Orange, (Func<bool>)delegate()
				{
					return this.GetControlLoopStatusBitValue(1, 4);
				}, false, 200);
				list.Add(indicatorBoxBaseControl4);
			}
			return list;
		}

		// Shifts the chosen byte right by valBit and tests the low bit. For example, byte 160
		// (1010 0000) with bit 5 gives 160 >> 5 = 5, and 5 % 2 = 1, so the result is true. With
		// bit 4 it gives 10, and 10 % 2 = 0, so the result is false. The snapshot must hold at
		// least valByte + 1 bytes.
		protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
		{
			byte[] array;
			// Because of the short-circuit, a missing ProcessStatus entry returns false before the
			// array is indexed. The LED then shows off rather than throwing.
			return this.GetSnapshotValue(SnapshotVars.ProcessStatus, out array) && (byte)(array[valByte] >> valBit) % 2 == 1;
		}

		// Reads bits the same way as GetProcessStatusBitValue, but from the ControlLoopStatus
		// snapshot. Only the Limits LEDs use it.
		protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
		{
			byte[] array;
			return this.GetSnapshotValue(SnapshotVars.ControlLoopStatus, out array) && (byte)(array[valByte] >> valBit) % 2 == 1;
		}

		// The result is on only while tuning is enabled (byte 1 bit 4), byte 0 bit 5 is set, and
		// the Tuned bit (byte 0 bit 0) is clear. For example, byte 0 = 0x20 and byte 1 = 0x10 give
		// true. Byte 0 = 0x21 gives false because the Tuned bit is set.
		protected virtual bool GetTuningIndicatorOn()
		{
			// Unlike the helper methods, this reads the Snapshot indexer directly and skips the
			// GetSnapshotValue check. If no ProcessStatus entry is present, that path does not
			// return false.
			byte[] array = base.Snapshot[SnapshotVars.ProcessStatus];
			bool flag = (byte)(array[1] >> 4) % 2 == 1;
			// The low bit is tested without a shift; array[0] % 2 equals the value of bit 0.
			bool flag2 = array[0] % 2 == 1;
			bool flag3 = (byte)(array[0] >> 5) % 2 == 1;
			return flag && flag3 && !flag2;
		}

		protected virtual bool GetHALOEnabledIndicatorOn()
		{
			return Features.HALO;
		}

		// Returns a new log form bound to this device on every call. The caller decides whether to
		// reuse it.
		protected override ElvoZo GetAEBusLogForm()
		{
			return new AEBusLogForm(this);
		}

		protected override ElvoZo GetAEBusCmdForm()
		{
			return new AEBusCmdForm(this);
		}

		// Tabs are added in call order. Serial Port, Network, Watchdog, Power Limits, Setpoint
		// Ramping, RTC, Frequency, Reflected Power and PIN are always present. Pulsing and User
		// Card depend on their feature flags. Each tab's content is built right away by its own
		// Get method.
		protected override ConfigurationForm GetConfigurationForm()
		{
			ConfigurationMLPForm configurationMLPForm = new ConfigurationMLPForm(this);
			configurationMLPForm.AddTab("Serial Port", this.GetSerialPortTabControl(), true);
			configurationMLPForm.AddTab("Network", this.GetNetworkTabControl(), true);
			configurationMLPForm.AddTab("Watchdog", this.GetWatchDogTabControl(), true);
			configurationMLPForm.AddTab("Power Limits", this.GetPowerLimitsTabControl(), true);
			configurationMLPForm.AddTab("Setpoint Ramping", this.GetSetpointRampingTabControl(), true);
			configurationMLPForm.AddTab("RTC", this.GetRTCTabControl(), true);
			// With Pulsing off, none of the pulsing sub-tab builders below run, because
			// GetPulsingTabControl is called only from here.
			if (Features.Pulsing)
			{
				configurationMLPForm.AddTab("Pulsing", this.GetPulsingTabControl(), false);
			}
			configurationMLPForm.AddTab("Frequency", this.GetFrequencyTabControl(), false);
			if (Features.UserCard)
			{
				configurationMLPForm.AddTab("User Card", this.GetUserCardTabControl(), true);
			}
			configurationMLPForm.AddTab("Reflected Power", this.GetReflectedPowerTimerTabControl(), true);
			configurationMLPForm.AddTab("PIN", this.GetPINTabControl(), false);
			return configurationMLPForm;
		}

		protected override Control GetWatchDogTabControl()
		{
			return new WatchdogControl(this);
		}

		// Picks between two power limit controls using byte 8 of pin. When that byte equals 48,
		// the control without the correction coefficients is used; any other value gives the
		// correction coefficient control.
		protected override Control GetPowerLimitsTabControl()
		{
			if (this.pin[8] == 48)
			{
				return new PowerLimitsMinusExternalControl(this);
			}
			return new PowerLimitsCorrectionCoeffControl(this);
		}

		protected override Control GetNetworkTabControl()
		{
			return new NetworkControl(this);
		}

		// Basic is always added. Advanced and Model Based are added only when Tuning is enabled.
		protected override Control GetFrequencyTabControl()
		{
			ConfigurationMLPTabControl configurationMLPTabControl = new ConfigurationMLPTabControl();
			configurationMLPTabControl.AddTab("Basic", this.GetBasicFrequencySubTab(), false);
			if (Features.Tuning)
			{
				configurationMLPTabControl.AddTab("Advanced", this.GetAdvancedFrequencySubTab(), false);
				configurationMLPTabControl.AddTab("Model Based", this.GetFrequencyModelBasedSubTabControl(), true);
			}
			return configurationMLPTabControl;
		}

		// The Tuning flag is checked here as well, so with Tuning off the Basic sub-tab holds only
		// the basic frequency control. With Tuning on, it also holds the tuning parameters at half
		// width.
		protected override Control GetBasicFrequencySubTab()
		{
			ConfigurationMLPFlowLayout configurationMLPFlowLayout = new ConfigurationMLPFlowLayout();
			configurationMLPFlowLayout.FlowDirection = FlowDirection.TopDown;
			configurationMLPFlowLayout.Dock = DockStyle.None;
			configurationMLPFlowLayout.Alignment = PanelAlignment.Center;
			FrequencyBasicMLPControl control = new FrequencyBasicMLPControl(this);
			configurationMLPFlowLayout.AddControl(control, WidthAdjust.None);
			if (Features.Tuning)
			{
				TuningParametersMLPControl control2 = new TuningParametersMLPControl(this);
				configurationMLPFlowLayout.AddControl(control2, WidthAdjust.HalfWidth);
			}
			return configurationMLPFlowLayout;
		}

		// Stacks three half-width controls from top to bottom: frequency skip, tuning mask time,
		// and tuning start mode. GetFrequencyTabControl calls this only when Tuning is enabled.
		protected override Control GetAdvancedFrequencySubTab()
		{
			ConfigurationMLPFlowLayout configurationMLPFlowLayout = new ConfigurationMLPFlowLayout
			{
				FlowDirection = FlowDirection.TopDown,
				Dock = DockStyle.None,
				Alignment = PanelAlignment.Center
			};
			FrequencySkipMLPControl control = new FrequencySkipMLPControl(this);
			configurationMLPFlowLayout.AddControl(control, WidthAdjust.HalfWidth);
			FrequencyTuningMaskTimeMultiLevelPulsingControl control2 = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
			configurationMLPFlowLayout.AddControl(control2, WidthAdjust.HalfWidth);
			TuningStartModeMLPControl control3 = new TuningStartModeMLPControl(this);
			configurationMLPFlowLayout.AddControl(control3, WidthAdjust.HalfWidth);
			return configurationMLPFlowLayout;
		}

		// The direction control is always added. The ALTEVEL multi-level pulsing control appears
		// only in ALTEVEL mode, which matches how the Limits LEDs are gated.
		protected virtual Control GetFrequencyModelBasedSubTabControl()
		{
			// Unlike the other layouts here, this one sets no FlowDirection, Dock or Alignment, so
			// it keeps the layout's own defaults.
			ConfigurationMLPFlowLayout configurationMLPFlowLayout = new ConfigurationMLPFlowLayout();
			ModelBasedMLPDirectionControl control = new ModelBasedMLPDirectionControl(this);
			configurationMLPFlowLayout.AddControl(control, WidthAdjust.None);
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				ModelBasedMultiLevelPulsingAEControl control2 = new ModelBasedMultiLevelPulsingAEControl(this);
				configurationMLPFlowLayout.AddControl(control2, WidthAdjust.None);
			}
			return configurationMLPFlowLayout;
		}

		// The three sub-tabs are built in order: configuration, status, then pulse shaping. Each
		// is built by its own virtual method, so a subclass can replace one sub-tab without
		// rebuilding the others.
		protected override Control GetPulsingTabControl()
		{
			ConfigurationMLPTabControl configurationMLPTabControl = new ConfigurationMLPTabControl();
			configurationMLPTabControl.AddTab("Pulsing Configuration", this.GetPulsingConfigurationSubTabControl(), true);
			configurationMLPTabControl.AddTab("Pulsing Status", this.GetPulsingStatusSubTabControl(), false);
			configurationMLPTabControl.AddTab("Pulse Shaping", this.GetPulseShapingSubTabControl(), true);
			return configurationMLPTabControl;
		}

		protected override Control GetPulsingConfigurationSubTabControl()
		{
			// This is the only layout here docked with Fill; the other sub-tab layouts use
			// DockStyle.None.
			ConfigurationMLPFlowLayout configurationMLPFlowLayout = new ConfigurationMLPFlowLayout
			{
				Dock = DockStyle.Fill,
				FlowDirection = FlowDirection.TopDown
			};
			PulsingParametersMLPControl control = new PulsingParametersMLPControl(this);
			configurationMLPFlowLayout.AddControl(control, WidthAdjust.HalfWidth);
			PulseMeasurementDelaysMLPControl control2 = new PulseMeasurementDelaysMLPControl(this);
			configurationMLPFlowLayout.AddControl(control2, WidthAdjust.HalfWidth);
			return configurationMLPFlowLayout;
		}

		protected override Control GetPulsingStatusSubTabControl()
		{
			ConfigurationMLPFlowLayout configurationMLPFlowLayout = new ConfigurationMLPFlowLayout
			{
				FlowDirection = FlowDirection.TopDown,
				Dock = DockStyle.None,
				Alignment = PanelAlignment.Center
			};
			// The status sub-tab holds a single half-width control for the measured pulse state
			// durations, centered in a top-down layout.
			MeasuredPulseStateDurationControl control = new MeasuredPulseStateDurationControl(this);
			configurationMLPFlowLayout.AddControl(control, WidthAdjust.HalfWidth);
			return configurationMLPFlowLayout;
		}

		protected override Control GetPulseShapingSubTabControl()
		{
			ConfigurationMLPFlowLayout configurationMLPFlowLayout = new ConfigurationMLPFlowLayout
			{
				FlowDirection = FlowDirection.TopDown,
				Dock = DockStyle.None
			};
			// Power edge ramping is placed above frequency edge ramping, because the layout flows
			// top-down in the order the controls are added.
			PowerEdgeRampingMLPControl control = new PowerEdgeRampingMLPControl(this);
			configurationMLPFlowLayout.AddControl(control, WidthAdjust.None);
			FrequencyEdgeRampingMLPControl control2 = new FrequencyEdgeRampingMLPControl(this);
			configurationMLPFlowLayout.AddControl(control2, WidthAdjust.None);
			return configurationMLPFlowLayout;
		}

		// The Configuration PIN tab uses read-only controls for the primary and extended PIN. The
		// editable temporary PIN controls are on the Technical form instead.
		protected override Control GetPINTabControl()
		{
			ConfigurationSubTabControl configurationSubTabControl = new ConfigurationSubTabControl();
			PINReadOnlyControl control = new PINReadOnlyControl(this);
			configurationSubTabControl.AddTab("Primary PIN", control, false);
			ExtendedPINReadOnlyControl control2 = new ExtendedPINReadOnlyControl(this);
			configurationSubTabControl.AddTab("Extended PIN", control2, false);
			return configurationSubTabControl;
		}

		protected override Control GetIMDTabControl()
		{
			return new IMDControl(this);
		}

		protected virtual Control GetSetpointRampingTabControl()
		{
			return new SetPointRampingMultiLevelPulsingControl(this);
		}

		// When the MicroUSB feature is set, the USB variant of the serial port control replaces
		// the standard one.
		protected override Control GetSerialPortTabControl()
		{
			if (!Features.MicroUSB)
			{
				return new SerialPortControl(this);
			}
			return new SerialPortUSBControl(this);
		}

		protected override Control GetCexTabControl()
		{
			return new CexControl(this);
		}

		// Stacks three user card controls top-down at their natural width: the readback filter,
		// low scale, and card configuration.
		protected override Control GetUserCardTabControl()
		{
			ConfigurationPageFlowLayout configurationPageFlowLayout = new ConfigurationPageFlowLayout();
			configurationPageFlowLayout.FlowDirection = FlowDirection.TopDown;
			UserReadbackFilterConfigControl control = new UserReadbackFilterConfigControl(this);
			configurationPageFlowLayout.AddControl(control, WidthAdjust.None);
			UserCardLowScaleControl control2 = new UserCardLowScaleControl(this);
			configurationPageFlowLayout.AddControl(control2, WidthAdjust.None);
			UserCardConfigurationControl control3 = new UserCardConfigurationControl(this);
			configurationPageFlowLayout.AddControl(control3, WidthAdjust.None);
			return configurationPageFlowLayout;
		}

		protected override Control GetRTCTabControl()
		{
			return new RTCControl(this);
		}

		// This layout flows left to right and centers its single half-width arc status control.
		protected override Control GetArcManagementTabControl()
		{
			ConfigurationPageFlowLayout configurationPageFlowLayout = new ConfigurationPageFlowLayout();
			configurationPageFlowLayout.FlowDirection = FlowDirection.LeftToRight;
			configurationPageFlowLayout.Alignment = PanelAlignment.Center;
			ArcStatusControl control = new ArcStatusControl(this);
			configurationPageFlowLayout.AddControl(control, WidthAdjust.HalfWidth);
			return configurationPageFlowLayout;
		}

		protected override Control GetReflectedPowerTimerTabControl()
		{
			return new ReflectedPowerTimerControl(this);
		}

		// Ten Technical tabs are added in this order, and no feature flag or mode check applies.
		// Each tab is built when the form is created.
		protected override ElvoZo GetTechnicalForm()
		{
			TechnicalForm technicalForm = new TechnicalForm();
			technicalForm.AddTab("PIN", this.GetPINTechnicalControl(), false);
			technicalForm.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
			technicalForm.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
			technicalForm.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
			technicalForm.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
			technicalForm.AddTab("DMA", this.GetDMATechnicalControl(), true);
			technicalForm.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
			technicalForm.AddTab("Performance Monitor", this.GetPerformanceMonitorStatisticsTechnicalControl(), true);
			technicalForm.AddTab("Fan", this.GetFanTechnicalControl(), false);
			technicalForm.AddTab("DC Section", this.GetDCSectionTechnicalControl(), true);
			return technicalForm;
		}

		// Mirrors the Configuration PIN tab, but with temporary PIN controls for the primary and
		// extended PIN instead of read-only ones.
		protected override Control GetPINTechnicalControl()
		{
			TechnicalSubTabControl technicalSubTabControl = new TechnicalSubTabControl();
			TemporaryPINControl control = new TemporaryPINControl(this);
			technicalSubTabControl.AddTab("Primary PIN", control, false);
			ExtendedTemporaryPINControl control2 = new ExtendedTemporaryPINControl(this);
			technicalSubTabControl.AddTab("Extended PIN", control2, false);
			return technicalSubTabControl;
		}

		protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
		{
			return new PerformanceMonitorExtendedStatisticsControl(this);
		}

		// The fan page centers its content. The operation control sits first, and an auto-refresh
		// group holding the speed and smoke detector controls sits below it.
		protected override Control GetFanTechnicalControl()
		{
			TechnicalPageFlowLayout technicalPageFlowLayout = new TechnicalPageFlowLayout
			{
				FlowDirection = FlowDirection.TopDown,
				Alignment = PanelAlignment.Center
			};
			FanOperation4Control fanOperation4Control = new FanOperation4Control(this);
			// Anchor None on both the operation control and the group keeps them at their own
			// size, so they do not stretch with the layout.
			fanOperation4Control.Anchor = AnchorStyles.None;
			AutoRefreshGroupBase autoRefreshGroupBase = new AutoRefreshGroupBase();
			autoRefreshGroupBase.Anchor = AnchorStyles.None;
			FanSpeed4SingleCommandControl control = new FanSpeed4SingleCommandControl(this);
			autoRefreshGroupBase.AddControl(control);
			FanSmokeDetector2Control control2 = new FanSmokeDetector2Control(this);
			autoRefreshGroupBase.AddControl(control2);
			// The operation control is added before the group, so in the top-down flow it appears
			// above the speed and smoke detector readouts.
			technicalPageFlowLayout.AddControl(fanOperation4Control, WidthAdjust.None);
			technicalPageFlowLayout.AddControl(autoRefreshGroupBase, WidthAdjust.None);
			return technicalPageFlowLayout;
		}
	}
}
