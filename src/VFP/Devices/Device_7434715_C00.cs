/*
 * Extends Device_7434715_B00 with two tab builders, a logging tree that depends on the feature
 * flags, and command wrappers for before-fault arc counters and measured pulse timing. The tab
 * builders pass this device to each control they create. SetupLoggingEntries replaces the shared
 * LoggingEntries list with one of three flat layouts, chosen by application mode and
 * Features.DualPulsing, then appends Pulsing and Statistics categories when their flags are set.
 * Each logging variable pairs a fetch lambda (the snapshot, or a numbered command with a payload)
 * with a parser that reads a typed value at a fixed reply offset. The wrappers run one
 * AEBusCmdData through Comm.Execute and decode ReceivedData only on success.
 */
using System;
using System.Collections.Generic;

using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Logging;

using AECommLibrary;

namespace VFP.Devices
{
	/// <summary>
	/// Declares three interfaces whose names match the custom arc controls and the Format2
	/// measured-pulsing control created below; their members must be supplied by this class or its
	/// base. Three of the measured-pulsing getters further down override base versions, so code
	/// holding a Device_7434715_B00 reference gets the selector values chosen here, not the base
	/// ones.
	/// </summary>
	class Device_7434715_C00: Device_7434715_B00, IArcConfigurationCustomExtendedBeforeFault, IArcStatusCumulativeBeforeFault,
		IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2
	{
		/// <summary>
		/// AE Bus command numbers used by this class, as its logging entries give them
		/// ("144", "145", "146", "158", "248-n", "223-n", "228-n").
		/// </summary>
		private static class Device
		{
			/// <summary>
			/// Sent with an empty payload, as is 145; in the logging tree both replies are read as
			/// a UInt32 at offset 0, so each needs at least four bytes back.
			/// </summary>
			public const byte COMMAND__AE_LDMOS__PARAMETER_SET__MIN_FREQ = 144;
			public const byte COMMAND__AE_LDMOS__PARAMETER_SET__MAX_FREQ = 145;
			/// <summary>
			/// Takes a one-byte state selector. The logging tree sends 0x01 for State 1 and 0x02
			/// for State 0, as it does for 158 and for the third payload byte of 248-6 and 248-7.
			/// 248-94 uses 3 for State 1 and 1 for State 0 instead, so selectors must be copied per
			/// command, not per state, or one state's value gets logged under the other's name.
			/// </summary>
			public const byte COMMAND__AE_LDMOS__PARAMETER_SET__START_FREQ = 146;
			public const byte COMMAND__AE_LDMOS__PARAMETER_SET__RETUNE_THRESHOLD = 158;
			/// <summary>
			/// Sent with one selector byte, 0x01 for the fault list and 0x02 for the warning list.
			/// Both replies go through LoggingParseVarData_CodeList instead of a typed read at a
			/// fixed offset.
			/// </summary>
			public const byte COMMAND__AE_STATUS = 223;
			/// <summary>
			/// Takes one selector byte per reading (0, 1 or 2 in the logging tree), and each reply
			/// is parsed by LoggingParseVarData_Temperatures at offset 0. Each temperature
			/// therefore needs its own request, and the selector alone decides which reading a
			/// logged name shows.
			/// </summary>
			public const byte COMMAND__AE_GENERATOR_INFORMATION = 228;
			/// <summary>
			/// Payloads for this command start with a sub-function number followed by a zero byte,
			/// for example {3, 0}, {60, 0} or {65, 0, ...}. The measured-pulsing methods at the end
			/// of the class set the same 65 through SubCommand instead of writing it into the
			/// payload.
			/// </summary>
			public const byte COMMAND__AE_CUSTOM = 248;
		}

		/// <summary>
		/// Adds no state of its own. The communication objects go to the base class, and the
		/// methods below use the inherited Comm member.
		/// </summary>
		public Device_7434715_C00(AEBusComm _comm, CommunicationParams _commParams)
			: base(_comm, _commParams)
		{
		}

		/// <summary>
		/// Features.CustomArcManagement picks which pair of panels is shown. Both branches add
		/// exactly two half-width controls in configuration-then-status order, so only the panel
		/// types differ between them.
		/// </summary>
		protected override System.Windows.Forms.Control GetArcManagementTabControl()
		{
			ConfigurationPageFlowLayout tab = new ConfigurationPageFlowLayout();
			tab.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			tab.Alignment = VFP.Forms.Common.PanelAlignment.Center;

			// When set, the before-fault controls are used. They take this device, which declares
			// the before-fault arc interfaces and the command 36 and 199 methods in the arc region
			// below.
			if (Features.CustomArcManagement)
			{
				ArcConfigurationCustomExtendedBeforeFaultControl config = new ArcConfigurationCustomExtendedBeforeFaultControl(this);
				tab.AddControl(config, VFP.Forms.Common.WidthAdjust.HalfWidth);

				ArcStatusCumulativeBeforeFaultControl status = new ArcStatusCumulativeBeforeFaultControl(this);
				tab.AddControl(status, VFP.Forms.Common.WidthAdjust.HalfWidth);
			}
			else
			{
				// Used when the flag is false. The generic arc controls get the same device and
				// the same half-width slots as the custom pair.
				ArcConfigurationControl config = new ArcConfigurationControl(this);
				tab.AddControl(config, VFP.Forms.Common.WidthAdjust.HalfWidth);

				ArcStatusControl status = new ArcStatusControl(this);
				tab.AddControl(status, VFP.Forms.Common.WidthAdjust.HalfWidth);
			}

			return tab;
		}

		/// <summary>
		/// Builds the pulsing status sub-tab from four half-width controls in two groups of two,
		/// with a flow-break dummy between the groups.
		/// </summary>
		protected override System.Windows.Forms.Control GetPulsingStatusSubTabControl()
		{
			// Uses the auto-refresh flow base instead of ConfigurationPageFlowLayout, which the
			// arc tab uses. Its direction is set through Flow, not FlowDirection.
			ConfigurationAutoRefreshFlowLayoutBase flow = new ConfigurationAutoRefreshFlowLayoutBase();
			flow.Flow = System.Windows.Forms.FlowDirection.TopDown;

			// Added first, ahead of the measured-parameters control; the two share the group
			// before the flow break.
			PulseWarningErrorThresholdControl threshold = new PulseWarningErrorThresholdControl(this);
			flow.AddControl(threshold, VFP.Forms.Common.WidthAdjust.HalfWidth);

			// The Format2 burst and delay-times control matches the
			// IMeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2 interface this class
			// declares. Like the others, it is given this device.
			MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control measured = new MeasuredPulsingParametersPsyncBurstOutputDelayTimesFormat2Control(this);
			flow.AddControl(measured, VFP.Forms.Common.WidthAdjust.HalfWidth);

			// The dummy sits between the second and third controls, so moving an AddControl call
			// across it changes which group a panel falls in.
			flow.AddFlowBreakDummy();

			// These two form the group after the flow break, in the order they are added here.
			PulseWarningFaultStatusControl warningFault = new PulseWarningFaultStatusControl(this);
			flow.AddControl(warningFault, VFP.Forms.Common.WidthAdjust.HalfWidth);

			PulsingCapabilitiesControl capabilities = new PulsingCapabilitiesControl(this);
			flow.AddControl(capabilities, VFP.Forms.Common.WidthAdjust.HalfWidth);

			return flow;
		}

		/// <summary>
		/// Rebuilds the logging tree from scratch on each call. The ALTEVEL mode check wins over
		/// Features.DualPulsing; the Pulsing and Statistics categories are appended after whichever
		/// branch ran, so they always come last.
		/// </summary>
		protected override void SetupLoggingEntries()
		{
			// Empties the list left by a previous call. Each branch below then assigns a new list,
			// so entries from an earlier mode or feature set are not carried into the rebuilt
			// tree.
			LoggingEntries.Clear();

			// In ALTEVEL mode every snapshot entry comes from the "222" snapshot, whose offsets
			// differ from the "219" layout below, for example Forward Power at 0 here against 2
			// there. Offsets must not be copied between branches.
			if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
			{
				// Flat layout for VFPMode.AE. The RF Off fields mirror the RF On fields 24 bytes
				// later, for example Setpoint at 6 and State 0 Setpoint at 30. Power fields are
				// spaced two bytes apart and impedance fields four. Only this branch adds the
				// buck, ADC and corrected-voltage block up to the Int32 at 116, so the snapshot
				// reply needs at least 120 bytes. It also adds command 182 with selector 0x02
				// (four Int32 values at 0, 4, 8, 12), command 207 with {9, 0, 0, 0} (three UInt16
				// values at 0, 2, 4), the tuning reads and the two water temperatures.
				LoggingEntries = new List<LoggingEntry>()
				{
					#region RF On

					new LoggingVariable("Forward Power", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 0)
					),

					new LoggingVariable("Reflected Power", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 2)
					),

					new LoggingVariable("Delivered Power", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 4)
					),

					new LoggingVariable("Setpoint", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 6)
					),

					new LoggingVariable("Real Impedance (R)", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 8)
					),

					new LoggingVariable("Reactive Impedance (X)", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)
					),

					new LoggingVariable("Actual Frequency (KHz)", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 16, typeof(UInt32))
					),

					new LoggingVariable("Regulation Mode", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 20, typeof(Byte))
					),

					#endregion

					#region RF Off

					new LoggingVariable("State 0 Forward Power", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 24)
					),

					new LoggingVariable("State 0 Reflected Power", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 26)
					),

					new LoggingVariable("State 0 Delivered Power", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 28)
					),

					new LoggingVariable("State 0 Setpoint", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 30)
					),

					new LoggingVariable("State 0 Real Impedance (R)", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 32)
					),

					new LoggingVariable("State 0 Reactive Impedance (X)", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)
					),

					new LoggingVariable("State 0 Actual Frequency (KHz)", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 40, typeof(UInt32))
					),

					new LoggingVariable("State 0 Regulation Mode", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 44, typeof(Byte))
					),

					#endregion

					#region Buck Commands

					new LoggingVariable("Process Status 1", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 46, typeof(Byte))
					),

					new LoggingVariable("Process Status 2", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 47, typeof(Byte))
					),

					new LoggingVariable("Process Status 3", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))
					),

					new LoggingVariable("Process Status 4", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 49, typeof(Byte))
					),

					new LoggingVariable("Control Loop Status", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 52, typeof(UInt16))
					),

					new LoggingVariable("Control Mode", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 55, typeof(Byte))
					),

					new LoggingVariable("User Card Input Latch", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 56, typeof(Byte))
					),

					new LoggingVariable("User Card Output Latch", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 57, typeof(Byte))
					),

					new LoggingVariable("User Card DAC 1 State: CH 0", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 58, typeof(UInt16))
					),

					new LoggingVariable("User Card DAC 1 State: CH 1", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 60, typeof(UInt16))
					),

					new LoggingVariable("User Card DAC 1 State: CH 2", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 62, typeof(UInt16))
					),

					new LoggingVariable("User Card DAC 1 State: CH 3", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 64, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 66, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 68, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 70, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 72, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 74, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 76, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 78, typeof(UInt16))
					),

					new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 80, typeof(UInt16))
					),

					new LoggingVariable("Buck ADC: CH 0", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 82, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 1", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 83, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 2", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 84, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 4", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 85, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 5", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 86, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 6", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 87, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 3", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 88, typeof(Byte))
					),

					new LoggingVariable("Buck ADC: CH 7", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 89, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 0", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 90, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 1", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 91, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 2", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 92, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 3", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 93, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 4", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 94, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 5", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 95, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 6", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 96, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 7", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 97, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 8", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 98, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 9", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 99, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 10", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 100, typeof(Byte))
					),

					new LoggingVariable("RF Control ADC: CH 11", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 101, typeof(Byte))
					),

					new LoggingVariable("Corrected Voltage - Reflected Q", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 104, typeof(Int32))
					),

					new LoggingVariable("Corrected Voltage - Reflected I", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 108, typeof(Int32))
					),

					new LoggingVariable("Corrected Voltage - Forward Q", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 112, typeof(Int32))
					),

					new LoggingVariable("Corrected Voltage - Forward I", "222",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 116, typeof(Int32))
					),

					new LoggingVariable("Corrected Power - Reflected Q", "182-2",
						() => LoggingGetVarData_CmdStandard(182, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(Int32))
					),

					new LoggingVariable("Corrected Power - Reflected I", "182-2",
						() => LoggingGetVarData_CmdStandard(182, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_Standard(data, 4, typeof(Int32))
					),

					new LoggingVariable("Corrected Power - Forward Q", "182-2",
						() => LoggingGetVarData_CmdStandard(182, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_Standard(data, 8, typeof(Int32))
					),

					new LoggingVariable("Corrected Power - Forward I", "182-2",
						() => LoggingGetVarData_CmdStandard(182, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_Standard(data, 12, typeof(Int32))
					),

					new LoggingVariable("Phase 1 Line Voltage", "207-9",
						() => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("Phase 2 Line Voltage", "207-9",
						() => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 2, typeof(UInt16))
					),

					new LoggingVariable("Phase 3 Line Voltage", "207-9",
						() => LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
						(data) => LoggingParseVarData_Standard(data, 4, typeof(UInt16))
					),

					#endregion

					#region Tuning Commands

					new LoggingVariable("Tuning Min Frequency", "144",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_LDMOS__PARAMETER_SET__MIN_FREQ, new byte[0]),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
					),

					new LoggingVariable("Tuning Max Frequency", "145",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_LDMOS__PARAMETER_SET__MAX_FREQ, new byte[0]),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
					),

					new LoggingVariable("Tuning Step Up Gain", "248-3",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 3, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("Tuning Step Down Gain", "248-4",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 4, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("Tuning Gain Delay", "248-23",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 23, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("State 1 Tune Start Frequency", "146 S1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_LDMOS__PARAMETER_SET__START_FREQ, new byte[] { 0x01 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
					),

					new LoggingVariable("State 1 Retuning Threshold", "158 S1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_LDMOS__PARAMETER_SET__RETUNE_THRESHOLD, new byte[] { 0x01 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
					),

					new LoggingVariable("State 1 High Gamma Threshold", "248-6 S1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 6, 0, 1, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("State 1 Low Gamma Threshold", "248-7 S1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 7, 0, 1, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("State 1 Tune Mask Time", "248-94 S1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 94, 0, 3, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("State 0 Tune Start Frequency", "146 S0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_LDMOS__PARAMETER_SET__START_FREQ, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
					),

					new LoggingVariable("State 0 Retuning Threshold", "158 S0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_LDMOS__PARAMETER_SET__RETUNE_THRESHOLD, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
					),

					new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 6, 0, 2, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 7, 0, 2, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					new LoggingVariable("State 0 Tune Mask Time", "248-94 S0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 94, 0, 1, 0 }),
						(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
					),

					#endregion

					#region Misc Commans

					new LoggingVariable("Warnings", "223-2",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_STATUS, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_CodeList(data)
					),

					new LoggingVariable("Faults", "223-1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_STATUS, new byte[] { 0x01 }),
						(data) => LoggingParseVarData_CodeList(data)
					),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_GENERATOR_INFORMATION, new byte[] { 0 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),

					new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_GENERATOR_INFORMATION, new byte[] { 1 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					),

					new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_GENERATOR_INFORMATION, new byte[] { 2 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					)

					#endregion
				};
			}
			else if (Features.DualPulsing)
			{
				// Dual-pulsing layout from the shared snapshot. State 1 fields start at offset 2,
				// and State 0 fields mirror them 24 bytes later, for example Forward Power at 2
				// and State 0 Forward Power at 26. Impedance starts at 12, so bytes 10 and 11 are
				// not read, and each impedance spans four bytes. Process Status 1 to 4 and Control
				// Mode sit at 50 to 54, after State 0 Regulation Mode at 48.
				LoggingEntries = new List<LoggingEntry>()
				{
					#region RF On

					new LoggingVariable("State 1 Forward Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 2)
					),

					new LoggingVariable("State 1 Reflected Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 4)
					),

					new LoggingVariable("State 1 Delivered Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 6)
					),

					new LoggingVariable("State 1 Setpoint", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 8)
					),

					new LoggingVariable("State 1 Real Impedance (R)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)
					),

					new LoggingVariable("State 1 Reactive Impedance (X)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)
					),

					new LoggingVariable("State 1 Actual Frequency (KHz)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))
					),

					new LoggingVariable("State 1 Regulation Mode", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))
					),

					#endregion

					#region RF Off

					new LoggingVariable("State 0 Forward Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 26)
					),

					new LoggingVariable("State 0 Reflected Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 28)
					),

					new LoggingVariable("State 0 Delivered Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 30)
					),

					new LoggingVariable("State 0 Setpoint", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 32)
					),

					new LoggingVariable("State 0 Real Impedance (R)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 36)
					),

					new LoggingVariable("State 0 Reactive Impedance (X)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 40)
					),

					new LoggingVariable("State 0 Actual Frequency (KHz)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 44, typeof(UInt32))
					),

					new LoggingVariable("State 0 Regulation Mode", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 48, typeof(Byte))
					),

					#endregion

					#region Buck Commands

					new LoggingVariable("Process Status 1", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))
					),

					new LoggingVariable("Process Status 2", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))
					),

					new LoggingVariable("Process Status 3", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))
					),

					new LoggingVariable("Process Status 4", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))
					),

					new LoggingVariable("Control Mode", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))
					),

					#endregion

					#region Misc Commans

					new LoggingVariable("Warnings", "223-2",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_STATUS, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_CodeList(data)
					),

					new LoggingVariable("Faults", "223-1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_STATUS, new byte[] { 0x01 }),
						(data) => LoggingParseVarData_CodeList(data)
					),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_GENERATOR_INFORMATION, new byte[] { 0 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					)

					#endregion
				};
			}
			else
			{
				// Single-state layout. It uses the same offsets as the State 1 block of the
				// dual-pulsing list, with unprefixed names, and has no State 0 block. Process
				// Status and Control Mode are still read at 50 to 54, so the offsets do not shift
				// when the State 0 fields are left out. Only the choice of fields differs between
				// the two branches.
				LoggingEntries = new List<LoggingEntry>()
				{
					#region RF On

					new LoggingVariable("Forward Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 2)
					),

					new LoggingVariable("Reflected Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 4)
					),

					new LoggingVariable("Delivered Power", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 6)
					),

					new LoggingVariable("Setpoint", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_PowerSnapshot(data, 8)
					),

					new LoggingVariable("Real Impedance (R)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 12)
					),

					new LoggingVariable("Reactive Impedance (X)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_ImpedanceSnapshot(data, 16)
					),

					new LoggingVariable("Actual Frequency (KHz)", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 20, typeof(UInt32))
					),

					new LoggingVariable("Regulation Mode", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 24, typeof(Byte))
					),

					#endregion

					#region Buck Commands

					new LoggingVariable("Process Status 1", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 50, typeof(Byte))
					),

					new LoggingVariable("Process Status 2", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 51, typeof(Byte))
					),

					new LoggingVariable("Process Status 3", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 52, typeof(Byte))
					),

					new LoggingVariable("Process Status 4", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 53, typeof(Byte))
					),

					new LoggingVariable("Control Mode", "219",
						() => LoggingGetVarData_Snapshot(),
						(data) => LoggingParseVarData_Standard(data, 54, typeof(Byte))
					),

					#endregion

					#region Misc Commans

					new LoggingVariable("Warnings", "223-2",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_STATUS, new byte[] { 0x02 }),
						(data) => LoggingParseVarData_CodeList(data)
					),

					new LoggingVariable("Faults", "223-1",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_STATUS, new byte[] { 0x01 }),
						(data) => LoggingParseVarData_CodeList(data)
					),

					new LoggingVariable("Coldplate Temperature(°C)", "228-0",
						() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_GENERATOR_INFORMATION, new byte[] { 0 }),
						(data) => LoggingParseVarData_Temperatures(data, 0)
					)

					#endregion
				};
			}

			// Settings come from command 172, with the parameter number as the first of two
			// payload bytes and the value read at offset 0. Most settings are UInt16. Delays, the
			// input fault timeout and the max on times are UInt32, and Slave Duty Cycle is a
			// UInt32 read with a 0.1M multiplier, so its parser differs from its neighbours.
			if (Features.Pulsing)
			{
				// Measured entries reuse sub-function 65 of command 248. The payload pairs 65,0 /
				// n,0 / k,0 carry the same selector n and second value k as the Get methods at the
				// end of the class: n is 0, 1 or 2 with k = 2 for frequency and duty, and n = 3
				// with k = 1 for the delays. Frequency is a UInt32 at 0 and duty a UInt16 at 4,
				// both with a 0.1M multiplier, while those methods return raw values. The two
				// delays are floats at 0 and 4.
				LoggingEntries.Add(new LoggingCategory("Pulsing")
				{
					LoggingEntries = new List<LoggingEntry>()
					{
						#region Pulse Settings

						new LoggingVariable("Pulsing Mode", "172-1",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 1, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						),

						new LoggingVariable("Pulse Sync Output", "172-2",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 2, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						), 

						new LoggingVariable("Pulsing Enabled", "172-3",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 3, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						),

						new LoggingVariable("Sync Input Delay", "172-4",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 4, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
						),

						new LoggingVariable("Explicit Enable Mode", "172-6",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 6, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						),

						new LoggingVariable("Enable State", "172-7",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 7, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						),

						new LoggingVariable("Pulse / Arc Management Mode", "172-8",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 8, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						),

						new LoggingVariable("Slave Max On Time", "172-9",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 9, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
						),

						new LoggingVariable("Pulse Sync Output Mode", "172-10",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 10, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt16))
						),

						new LoggingVariable("Slave Duty Cycle", "172-11",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 11, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)
						),

						new LoggingVariable("State 1 Sync Delay", "172-12",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 12, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
						),

						new LoggingVariable("State 0 Sync Delay", "172-13",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 13, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
						),

						new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18",  
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 18, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
						),

						new LoggingVariable("State 0 Max On Time", "172-19",
							() => LoggingGetVarData_CmdStandard(172, new byte[] { 19, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(UInt32))
						),

						#endregion

						#region Measured Parameters

						new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 0, 0, 2, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)
						),

						new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 0, 0, 2, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1M)
						),

						new LoggingVariable("RF Output Measured Frequency", "248-65-1",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 1, 0, 2, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)
						),

						new LoggingVariable("RF Output Measured DutyCycle", "248-65-1",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 1, 0, 2, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1M)
						),

						new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 2, 0, 2, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 0, typeof(UInt32), 0.1M)
						),

						new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 2, 0, 2, 0 }),
							(data) => LoggingParseVarData_StandardMultiplier(data, 4, typeof(UInt16), 0.1M)
						),

						new LoggingVariable("State 1 Measured Delay", "248-65-3",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 3, 0, 1, 0 }),
							(data) => LoggingParseVarData_Standard(data, 0, typeof(float))
						),

						new LoggingVariable("State 0 Measured Delay", "248-65-3",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 65, 0, 3, 0, 1, 0 }),
							(data) => LoggingParseVarData_Standard(data, 4, typeof(float))
						)

						#endregion
					}
				});
			}

			// Every statistic comes from one reply to sub-function 60 of command 248, laid out as
			// 40 four-byte slots. State 1 occupies 0 to 60, State 0 occupies 64 to 124, and pulse
			// frequency and duty cycle occupy 128 to 156. Within each block the slots run min,
			// max, average, standard deviation for forward, reflected and delivered power and then
			// frequency. For example, State 0 Avg Sample Reflected Power is at 64 + 16 + 8 = 88.
			if (Features.Statistics)
			{
				// Power slots go through LoggingParseVarData_PowerStatistics, while frequency and
				// pulsing slots are plain UInt32 reads. A new slot therefore needs the parser that
				// matches its quantity as well as the next free offset.
				LoggingEntries.Add(new LoggingCategory("Statistics")
				{
					LoggingEntries = new List<LoggingEntry>()
					{
						#region State 1

						new LoggingVariable("State 1 Min Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 0)
						),

						new LoggingVariable("State 1 Max Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 4)
						),

						new LoggingVariable("State 1 Avg Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 8)
						),

						new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 12)
						),




						new LoggingVariable("State 1 Min Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 16)
						),

						new LoggingVariable("State 1 Max Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 20)
						),

						new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 24)
						),

						new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 28)
						),




						new LoggingVariable("State 1 Min Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 32)
						),

						new LoggingVariable("State 1 Max Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 36)
						),

						new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 40)
						),

						new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 44)
						),




						new LoggingVariable("State 1 Min Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 48, typeof(UInt32))
						),

						new LoggingVariable("State 1 Max Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 52, typeof(UInt32))
						),

						new LoggingVariable("State 1 Avg Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 56, typeof(UInt32))
						),

						new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 60, typeof(UInt32))
						),

						#endregion

						#region State 0

						new LoggingVariable("State 0 Min Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 64)
						),

						new LoggingVariable("State 0 Max Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 68)
						),

						new LoggingVariable("State 0 Avg Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 72)
						),

						new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 76)
						),




						new LoggingVariable("State 0 Min Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 80)
						),

						new LoggingVariable("State 0 Max Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 84)
						),

						new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 88)
						),

						new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 92)
						),




						new LoggingVariable("State 0 Min Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 96)
						),

						new LoggingVariable("State 0 Max Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 100)
						),

						new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 104)
						),

						new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_PowerStatistics(data, 108)
						),




						new LoggingVariable("State 0 Min Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 112, typeof(UInt32))
						),

						new LoggingVariable("State 0 Max Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 116, typeof(UInt32))
						),

						new LoggingVariable("State 0 Avg Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 120, typeof(UInt32))
						),

						new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 124, typeof(UInt32))
						),

						#endregion

						#region Pulsing Params

						new LoggingVariable("Pulsing Frequency Min Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 128, typeof(UInt32))
						),

						new LoggingVariable("Pulsing Frequency Max Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 132, typeof(UInt32))
						),

						new LoggingVariable("Pulsing Frequency Avg Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 136, typeof(UInt32))
						),

						new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 140, typeof(UInt32))
						),




						new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 144, typeof(UInt32))
						),

						new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 148, typeof(UInt32))
						),

						new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 152, typeof(UInt32))
						),

						new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60",
							() => LoggingGetVarData_CmdStandard(Device.COMMAND__AE_CUSTOM, new byte[] { 60, 0x00 }),
							(data) => LoggingParseVarData_Standard(data, 156, typeof(UInt32))
						)

						#endregion


					}
				});
			}
		}

		#region Arc Management Config and Status

		/// <summary>
		/// Sends command 36 with selector byte 0x13 followed by the count as an unsigned 16-bit
		/// value; the return code from Comm.Execute is passed back unchanged, so callers must
		/// compare it against ALTEVEL.AE_AEBUS_RET_SUCCESS themselves.
		/// </summary>
		public virtual int SetMaxAllowedArcsBeforeFaulting(ushort count)
		{
			// Pairs with GetMaxAllowedArcsBeforeFaulting, which reads the same setting back
			// through command 199 with selector 0x16. Throughout this region, writes go through
			// command 36 and reads through command 199.
			AEBusCmdData cmd = new AEBusCmdData(36);
			cmd.WriteByte(0x13);
			cmd.WriteUShort(count);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sends command 36 with selector 0x14 and no further payload. The return code from
		/// Comm.Execute comes back unchanged for the caller to check, and no reply data is decoded.
		/// </summary>
		public virtual int ResetArcEventsBeforeFaulting()
		{
			AEBusCmdData cmd = new AEBusCmdData(36);
			cmd.WriteByte(0x14);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Uses the same selector 0x14 as ResetArcEventsBeforeFaulting but follows it with a 16-bit
		/// zero, so the two requests differ only in that trailing value. The return code is passed
		/// back without being checked here.
		/// </summary>
		public virtual int ResetMaxAllowedArcsBeforeFaulting()
		{
			AEBusCmdData cmd = new AEBusCmdData(36);
			cmd.WriteByte(0x14);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Reads the count set by SetMaxAllowedArcsBeforeFaulting as a UInt16 at reply offset 0,
		/// the same width as the value that method writes.
		/// </summary>
		public int GetMaxAllowedArcsBeforeFaulting(out ushort count)
		{
			// Zeroed first, so a failed request leaves count at 0 and the return code is the only
			// sign of failure.
			count = 0;
			AEBusCmdData cmd = new AEBusCmdData(199);
			cmd.WriteByte(0x16);
			int rc = Comm.Execute(cmd, true);
			// ReceivedData is decoded only after success. Any other code goes straight back to the
			// caller with count still 0.
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			// BitConverter uses the machine's byte order, little-endian on typical Windows PCs, so
			// reply bytes 0x05, 0x00 give 5. A reply shorter than two bytes makes it throw.
			count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return rc;
		}

		/// <summary>
		/// Reads the arc event tally with command 199 and selector 0x17. Unlike the 16-bit maximum
		/// it is a UInt32, so it needs four reply bytes.
		/// </summary>
		public int GetArcEventsBeforeFaulting(out uint eventsBeforeFaulting)
		{
			// Zeroed before the request so that a failure returns 0 alongside the error code.
			eventsBeforeFaulting = 0;
			AEBusCmdData cmd = new AEBusCmdData(199);
			cmd.WriteByte(0x17);
			int rc = Comm.Execute(cmd, true);
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			// For example, reply bytes 0x2C, 0x01, 0x00, 0x00 decode to 300 on a little-endian
			// machine. Fewer than four bytes make BitConverter throw.
			eventsBeforeFaulting = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return rc;
		}

		#endregion

		/// <summary>
		/// Reads through sub-function 65 with first value 0 and second value 2. The logging tree
		/// repeats the same request as payload {65, 0, 0, 0, 2, 0}.
		/// </summary>
		public override int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
		{
			// Both outputs are zeroed before the request, so a failed call reports 0 for each.
			frequency = 0;
			dutyCycle = 0;

			AEBusCmdData cmd = new AEBusCmdData(Device.COMMAND__AE_CUSTOM);
			// The sub-function is set through SubCommand and not written into the payload, which
			// then holds only the two 16-bit values below.
			cmd.SubCommand = 65;
			cmd.WriteUShort(0);
			cmd.WriteUShort(2);

			// Any non-success code returns at once with both outputs still 0. Callers must check
			// rc before trusting frequency or dutyCycle, because a zero reading looks the same.
			int rc = Comm.Execute(cmd, true);
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			// The reply needs at least six bytes: a UInt32 frequency at 0 and a UInt16 duty cycle
			// at 4. Both are returned unscaled, whereas the logging entries for the same reply
			// pass a 0.1M multiplier.
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

			return rc;
		}

		/// <summary>
		/// Same request and reply layout as GetMeasuredPulsingParametersPSyncIn except that the
		/// first value is 1. That value alone decides which measurement comes back.
		/// </summary>
		public override int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
		{
			frequency = 0;
			dutyCycle = 0;

			AEBusCmdData cmd = new AEBusCmdData(Device.COMMAND__AE_CUSTOM);
			cmd.SubCommand = 65;
			// Selector 1; the logging tree sends the same request as {65, 0, 1, 0, 2, 0}.
			cmd.WriteUShort(1);
			cmd.WriteUShort(2);

			int rc = Comm.Execute(cmd, true);
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			// Frequency at 0 and duty at 4 again, so a reply shorter than six bytes makes one of
			// these reads throw.
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

			return rc;
		}

		/// <summary>
		/// Selector 2, with the same second value 2 and the same frequency-then-duty reply layout
		/// as the other two overrides.
		/// </summary>
		public override int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
		{
			frequency = 0;
			dutyCycle = 0;

			AEBusCmdData cmd = new AEBusCmdData(Device.COMMAND__AE_CUSTOM);
			cmd.SubCommand = 65;
			// The first 2 is the selector; the second is the value shared by all three frequency
			// and duty requests. Both are written as 16-bit values in this order.
			cmd.WriteUShort(2);
			cmd.WriteUShort(2);

			int rc = Comm.Execute(cmd, true);
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

			return rc;
		}

		/// <summary>
		/// Sends selector 3 with second value 1 and decodes two 32-bit floats, State 1 at offset 0
		/// and State 0 at 4. The logging tree's two Measured Delay entries repeat this request.
		/// </summary>
		public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
		{
			state1Delay = 0;
			state0Delay = 0;

			AEBusCmdData cmd = new AEBusCmdData(Device.COMMAND__AE_CUSTOM);
			cmd.SubCommand = 65;
			cmd.WriteUShort(3);
			// Second value 1, as in the delay-times request below, instead of the 2 used by the
			// three frequency and duty overrides.
			cmd.WriteUShort(1);

			// On failure both delays stay 0, so only the return code separates an error from a
			// real zero reading.
			int rc = Comm.Execute(cmd, true);
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			// ToSingle reads the four bytes as an IEEE 754 float, so reply bytes 0x00, 0x00, 0x20,
			// 0x41 yield 10.0 for State 1 on a little-endian machine.
			state1Delay = BitConverter.ToSingle(cmd.ReceivedData, 0);
			state0Delay = BitConverter.ToSingle(cmd.ReceivedData, 4);

			return rc;
		}

		/// <summary>
		/// Same shape as GetMeasuredPulsingParametersStateRFOutputDelays but with selector 4. The
		/// two values come back as unsigned integers instead of floats, so the eight reply bytes
		/// are read with ToUInt32.
		/// </summary>
		public virtual int GetMeasuredPulsingParametersStateRFOutputDelayTimes(out uint state1Delay, out uint state0Delay)
		{
			state1Delay = 0;
			state0Delay = 0;

			AEBusCmdData cmd = new AEBusCmdData(Device.COMMAND__AE_CUSTOM);
			cmd.SubCommand = 65;
			cmd.WriteUShort(4);
			cmd.WriteUShort(1);

			// A non-success code returns with both outputs at 0 and the reply left undecoded.
			int rc = Comm.Execute(cmd, true);
			if (rc != AE.AE_AEBUS_RET_SUCCESS)
				return rc;

			// State 1 is at offset 0 and State 0 at 4, the same order as the float variant. Bytes
			// 0xE8, 0x03, 0x00, 0x00 at offset 0 give 1000 on a little-endian machine.
			state1Delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			state0Delay = BitConverter.ToUInt32(cmd.ReceivedData, 4);

			return rc;
		}
	}
}
