/*
 * Extends the Device_7432011_L00 device with its own configuration window, pulsing, auto-stability
 * and user-card tabs, a replacement logging list for one application mode, and bus commands for
 * user-card low scale, pulse measurement delays and RF bias DAC settings. The tab builders pass
 * this same object to each control, typed as the interface that control takes. Every setter sends
 * command 118 and every getter sends command 248, and a shared subcommand (72, 77, 300 or 301)
 * ties each pair to one setting. Setters write 16-bit values and getters read 16-bit values from
 * the reply, and every method returns the result code from Comm.Execute unchanged.
 */
namespace VFP.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    using AECommLibrary;

    using VFP;
    using VFP.Communication;
    using VFP.Forms;
    using VFP.Forms.Common;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.AutoStability;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Logging;
    using VFP.Lib;


    internal partial class Device_7432011_P00 : Device_7432011_L00, IPulseMeasurementDelays, IAutoStabilityRFBias, IAutoStability, IUserCardLowScale
    {
        /// <summary>
        /// Adds no state of its own; the bus link and communication parameters go straight to the
        /// base constructor.
        /// </summary>
        public Device_7432011_P00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        /// <summary>
        /// Builds a fresh form instead of adding to the base form, so a tab appears for this device
        /// only if it is added here; tabs are added in the order of these calls.
        /// </summary>
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm configurationForm = new ConfigurationForm();

            // These six tabs are added for every unit, whatever the Features flags say.
            configurationForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configurationForm.AddTab("Network", GetNetworkTabControl(), true);
            configurationForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configurationForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configurationForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            configurationForm.AddTab("RTC", GetRTCTabControl(), true);
            // Four tabs are gated on Features flags (Arc Management, CEX, Pulsing, IMD); when a
            // flag is false its builder is never called, so no control for that tab is
            // constructed.
            if (Features.ArcManagement)
            {
                configurationForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                configurationForm.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                // Calls the GetPulsingTabControl override below, so this device's pulsing layout,
                // including the measurement delay control, is what appears here.
                configurationForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // Frequency, Recipe, User Card, Auto Stability and PIN are always added, placed
            // between the gated tabs, so a gated tab that is skipped leaves the order of the
            // others unchanged.
            configurationForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configurationForm.AddTab("Recipe", GetRecipeTabControl(), true);
            // GetUserCardTabControl is declared virtual in this class, so a subclass can supply a
            // different user card control without touching this method.
            configurationForm.AddTab("User Card", GetUserCardTabControl(), true);
            // Resolves to the override below, which returns the RF bias variant of the
            // auto-stability control.
            configurationForm.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            configurationForm.AddTab("PIN", GetPINTabControl(), false);
            if (Features.IMD)
            {
                configurationForm.AddTab("IMD", GetIMDTabControl(), false);
            }

            return configurationForm;
        }

        /// <summary>
        /// Lays out five pulsing controls, each at half width, in a top-down flow, with a break
        /// between the first two and the last three.
        /// </summary>
        protected override Control GetPulsingTabControl()
        {
            // TopDown stacks controls vertically in the order they are added, so moving an
            // AddControl call moves that control's position.
            var pulsingTabControl = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.TopDown,
            };

            // The `as` casts give null instead of throwing when the object does not implement the
            // interface; IPulseMeasurementDelays is declared on this class, so that cast always
            // succeeds, while the others depend on what the base type implements.
            var pulsingModeControl = new PulsingModeControl(this as IPulsingMode);
            pulsingTabControl.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);
            var pulsingParametersControl = new PulsingParametersControl(this as IPulsingParameters);
            pulsingTabControl.AddControl(pulsingParametersControl, WidthAdjust.HalfWidth);
            // Separates the mode and parameters controls from the sync delay, slave max on-time
            // and measurement delay controls that follow.
            pulsingTabControl.AddFlowBreakDummy();
            var syncDelayControl = new SyncDelaySinglePulsingControl(this as ISyncDelaySinglePulsing);
            pulsingTabControl.AddControl(syncDelayControl, WidthAdjust.HalfWidth);
            var slaveMaxOnTimeControl = new SlaveMaxOnTimeControl(this as ISlaveMaxOnTime);
            pulsingTabControl.AddControl(slaveMaxOnTimeControl, WidthAdjust.HalfWidth);
            // Of the five controls, only this one uses an interface implemented in this file; its
            // values go through Set/GetPulsingMeasurementDelays with subcommand 77.
            var pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this as IPulseMeasurementDelays);
            pulsingTabControl.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);

            return pulsingTabControl;
        }

        /// <summary>
        /// Replaces the base auto-stability tab with a single control typed on
        /// IAutoStabilityRFBias, which this class declares.
        /// </summary>
        protected override Control GetAutoStabilityTabControl()
        {
            return new AutoStabilityRFBiasControl(this as IAutoStabilityRFBias);
        }

        /// <summary>
        /// Added here as a new virtual member rather than an override, and called only from
        /// GetConfigurationForm above.
        /// </summary>
        protected virtual Control GetUserCardTabControl()
        {
            return new UserCardLowScaleControl(this as IUserCardLowScale);
        }

        /// <summary>
        /// Besides the snapshot key "222", each key names a command and its first argument byte,
        /// for example "182-2" is command 182 with data {2} and "207-9" is command 207 with
        /// {9,0,0,0}. Entries sharing a key read the same reply at different offsets: the four
        /// corrected power values are ints at 0, 4, 8 and 12, and the three line voltages are
        /// ushorts at 0, 2 and 4. Warnings and Faults are parsed as code lists, and each
        /// temperature has its own key and reads a ushort at offset 0. List order is display order,
        /// not offset order (Regulation Mode at 28 precedes offset 20).
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Logging
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In ALTEVEL mode this list replaces the base entries completely; other modes fall
                // through to base.SetupLoggingEntries. Most entries share key "222" and
                // LoggingGetVarData_Snapshot, so each reads a field at a fixed byte offset in the
                // same snapshot reply. Offsets and types must stay in line with the reply layout;
                // for example a uint at 16 takes bytes 16 to 19, and a ushort at 26 takes bytes 26
                // and 27.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_PowerSnapshot(data, 0))),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_PowerSnapshot(data, 2))),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_PowerSnapshot(data, 4))),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_PowerSnapshot(data, 6))),
                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_ImpedanceSnapshot(data, 8))),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_ImpedanceSnapshot(data, 12))),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 16, typeof(uint)))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 28, typeof(byte)))),
                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 20, typeof(byte)))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 21, typeof(byte)))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 22, typeof(byte)))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 23, typeof(byte)))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 26, typeof(ushort)))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 29, typeof(byte)))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 30, typeof(byte)))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 31, typeof(byte)))),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 32, typeof(ushort)))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 34, typeof(ushort)))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 36, typeof(ushort)))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 38, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 40, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 42, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 44, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 46, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 48, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 50, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 52, typeof(ushort)))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 54, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 56, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 58, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 60, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 62, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 64, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 66, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 68, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 70, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 72, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 74, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 76, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 78, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 4", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 80, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 5", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 82, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 6", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 84, typeof(ushort)))),
                    new LoggingVariable("User Card ADC: CH 7", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 86, typeof(ushort)))),
                    new LoggingVariable("ERV Board ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 88, typeof(ushort)))),
                    new LoggingVariable("ERV Board ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 90, typeof(ushort)))),
                    new LoggingVariable("DC Rail ADC Monitor Status", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 92, typeof(ushort)))),
                    new LoggingVariable("RF Bias DAC Monitor Status", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 94, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 96, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 98, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 100, typeof(ushort)))),
                    new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 102, typeof(ushort)))),
                    new LoggingVariable("Measurement ADC: CH 0", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 104, typeof(ushort)))),
                    new LoggingVariable("Measurement ADC: CH 1", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 106, typeof(ushort)))),
                    new LoggingVariable("Measurement ADC: CH 2", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 108, typeof(ushort)))),
                    new LoggingVariable("Measurement ADC: CH 3", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 110, typeof(ushort)))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 112, typeof(uint)))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 116, typeof(uint)))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 120, typeof(uint)))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, (data => LoggingParseVarData_Standard(data, 124, typeof(uint)))),
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[] { 2 });}, (data => LoggingParseVarData_Standard(data, 0, typeof(int)))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[] { 2 });}, (data => LoggingParseVarData_Standard(data, 4, typeof(int)))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[] { 2 });}, (data => LoggingParseVarData_Standard(data, 8, typeof(int)))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", ()=>{return LoggingGetVarData_CmdStandard(182, new byte[] { 2 });}, (data => LoggingParseVarData_Standard(data, 12, typeof(int)))),
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 });}, (data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[] { 9,0,0,0 });}, (data => LoggingParseVarData_Standard(data, 2, typeof(ushort)))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", ()=>{return LoggingGetVarData_CmdStandard(207, new byte[] { 9,0,0,0 });}, (data => LoggingParseVarData_Standard(data, 4, typeof(ushort)))),
                    new LoggingVariable("Warnings", "223-2", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[] { 2 });}, LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", ()=>{return LoggingGetVarData_CmdStandard(223, new byte[] { 1 });}, LoggingParseVarData_CodeList),
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{0});}, (data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))),
                    new LoggingVariable("DC Coldplate Thermistor Temperature(°C)", "228-2", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{2});}, (data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))),
                    new LoggingVariable("RF Coldplate Thermistor Temperature(°C)", "228-3", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{3});}, (data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))),
                    new LoggingVariable("Ambient Thermistor Temperature(°C)", "228-4", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{4});}, (data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))),
                    new LoggingVariable("Heated Thermistor Temperature(°C)", "228-5", ()=>{return LoggingGetVarData_CmdStandard(228, new byte[]{5});}, (data => LoggingParseVarData_Standard(data, 0, typeof(ushort)))), 
                };
                // The early return keeps base.SetupLoggingEntries from running and overwriting the
                // ALTEVEL-mode list built above.
                return;
            }
            base.SetupLoggingEntries();
        }

        #region IUserCardLowScale implementation

        /// <summary>
        /// Sets the user card low scale.
        /// </summary>
        /// <param name="UserCardLowScale">The user card low scale.</param>
        /// <returns></returns>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            // Command 118 writes a setting and the subcommand selects which one; subcommand 72 is
            // read back through command 248 in GetUserCardLowScale.
            AEBusCmdData busCmd = new AEBusCmdData(118);
            busCmd.SubCommand = 72;

            // The payload is the single 16-bit value; no range check is made here, so any ushort
            // from 0 to 65535 is sent as given.
            busCmd.WriteUShort(UserCardLowScale);

            // The result code is returned as is; callers compare it with ReturnCode.SUCCESS, as
            // the getters in this class do.
            int result = Comm.Execute(busCmd, true);

            return result;
        }

        #endregion

        #region IPulseMeasurementDelays implementation

        /// <summary>
        /// Sets the pulsing measurement delays.
        /// </summary>
        /// <param name="minimum">The minimum.</param>
        /// <param name="maximum">The maximum.</param>
        /// <param name="inflection">The inflection.</param>
        /// <returns></returns>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            // Subcommand 77 carries three ushorts; GetPulsingMeasurementDelays reads them back at
            // offsets 0, 2 and 4 in this same order.
            AEBusCmdData busCmd = new AEBusCmdData(118);
            busCmd.SubCommand = 77;

            // Written in the order minimum, maximum, inflection; nothing here checks that minimum
            // is at most maximum or that inflection lies between them, so the device receives the
            // values exactly as passed.
            busCmd.WriteUShort(minimum);
            busCmd.WriteUShort(maximum);
            busCmd.WriteUShort(inflection);

            int result = Comm.Execute(busCmd, true);

            return result;
        }

        /// <summary>
        /// Sets the RF bias DAC manual mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            // Subcommand 300 pairs with GetRFBiasDACManualMode, which reads the same setting
            // through command 248.
            AEBusCmdData busCmd = new AEBusCmdData(118);
            busCmd.SubCommand = 300;

            // The mode is sent as a raw 16-bit value; its meaning is not checked or mapped here.
            busCmd.WriteUShort(mode);

            int result = Comm.Execute(busCmd, true);

            return result;
        }


        /// <summary>
        /// Sets the RF bias DAC offset.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            // Subcommand 301 pairs with GetRFBiasDACOffset, which reads the value back through
            // command 248.
            AEBusCmdData busCmd = new AEBusCmdData(118);
            busCmd.SubCommand = 301;

            busCmd.WriteUShort(offset);

            int result = Comm.Execute(busCmd, true);

            return result;
        }


        /// <summary>
        /// Gets the user card low scale.
        /// </summary>
        /// <param name="lowScale">The low scale.</param>
        /// <returns></returns>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            // The out value is set to 0 first, so a caller that ignores the return code sees 0 on
            // failure instead of stale data.
            lowScale = 0;

            // Command 248 is the read counterpart of 118; the same subcommand 72 selects the user
            // card low scale.
            AEBusCmdData busCmd = new AEBusCmdData(248);
            busCmd.SubCommand = 72;

            int result = Comm.Execute(busCmd, true);

            // Returning early on failure skips the parse, so ReceivedData is read only after a
            // successful exchange.
            if (result != (int)ReturnCode.SUCCESS)
            {
                return result;
            }

            // BitConverter uses the machine's byte order; on a little-endian host, reply bytes
            // 0x10, 0x27 give 0x2710 = 10000. It throws if ReceivedData holds fewer than two
            // bytes.
            lowScale = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region IPulseMeasurementDelays implementation


        /// <summary>
        /// Gets the pulsing measurement delays.
        /// </summary>
        /// <param name="minimum">The minimum.</param>
        /// <param name="maximum">The maximum.</param>
        /// <param name="inflection">The inflection.</param>
        /// <returns></returns>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // All three outputs start at 0, so any failed exchange yields minimum = maximum =
            // inflection = 0.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData busCmd = new AEBusCmdData(248);
            busCmd.SubCommand = 77;

            // On a non-success code the method returns before touching ReceivedData, so the zeros
            // set above reach the caller.
            int result = Comm.Execute(busCmd, true);

            if (result != (int)ReturnCode.SUCCESS)
            {
                return result;
            }

            // The reply needs at least six bytes; on a little-endian host, bytes
            // 0x64,0x00,0xC8,0x00,0x2C,0x01 decode to minimum 100, maximum 200, inflection 300.
            minimum = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(busCmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Gets the RF bias DAC manual mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            // The parameter is ref rather than out and is never preset, so on failure the caller's
            // own value is left untouched.
            AEBusCmdData busCmd = new AEBusCmdData(248);
            busCmd.SubCommand = 300;

            int result = Comm.Execute(busCmd, true);
            
            // On failure the code is returned before ReceivedData is read, leaving mode as the
            // caller passed it.
            if (result != (int)ReturnCode.SUCCESS)
            {
                return result;
            }

            // Reads bytes 0 and 1 of the reply in the machine's byte order, the same width that
            // SetRFBiasDACManualMode writes.
            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }


        /// <summary>
        /// Gets the RF bias DAC offset.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            // Like GetRFBiasDACManualMode, this takes a ref parameter, so the caller must
            // initialise offset and keeps that value when the exchange fails.
            AEBusCmdData busCmd = new AEBusCmdData(248);
            busCmd.SubCommand = 301;

            int result = Comm.Execute(busCmd, true);

            if (result != (int)ReturnCode.SUCCESS)
            {
                return result;
            }

            // Only reached on success; reads the 16-bit offset from bytes 0 and 1, matching the
            // single ushort SetRFBiasDACOffset sends with subcommand 301.
            offset = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        #endregion

    }
}
