/*
 * Builds the user interface for one device type: it assembles the main window from power, readout,
 * input and indicator controls, and it supplies the standard and advanced tool forms and commands.
 * Each control is built with `this` as its data source, which is why the class implements the long
 * list of Forms interfaces. Most LED indicators are lambdas that GetProcessStatusBitValue or
 * GetControlLoopStatusBitValue resolve against the current snapshot whenever they are evaluated.
 * Features flags, AppStatus.VFP_MODE and one PIN character decide which panels, tabs, indicators
 * and forms are added each time these methods run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using VFP.Forms;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Lib;

namespace VFP.Devices{
	partial class Device_7434730_A00  : AEDevice, 


								//Main Form
								Forms.Main.Input.IPowerOnOff,
								Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
								Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
								Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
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
								IBasicViewDualPulsing,
								IBasicViewStandard,

								//Configuration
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
								IEditRecipeDualPulsing,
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

								//Smith Chart
								VFP.Forms.SmithChart.ISmithChart,

								//Logging
								VFP.Forms.Logging.ILogging,

								//Monitor
								IMonitor,

								//Statistics
								VFP.Forms.Statistics.IStatisticsDisplay,
								VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
								VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,

								//Fast DAQ
								VFP.Forms.FastDAQ.IFastDAQ,

								//Technical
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

								//Data Logging
								VFP.Forms.DataLogging.IDataLogging,
								VFP.Forms.DataLogging.IInternalLogging,
								VFP.Forms.DataLogging.ILoggingEvent,
								VFP.Forms.DataLogging.ICommunicationLogging,

								//Config File Editor
								VFP.Forms.ConfigFileEditor.IConfigFile,

								//Easy Button
								VFP.Forms.EasyButton.IEasyButtonConfigFile,
								VFP.Forms.EasyButton.IEasyButton,

								//Auto Run
								VFP.Forms.AutoRun.IAutoRunDualPulsing,
								VFP.Forms.AutoRun.IAutoRun
	{
		/*****************************************************
		 * Main Form ********************************************
		 ******************************************************/
		public override MainVFPForm GetMainForm()
		{
			// Assembles the main form in this order: power panel, the left-panel indicator boxes,
			// the center readouts and inputs, the right-panel tab set, and then the basic view.
			// Every control gets this device as its source through the interface it needs.
			StandardLayoutMainVFPForm f = new StandardLayoutMainVFPForm(this);
			PowerOnOffUserControl pc = new PowerOnOffUserControl(this);
			f.SetPowerPanelControl(pc);

			// GetIndicatorBoxes returns three to five boxes depending on Features and mode, and
			// each one is added to the left panel in list order.
			foreach (System.Windows.Forms.UserControl control in GetIndicatorBoxes())
			{
				f.AddLeftPanelControl(control);
			}

			// These center-panel readouts never have State assigned in this method, unlike the
			// State 0 copies built further down for dual pulsing.
			FrequencyReadoutSingleDualPulsingControl fc = new FrequencyReadoutSingleDualPulsingControl(this);
			f.AddCenterPanelControl(fc, Forms.Common.WidthAdjust.FullWidth);

			PowerReadoutDualPulsingDeliveredOnlyControl pwrc = new PowerReadoutDualPulsingDeliveredOnlyControl(this);
			f.AddCenterPanelControl(pwrc, Forms.Common.WidthAdjust.FullWidth);

			OutputVoltageCurrentDualPulsingControl dpc = new OutputVoltageCurrentDualPulsingControl(this);
			f.AddCenterPanelControl(dpc, Forms.Common.WidthAdjust.FullWidth);

			// Control mode and regulation mode are the only HalfWidth controls in the center
			// panel; every other center control is FullWidth.
			ControlModeUserControl cc = new ControlModeUserControl(this);
			f.AddCenterPanelControl(cc, Forms.Common.WidthAdjust.HalfWidth);

			RegulationModeUserControl rc = new RegulationModeUserControl(this);
			f.AddCenterPanelControl(rc, Forms.Common.WidthAdjust.HalfWidth);

			SetpointUserControl sc = new SetpointUserControl(this);
			f.AddCenterPanelControl(sc, Forms.Common.WidthAdjust.FullWidth);

			ExternalReadbackBiasControl ec = new ExternalReadbackBiasControl(this);
			f.AddCenterPanelControl(ec, Forms.Common.WidthAdjust.FullWidth);

			// Infomation tabs
			DeviceInfoBaseControl infoTab = new DeviceInfoBaseControl();
			// The info tabs are collected in a DeviceInfoBaseControl, and that whole control later
			// becomes the single "Unit Info" tab of infoSubTab.
			UnitInfoControl unitInfoControl = new UnitInfoControl(this);
			infoTab.AddTab("Info", unitInfoControl, false);
			// The Statistics tab exists only in ALTEVEL mode, so tab order differs between modes.
			// Do not address info tabs by index.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				FenneRoControl fenneRoControl = new FenneRoControl(this);
				infoTab.AddTab("Statistics", fenneRoControl, false);
			}
			ProcessStatusControl ProcessStatusControl = new ProcessStatusControl(this);
			infoTab.AddTab("Status", ProcessStatusControl, false);
			FaultsWarningsControl FaultsWarningsControl = new FaultsWarningsControl(this);
			infoTab.AddTab("Faults", FaultsWarningsControl, false);
			// infoSubTab is the outer, right-aligned tab set. It holds "Unit Info" and, when dual
			// pulsing is enabled, a "State 0" page, and it goes into the right panel as one
			// control.
			MainFormSubTabControl infoSubTab = new MainFormSubTabControl();
			infoSubTab.Alignment = System.Windows.Forms.TabAlignment.Right;
			infoSubTab.AddTab("Unit Info", infoTab, false);

			//Dual Pulsing State Tab
			if (Features.DualPulsing)
			{
				// The State 0 page uses new instances of the three center readouts plus the
				// dual-pulsing regulation-mode and setpoint controls. They are laid out right to
				// left in a flow panel.
				MainFormFlowLayout flow = new MainFormFlowLayout();
				flow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;

				FrequencyReadoutSingleDualPulsingControl dpfc = new FrequencyReadoutSingleDualPulsingControl(this);
				// State is set to 0 on each control before it is added to the flow layout. These
				// instances are separate from the center-panel ones, so giving them a state leaves
				// the center readouts untouched.
				dpfc.State = 0;
				flow.AddControl(dpfc, Forms.Common.WidthAdjust.FullWidth);

				PowerReadoutDualPulsingDeliveredOnlyControl dppc = new PowerReadoutDualPulsingDeliveredOnlyControl(this);
				dppc.State = 0;
				flow.AddControl(dppc, Forms.Common.WidthAdjust.FullWidth);

				OutputVoltageCurrentDualPulsingControl dpsc = new OutputVoltageCurrentDualPulsingControl(this);
				dpsc.State = 0;
				flow.AddControl(dpsc, Forms.Common.WidthAdjust.FullWidth);

				RegulationModeDualPulsingControl rmc = new RegulationModeDualPulsingControl(this);
				rmc.State = 0;
				flow.AddControl(rmc, Forms.Common.WidthAdjust.HalfWidth);

				SetpointDualLevelPulsingControl dplc = new SetpointDualLevelPulsingControl(this);
				dplc.State = 0;
				flow.AddControl(dplc, Forms.Common.WidthAdjust.FullWidth);

				infoSubTab.AddTab("State 0", flow, false);
			}

			f.AddRightPanelControl(infoSubTab, Forms.Common.WidthAdjust.FullWidth);

			// GetBasicViewControl is virtual, so a derived device can replace the basic view
			// without overriding all of GetMainForm.
			f.AddBasicViewControl(GetBasicViewControl());

			return f;
		}

		/*DisplayItems may differ based on device/revision as needed*/
		public virtual System.Windows.Forms.Control GetBasicViewControl()
		{
			// Both branches add the same four single indicators with the same bit addresses and a
			// last argument of 200. They differ only in Out Of Setpoint. With dual pulsing it
			// becomes a paired indicator that reads process status byte 0 bit 7 and byte 2 bit 6,
			// with a last argument of 1000.
			if (Features.DualPulsing)
			{
				BasicViewDualPulsingControl c = new BasicViewDualPulsingControl(this);
				// Each (byte, bit) pair selects one bit of the ProcessStatus snapshot; for
				// example, (1, 7) is bit 7 of byte 1. GetIndicatorBoxes uses the same addresses
				// for these labels, so changing a mapping means editing both methods.
				c.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
				c.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
				c.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
				c.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
				c.AddDualIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => {
					return GetProcessStatusBitValue(0, 7);
				}, () => {
					return GetProcessStatusBitValue(2, 6);
				}, false, 1000);
				return c;
			}
			else
			{
				BasicViewStandardControl c = new BasicViewStandardControl(this);
				c.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
				c.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
				c.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
				c.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
				c.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, false, 200);	
				return c;
			}
		}

		/// <summary>
		/// Panel representing LEDs that are used to indicate state changes. 
		/// </summary>
		protected override List<System.Windows.Forms.UserControl> GetIndicatorBoxes()
		{
			// The RF Status, Operation Status and Enabled Features boxes are always returned. A
			// Dual Pulsing box is added when Features.DualPulsing is set, and a Limits box is
			// added in VFPMode.AE, so the list holds three to five boxes.
			List<System.Windows.Forms.UserControl> boxes = new List<System.Windows.Forms.UserControl>();
			
			VFP.Forms.Main.IndicatorBoxBaseControl rfd = new VFP.Forms.Main.IndicatorBoxBaseControl("RF Status");
			rfd.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
			rfd.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
			boxes.Add(rfd);

			VFP.Forms.Main.IndicatorBoxBaseControl osd = new VFP.Forms.Main.IndicatorBoxBaseControl("Operation Status");
			osd.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
			osd.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);

			if (Features.CEX)
			{
				// CEX Locked reads process status byte 3 bit 7. When present, it sits between
				// Warnings and the remaining Operation Status indicators.
				osd.AddIndicator("CEX Locked", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(3, 7); }, false, 200);
			}

			//if not dual pulsing...
			if (!Features.DualPulsing)
			{
				// Out Of Setpoint, Tuning and Tuned are single indicators only without dual
				// pulsing. With dual pulsing, the Dual Pulsing box below shows them as paired
				// indicators that also read a byte 2 bit.
				osd.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, false, 200);
				if (Features.Tuning)
				{
					// Tuning takes a method instead of a single-bit lambda, because
					// GetTuningIndicatorOn combines three bits.
					osd.AddIndicator("Tuning ", Forms.Common.LEDColor.Green, GetTuningIndicatorOn, false, 200);
					osd.AddIndicator("Tuned", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 0); }, false, 200);
				}
			}

			// Protection Limit (byte 2, bit 5) is added whatever the Features flags, so it is
			// always the last indicator in Operation Status. Its fourth argument is false, unlike
			// Faults and Warnings.
			osd.AddIndicator("Protection Limit", Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(2, 5); }, false, 200);
			boxes.Add(osd);

			VFP.Forms.Main.IndicatorBoxBaseControl efd = new VFP.Forms.Main.IndicatorBoxBaseControl("Enabled Features");

			if (Features.Pulsing)
			{
				// Each Enabled Features indicator is gated by its feature flag and then reads the
				// matching process status bit. For example, Pulsing Enabled is byte 1 bit 5.
				efd.AddIndicator("Pulsing Enabled", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 5); }, false, 200);
			}
			if (Features.CEX)
			{
				efd.AddIndicator("CEX Enabled", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(3, 4); }, false, 200);
			}

			//not dual pulsing
			if (!Features.DualPulsing)
			{
				if (Features.Tuning)
				{
					// Tuning Enabled (byte 1, bit 4) appears here only without dual pulsing.
					// Otherwise it moves into the Dual Pulsing box, paired with byte 2 bit 7.
					efd.AddIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 4); }, false, 200);
				}
			}
			
			if (Features.ArcManagement)
			{
				efd.AddIndicator("Arc Enabled", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 6); }, false, 200);
			}

			// HALO is the one Enabled Features indicator not backed by a snapshot bit. Its state
			// comes from Features.HALO through GetHALOEnabledIndicatorOn.
			efd.AddIndicator("HALO", Forms.Common.LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);


			efd.AddIndicator("Recipe Enabled", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 3); }, false, 200);
			boxes.Add(efd);

			//if dual...
			if (Features.DualPulsing)
			{
				// Each AddDualIndicator takes two sources, with the second reading process status
				// byte 2. The pairs are Out Of Setpoint (0,7)/(2,6), Tuning Enabled (1,4)/(2,7)
				// and Tuned (0,0)/(2,0). Tuning pairs GetTuningIndicatorOn with
				// GetTuningState0IndicatorOn, and every pair passes 1000 as its last argument.
				VFP.Forms.Main.IndicatorBoxDualPulsingControl dpld = new VFP.Forms.Main.IndicatorBoxDualPulsingControl("Dual Pulsing");
				dpld.AddDualIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => {
					return GetProcessStatusBitValue(0, 7);
				}, () => {
					return GetProcessStatusBitValue(2, 6);
				}, false, 1000);

				if (Features.Tuning)
				{
					dpld.AddDualIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 4); }, () => { return this.GetProcessStatusBitValue(2, 7); }, false, 1000);
					dpld.AddDualIndicator("Tuning ", Forms.Common.LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
					dpld.AddDualIndicator("Tuned", Forms.Common.LEDColor.Green, () => {
						return GetProcessStatusBitValue(0, 0);
					}, () => {
						return GetProcessStatusBitValue(2, 0);
					}, false, 1000);
				}

				boxes.Add(dpld);
			}

			//AE-Mode only
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				// The Limits box is the only one that reads the ControlLoopStatus snapshot: byte 0
				// bits 3, 1 and 4 and byte 1 bit 7. It is added only when AppStatus.VFP_MODE is
				// VFPMode.AE.
				Forms.Main.IndicatorBoxBaseControl lims = new VFP.Forms.Main.IndicatorBoxBaseControl("Limits");
				lims.AddIndicator("Output Current Limit", Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 3); }, false, 200);
				lims.AddIndicator("Dissipation Limit", Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 1); }, false, 200);
				lims.AddIndicator("DC Power Limit", Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 4); }, false, 200);
				lims.AddIndicator("Buck Duty Cycle Limit", Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(1, 7); }, false, 200);
				boxes.Add(lims);
			}

			return boxes;
		}

		// Indicator lambdas call this each time they are evaluated, so the result follows the
		// current ProcessStatus snapshot. valByte must be a valid index into the snapshot array,
		// and valBit is expected to be 0 to 7.
		protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
		{
			byte[] byteArr;
			//if not supported, returns false
			if (this.GetSnapshotValue(SnapshotVars.ProcessStatus, out byteArr))
			{
				// The shift happens before the mask, so this reads one bit. Example: if the byte
				// is 0x24 (00100100) and valBit is 5, 0x24 >> 5 is 1, 1 & 0x01 is 1, and the
				// result is true. With valBit 4 the shift gives 2, 2 & 0x01 is 0, and the result
				// is false.
				return (byteArr[valByte] >> valBit & 0x01) == 1;
			}
			// An unavailable snapshot and a clear bit both return false, so an indicator backed by
			// this method shows off in either case.
			return false;
		}

		// Same bit extraction as GetProcessStatusBitValue, but it reads the ControlLoopStatus
		// snapshot. The ALTEVEL-mode Limits box reads its bits through this method.
		protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
		{
			byte[] byteArr;
			//if not supported, returns false
			if (this.GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byteArr))
			{
				// Uses the same shift-and-mask as the process status version. For example, (1, 7)
				// tests the top bit of byte 1, which is the Buck Duty Cycle Limit indicator.
				return (byteArr[valByte] >> valBit & 0x01) == 1;
			}
			return false;
		}

		/// <summary>
		/// Determines Tuning LED 'on' state based on process status bits
		/// </summary>
		protected virtual bool GetTuningIndicatorOn()
		{
			// Unlike GetProcessStatusBitValue, this reads the Snapshot indexer directly instead of
			// calling GetSnapshotValue, so that method's false fallback for an unavailable value
			// does not apply here.
			byte[] val = this.Snapshot[SnapshotVars.ProcessStatus];

			// The LED is on only when byte 1 bit 4 and byte 0 bit 5 are set and byte 0 bit 0 is
			// clear. These are the bits shown as Tuning Enabled, RF Status and Tuned. Example:
			// byte 0 = 0x20 and byte 1 = 0x10 gives true; byte 0 = 0x21 gives false.
			bool ignMode = (val[1] >> 4 & 0x01) == 1;
			bool outageMode = (val[0] & 0x01) == 1;
			bool gateOn = (val[0] >> 5 & 0x01) == 1;
			
			return ignMode && gateOn && !outageMode;
		}

		/// <summary>
		/// Determines Tuning LED 'on' state based on process status bits
		/// </summary>
		protected virtual bool GetTuningState0IndicatorOn()
		{
			byte[] val = this.Snapshot[SnapshotVars.ProcessStatus];

			// The State 0 variant keeps the byte 0 bit 5 gate but takes the other two bits from
			// byte 2 (bit 7 and bit 0). These are the second bits of the Tuning Enabled and Tuned
			// pairs in the Dual Pulsing box.
			bool ignMode = (val[2] >> 7 & 0x01) == 1;
			bool outageMode = (val[2] & 0x01) == 1;
			bool gateOn = (val[0] >> 5 & 0x01) == 1;

			return ignMode && gateOn && !outageMode;
		}

		/// <summary>
		/// Determines HALO LED 'on' state based on the HALO feature. 
		/// </summary>
		protected virtual bool GetHALOEnabledIndicatorOn()
		{
			// Returns the feature flag itself, so this LED does not depend on any snapshot value.
			return Features.HALO;
		}

		/*****************************************************
		 * Tool Forms *********************************************
		 ******************************************************/
		public override List<ElvoZo> GetStandardToolForms()
		{
			// Six forms are always added. Statistics and Fast DAQ depend on their Features flags,
			// and Auto Run is always last, so the list holds seven to nine forms in this order.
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

			if (Features.FastDAQ)
			{
				forms.Add(GetFastDAQForm());
			}

			forms.Add(GetAutoRunForm());

			return forms;
		}

		public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
		{
			// Each tuple holds a label, the action as a Func<int>, and two images, which are both
			// null for this entry. RestoreFactoryDefaults is passed as a delegate here, not
			// called.
			List<Tuple<string, Func<int>, Image, Image>> items = new List<Tuple<string, Func<int>, Image, Image>>()
			{
				new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", this.RestoreFactoryDefaults, null, null)
			};

			return items;
		}

		public override List<ElvoZo> GetAdvancedToolForms()
		{
			// The advanced list always holds these eight forms in this order, with no Features
			// checks, unlike GetStandardToolForms.
			return new List<ElvoZo>()
			{
				GetTechnicalForm(),
				GetEEPROMForm(),
				GetConfigFileEditorForm(),
				GetResetStatisticsForm(),
				GetDataLoggingForm(),
				GetTuningLogForm(),
				GetSweepLogForm(),
				GetEasyButtonForm()
			};
		}

		public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
		{
			// The Reset command is passed as a delegate, not run, and uses the same
			// Properties.Resources.Reset image in both image slots.
			return new List<Tuple<string, Func<int>, Image, Image>>()
			{
				new Tuple<string, Func<int>, Image, Image>("Reset", this.Reset, Properties.Resources.Reset, Properties.Resources.Reset)
			};
		}

		/*****************************************************
		 * Tool Forms *********************************************
		 ******************************************************/
		protected override ElvoZo GetAEBusLogForm()
		{
			// Overrides the base tool-form factories, so every request returns a new form bound to
			// this device.
			return new VFP.Forms.AEBusLog.AEBusLogForm(this);
		}

		protected override ElvoZo GetAEBusCmdForm()
		{
			return new VFP.Forms.AEBusCmd.AEBusCmdForm(this);
		}

		protected virtual ElvoZo GetConfigurationForm()
		{
			// Tabs appear in the order of these AddTab calls, and conditional tabs are skipped
			// without changing the order of the rest. The third argument is true for most tabs and
			// false for Arc Management, Pulsing, Frequency and PIN.
			VFP.Forms.Configuration.ConfigurationForm cForm = new VFP.Forms.Configuration.ConfigurationForm();
			cForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
			cForm.AddTab("Network", GetNetworkTabControl(), true);
			cForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
			cForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
			cForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
			cForm.AddTab("RTC", GetRTCTabControl(), true);

			if (Features.ArcManagement)
			{
				cForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
			}
			if (Features.CEX)
			{
				cForm.AddTab("CEX", GetCexTabControl(), true);
			}

			if (Features.Pulsing)
			{
				cForm.AddTab("Pulsing", GetPulsingTabControl(), false);
			}

			// The Dual Pulsing configuration tab depends on the PIN character at index 14 being
			// '2', not on Features.DualPulsing like the main form does. PIN must have an element
			// at index 14 for this check.
			if (this.PIN[14] == '2')
			{
				cForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
			}

			cForm.AddTab("Frequency", GetFrequencyTabControl(), false);
			cForm.AddTab("Recipe", GetRecipeTabControl(), true);
			cForm.AddTab("User Card", GetUserCardTabControl(), true);
			cForm.AddTab("PIN", GetPINTabControl(), false);
			cForm.AddTab("General", GetGeneralTabControl(), true);
			cForm.AddTab("Config File", GetConfigFileTabControl(), true);
			if (Features.IMD)
			{
				cForm.AddTab("IMD", GetIMDTabControl(), true);
			}
			if (Features.SyncTech)
			{
				cForm.AddTab("SyncTech", GetSyncTechTabControl(), true);
			}
			return cForm;
		}


		// GetConfigurationForm reaches these tab factories through virtual calls, so a derived
		// device that overrides one changes only that tab's contents.
		protected override System.Windows.Forms.Control GetSerialPortTabControl()
		{
			return new VFP.Forms.Configuration.SerialPort.SerialPortControl(this);
		}

		protected override System.Windows.Forms.Control GetNetworkTabControl()
		{
			return new VFP.Forms.Configuration.Network.NetworkControl(this);
		}
	}
}
