/*
 * Builds this device model's user interface: the main window with its power panel, left indicator
 * boxes, center readouts and inputs, right-hand info tabs and basic view, plus the pop-up bus-log,
 * bus-command and configuration forms. Which controls appear depends on Features flags and on
 * AppStatus.VFP_MODE, read each time a builder runs. Every status light gets a delegate that pulls
 * one bit from a byte array in the Snapshot, under ProcessStatus or ControlLoopStatus, so a light
 * shows the current snapshot whenever the control calls it. GetMainForm calls GetIndicatorBoxes
 * and GetBasicViewControl, and GetConfigurationForm calls the per-tab builders, several defined
 * here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7436016_A00
    {
        #region Main Form
        /// <summary>
        /// Assembles the main window: power panel, indicator boxes on the left, center controls,
        /// the right-hand sub-tab control, then the basic view. Controls appear in the order they
        /// are added, so reordering these calls reorders the layout. Each control is created fresh
        /// on every call and receives this device.
        /// </summary>
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl powerPanelControl = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerPanelControl);

            // Boxes go into the left panel in the order GetIndicatorBoxes lists them.
            foreach (UserControl c in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(c);
            }

            // WidthAdjust sets how much of the center panel a control spans. Control mode and
            // regulation mode are the only half-width pair among the center controls.
            FrequencyReadoutSingleDualPulsingControl frequencyReadoutControl = new FrequencyReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(frequencyReadoutControl, WidthAdjust.FullWidth);

            PowerReadoutSingleDualPulsingControl powerReadout = new PowerReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(powerReadout, WidthAdjust.FullWidth);

            ControlModeUserControl controlmode = new ControlModeUserControl(this);
            mainForm.AddCenterPanelControl(controlmode, WidthAdjust.HalfWidth);

            RegulationModeUserControl regmode = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regmode, WidthAdjust.HalfWidth);

            SetpointUserControl setpointinput = new SetpointUserControl(this);
            mainForm.AddCenterPanelControl(setpointinput, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl readbackBiasControl = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(readbackBiasControl, WidthAdjust.FullWidth);

            // infoControl collects the Info, optional Statistics, Status and Faults tabs, and is
            // then nested as the first page of unitInfoSubTabs.
            DeviceInfoBaseControl infoControl = new DeviceInfoBaseControl();
            UnitInfoControl pIUI = new UnitInfoControl(this);
            infoControl.AddTab("Info", pIUI);

            // The Statistics tab is added only in ALTEVEL mode, so the tab positions after "Info"
            // shift by one between modes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl pIAEP = new FenneRoControl(this);
                infoControl.AddTab("Statistics", pIAEP);
            }

            ProcessStatusControl statusControl = new ProcessStatusControl(this);
            infoControl.AddTab("Status", statusControl);

            FaultsWarningsControl faultsControl = new FaultsWarningsControl(this);
            infoControl.AddTab("Faults", faultsControl);

            // Right-aligned sub-tabs hold Unit Info and, with dual pulsing, a State 0 page.
            MainFormSubTabControl unitInfoSubTabs = new MainFormSubTabControl();
            unitInfoSubTabs.Alignment = TabAlignment.Right;
            unitInfoSubTabs.AddTab("Unit Info", infoControl);

            // With dual pulsing, a second set of frequency, power, regulation-mode and setpoint
            // controls is built with State set to 0 before being added. The center-panel copies
            // never have State assigned here.
            if (Features.DualPulsing)
            {
                MainFormFlowLayout state0Layout = new MainFormFlowLayout();
                // Controls on the State 0 page flow right to left.
                state0Layout.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl frc = new FrequencyReadoutSingleDualPulsingControl(this);
                frc.State = 0;
                state0Layout.AddControl(frc, WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl prc = new PowerReadoutSingleDualPulsingControl(this);
                prc.State = 0;
                state0Layout.AddControl(prc, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl rc = new RegulationModeDualPulsingControl(this);
                rc.State = 0;
                state0Layout.AddControl(rc, WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingControl sc = new SetpointDualLevelPulsingControl(this);
                sc.State = 0;
                state0Layout.AddControl(sc, WidthAdjust.FullWidth);

                unitInfoSubTabs.AddTab("State 0", state0Layout);
            }

            mainForm.AddRightPanelControl(unitInfoSubTabs, WidthAdjust.FullWidth);
            mainForm.AddBasicViewControl(GetBasicViewControl());
            return mainForm;
        }

        /// <summary>
        /// Chooses the dual-pulsing or standard basic view from Features.DualPulsing. Both get the
        /// same four single lights. Only Out Of Setpoint differs: the dual view pairs byte 0 bit 7
        /// with byte 2 bit 6 in one indicator, and the standard view reads byte 0 bit 7 alone. The
        /// last argument is true only for Faults and Warnings.
        /// </summary>
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl c = new BasicViewDualPulsingControl(this);
                // Arguments to GetProcessStatusBitValue are a byte index and a bit index. The
                // lambda is stored, not evaluated, so the bit is read each time the control
                // invokes it.
                c.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
                c.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
                c.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                c.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                c.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false);
                return c;
            }
            else
            {
                BasicViewStandardControl c = new BasicViewStandardControl(this);
                c.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
                c.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
                c.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                c.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                c.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false);
                return c;
            }
        }

        /// <summary>
        /// Returns the RF Status, Operation Status and Enabled Features boxes in every case,
        /// followed by Dual Pulsing when that feature is on and Limits in AE mode, so the list
        /// holds three to five boxes. The lights inside each box vary with Features.
        /// </summary>
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<System.Windows.Forms.UserControl> l = new List<UserControl>();

            IndicatorBoxBaseControl ibc = new IndicatorBoxBaseControl("RF Status");
            ibc.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
            ibc.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
            l.Add(ibc);

            IndicatorBoxBaseControl oc = new IndicatorBoxBaseControl("Operation Status");
            oc.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
            oc.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
            if (Features.CEX)
            {
                oc.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false);
            }

            // Out Of Setpoint and the tuning lights appear in this box only without dual pulsing.
            // With dual pulsing, the same lights appear as paired indicators in the Dual Pulsing
            // box, so none of them is listed in both.
            if (!Features.DualPulsing)
            {
                oc.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false);
                if (Features.Tuning)
                {
                    // Tuning is not a single bit; GetTuningIndicatorOn combines three
                    // ProcessStatus bits.
                    oc.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false);
                    oc.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false);
                }
            }          

            oc.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false);
            l.Add(oc);

            IndicatorBoxBaseControl ec = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                ec.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false);
            }
            if (Features.CEX)
            {
                ec.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false);
            }
            // Tuning Enabled follows the same split: it appears here only without dual pulsing,
            // and in the Dual Pulsing box otherwise.
            if (!Features.DualPulsing && Features.Tuning)
            {
                ec.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false);
            }
            if (Features.ArcManagement)
            {
                ec.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false);
            }
            // As implemented here, this light follows Features.HALO rather than a status byte, so
            // it does not change between snapshots.
            ec.AddIndicator("HALO", LEDColor.Green, () => GetHALOEnabledIndicatorOn(), false);
            ec.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false);
            l.Add(ec);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dc = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // In each dual indicator, the first delegate reads the byte 0 or 1 bit and the
                // second reads the matching byte 2 bit.
                dc.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false);
                if (Features.Tuning)
                {
                    dc.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false);
                    // Pairs GetTuningIndicatorOn, which uses bytes 0 and 1, with
                    // GetTuningState0IndicatorOn, which uses byte 2 together with byte 0.
                    dc.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false);
                    dc.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false);
                }
                l.Add(dc);
            }

            // The control-loop limit lights are built only in ALTEVEL mode. They read the
            // ControlLoopStatus snapshot, not ProcessStatus.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl lc = new IndicatorBoxBaseControl("Limits");
                // Limit lights read ControlLoopStatus byte 0 bits 0, 2, 4 and 6, and byte 1 bits 2
                // and 4.
                lc.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0), false);
                lc.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2), false);
                lc.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4), false);
                lc.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6), false);
                lc.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2), false);
                lc.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4), false);
                l.Add(lc);
            }

            return l;
        }

        /// <summary>
        /// Shifts the selected byte right by valBit and keeps the low bit. Example: with byte 3
        /// equal to 0x60, (3,5) gives 0x60 &gt;&gt; 5 = 3, and 3 &amp; 1 = 1, so true; (3,7) gives
        /// 0, so false. If GetSnapshotValue reports no value, the result is false. valByte must be
        /// inside the array or indexing throws. A valBit of 8 or more yields 0 for any byte.
        /// </summary>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] pstatbytes;
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out pstatbytes))
            {
                return ((pstatbytes[valByte] >> valBit) & 1) == 1;
            }
            return false;
        }

        /// <summary>
        /// Uses the same bit extraction as GetProcessStatusBitValue on the ControlLoopStatus
        /// snapshot, and returns false when that value is unavailable.
        /// </summary>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] pstatbytes;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out pstatbytes))
            {
                return ((pstatbytes[valByte] >> valBit) & 1) == 1;
            }
            return false;
        }

        /// <summary>
        /// True when byte 1 bit 4 and byte 0 bit 5 are set and byte 0 bit 0 is clear. Example: byte
        /// 0 = 0x20 and byte 1 = 0x10 give true; byte 0 = 0x21 gives false because bit 0 is set.
        /// Reads Snapshot[ProcessStatus] directly rather than through GetSnapshotValue, so the
        /// entry must exist and hold at least two bytes.
        /// </summary>
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] pstatbytes = Snapshot[SnapshotVars.ProcessStatus];

            bool state0TuningEn = ((pstatbytes[1] >> 4) & 1) == 1;
            bool state0IsTuned = (pstatbytes[0] & 1) == 1;
            bool outOfSetpoint = ((pstatbytes[0] >> 5) & 1) == 1;

            return (state0TuningEn && outOfSetpoint && !state0IsTuned);
        }

        /// <summary>
        /// Applies the same rule to byte 2: bit 7 set and bit 0 clear, plus byte 0 bit 5 set.
        /// Example: byte 2 = 0x80 and byte 0 = 0x20 give true; byte 2 = 0x81 gives false. Indexes
        /// the snapshot directly, so it needs at least three bytes.
        /// </summary>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] pstatbytes = Snapshot[SnapshotVars.ProcessStatus];

            bool state1TuningEn = ((pstatbytes[2] >> 7) & 1) == 1;
            bool state1IsTuned = (pstatbytes[2] & 1) == 1;
            bool outOfSetpoint = ((pstatbytes[0] >> 5) & 1) == 1;

            return (state1TuningEn && outOfSetpoint && !state1IsTuned);
        }

        /// <summary>
        /// Virtual, so a derived device can drive the HALO light from another source.
        /// </summary>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }
        #endregion

        #region Pop-Up Forms

        /// <summary>
        /// Creates a new bus-log form bound to this device on each call.
        /// </summary>
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        /// <summary>
        /// Creates a new bus-command form bound to this device on each call.
        /// </summary>
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        /// <summary>
        /// Tabs appear in the order they are added. Six always lead, then Arc Management, CEX,
        /// Pulsing and Dual Level Pulsing as their Features allow, then Frequency and Recipe,
        /// optional User Card, Reflected Power, Control Loop Gain, optional IMD, and finally PIN
        /// and Config File. The third AddTab argument is false for Arc Management, Pulsing,
        /// Frequency and PIN, and true for every other tab.
        /// </summary>
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();

            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);

            if (Features.ArcManagement)
            {
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }

            if (Features.CEX)
            {
                form.AddTab("CEX", GetCexTabControl(), true);
            }

            if (Features.Pulsing)
            {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            if (Features.DualPulsing)
            {
                form.AddTab("Dual Level Pulsing", GetDualLevelPulsingTabControl(), true);
            }

            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);

            if (Features.UserCard)
            {
                form.AddTab("User Card", GetUserCardTabControl(), true);
            }

            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            form.AddTab("Control Loop Gain", GetControlLoopGainTabControl(), true);
            if (Features.IMD)
            {
                form.AddTab("IMD", GetIMDTabControl(), true);
            }
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("Config File", GetConfigFileTabControl(), true);

            return form;
        }

        /// <summary>
        /// Supplies the Watchdog tab content bound to this device.
        /// </summary>
        protected override Control GetWatchDogTabControl()
        {
            WatchdogControl wc = new WatchdogControl(this);
            return wc;
        }
        /// <summary>
        /// Supplies the Power Limits tab as the correction-coefficient variant of the limits
        /// control.
        /// </summary>
        protected override Control GetPowerLimitsTabControl()
        {
            PowerLimitsCorrectionCoeffControl plc = new PowerLimitsCorrectionCoeffControl(this);
            return plc;
        }

        /// <summary>
        /// Returns the extended auto-stability control as this device's auto-stability tab content.
        /// </summary>
        protected override Control GetAutoStabilityTabControl()
        {
            AutoStabilityExtendedControl asec = new AutoStabilityExtendedControl(this);
            return asec;
        }

        /// <summary>
        /// Supplies the Network tab content bound to this device.
        /// </summary>
        protected override Control GetNetworkTabControl()
        {
            NetworkControl nc = new NetworkControl(this);
            return nc;
        }

        #endregion
    }
}
