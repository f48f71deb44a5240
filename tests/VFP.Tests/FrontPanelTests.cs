/*
 * Drives the front panel of simulated devices through its controls and checks the AE Bus command
 * data that the SimulationComm reports as executed. The fixture subscribes to CommandExecuted
 * after creating the device and keeps commands in a locked list. The dual-level and HALO tests
 * create their own devices, record into their own lists and close their comms in finally blocks.
 * The last two tests let DeviceFormsManager open the panel, then check how tool windows follow its
 * visibility and how the timed update reads the unit while Windows messages are pumped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The front panel of the simulated unit 7434665 B00: what is typed or clicked in it reaches
    /// the unit as AE Bus commands, and the timed update reads the unit while it runs.
    /// </summary>
    [Collection("Workspace")]
    public class FrontPanelTests : IDisposable
    {
        private readonly SimulationComm unit = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00" };
        private readonly List<AEBusCmdData> sent = new List<AEBusCmdData>();
        private readonly AEDevice device;

        public FrontPanelTests()
        {
            unit.Connect();
            AEDevice created = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo("unit"), unit, ref created, false));
            device = created;
            // Subscribed after creation, so only commands the tests cause are recorded.
            unit.CommandExecuted += (s, e) => { lock (sent) sent.Add(e.CommandData); };
        }

        public void Dispose()
        {
            unit.Close();
        }

        /// <summary>
        /// Unlike the configuration tests' Find, there is no name filter: the first T found
        /// depth-first is returned, or null.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The items of a mode control's menu (its protected field).
        /// </summary>
        private static IEnumerable<ToolStripItem> Menu(Control modeControl, string field)
        {
            // Reads a non-public instance field by reflection on the control's runtime type; the
            // field is expected to hold a ContextMenuStrip.
            object menu = modeControl.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(modeControl);
            return ((ContextMenuStrip)menu).Items.Cast<ToolStripItem>();
        }

        /// <summary>
        /// Enumerable.Last throws when no command matches, so a command that was never sent fails
        /// the test here.
        /// </summary>
        private byte[] Last(byte command)
        {
            lock (sent)
                return sent.Last(c => c.Command == command).SendData;
        }

        [Fact]
        public void SetpointTypedInIsSentAsCommand8()
        {
            using (MainVFPForm panel = device.GetMainForm())
            {
                panel.Show();
                SetpointUserControl setpoint = Find<SetpointUserControl>(panel);
                Find<AENumericUpDown>(setpoint).Value = 123;

                // 123 is expected as the two bytes 123, 0.
                Assert.Equal(new byte[] { 123, 0 }, Last(8));
            }
        }

        [Fact]
        public void DualLevelPulsingSetpointTypedInIsSentWithinTheUnitsMaximumPower()
        {
            AEDevice dualLevel = GeneratorClassesTests.Create("7434752", "A00");
            List<AEBusCmdData> written = new List<AEBusCmdData>();
            dualLevel.Comm.CommandExecuted += (s, e) => { lock (written) written.Add(e.CommandData); };
            try
            {
                using (MainVFPForm panel = dualLevel.GetMainForm())
                {
                    panel.Show();
                    SetpointDualLevelPulsingCurrentRegulationControl setpoint = Find<SetpointDualLevelPulsingCurrentRegulationControl>(panel);
                    // 500 is 0x01F4, so after the state byte 2 it appears as F4, 01, 00, 00.
                    Find<AENumericUpDown>(setpoint).Value = 500;

                    // State 1 selector, then 500 W as a 32-bit value.
                    lock (written)
                        Assert.Equal(new byte[] { 2, 0xF4, 1, 0, 0 }, written.Last(c => c.Command == 8).SendData);
                }
            }
            finally
            {
                // In finally, so the comm is closed even when an assert fails.
                dualLevel.Comm.Close();
            }
        }

        [Fact]
        public void PowerButtonsAndModeMenusReachTheUnit()
        {
            using (MainVFPForm panel = device.GetMainForm())
            {
                panel.Show();
                PowerOnOffUserControl power = Find<PowerOnOffUserControl>(panel);
                // Controls.Find with true searches nested controls; Single throws unless exactly
                // one OnButton exists.
                power.Controls.Find("OnButton", true).Cast<Button>().Single().PerformClick();
                // Commands 2 and 1 are expected to carry no data.
                Assert.Empty(Last(2));
                power.Controls.Find("OffButton", true).Cast<Button>().Single().PerformClick();
                Assert.Empty(Last(1));

                ToolStripItem mode = Menu(Find<RegulationModeUserControl>(panel), "RegulationModeMenu").Last();
                mode.PerformClick();
                // The menu item's Tag must be a boxed byte; it is expected as the single data byte
                // of command 3.
                Assert.Equal(new[] { (byte)mode.Tag }, Last(3));

                ToolStripItem host = Menu(Find<ControlModeUserControl>(panel), "ControlModeMenu").First();
                host.PerformClick();
                // The first control-mode item's Tag is likewise expected as the only data byte of
                // command 14.
                Assert.Equal(new[] { (byte)host.Tag }, Last(14));
            }
        }

        /// <summary>
        /// The setpoint typed into the basic view of a HALO unit (PIN index 20), with the panel
        /// built as the program builds it, and the data of the last command 8 that reached the unit.
        /// </summary>
        private static byte[] BasicViewSetpointSent<T>(string pin, decimal typed) where T : Control
        {
            // The PIN string passed in selects the panel layout; the summary names index 20 for
            // the basic view.
            AEDevice halo = GeneratorClassesTests.Create("7434721", "A00", pin);
            List<AEBusCmdData> commands = new List<AEBusCmdData>();
            ((SimulationComm)halo.Comm).CommandExecuted += (s, e) => { lock (commands) commands.Add(e.CommandData); };
            try
            {
                using (MainVFPForm panel = halo.GetMainForm())
                {
                    panel.Show();
                    T basicView = Find<T>(panel);
                    // Single throws unless the basic view holds exactly one SetpointNumUpDown.
                    basicView.Controls.Find("SetpointNumUpDown", true).Cast<AENumericUpDown>().Single().Value = typed;
                    lock (commands)
                        return commands.Last(c => c.Command == 8).SendData;
                }
            }
            finally
            {
                halo.Comm.Close();
            }
        }

        [Fact]
        public void BasicViewSendsTheSetpointInTenthsOfAWatt()
        {
            // 12.5 W in tenths is 125, sent as 125, 0.
            Assert.Equal(new byte[] { 125, 0 }, BasicViewSetpointSent<BasicViewStandardControl>("0000000000000000000010000000000", 12.5m));
        }

        [Fact]
        public void DualPulsingBasicViewKeepsAFractionalSetpoint()
        {
            // Index 14 '2' is dual pulsing; state 1 is addressed as 2.
            Assert.Equal(new byte[] { 2, 125, 0, 0, 0 }, BasicViewSetpointSent<BasicViewDualPulsingControl>("0000000000000020000010000000000", 12.5m));
        }

        [Fact]
        public void ToolWindowsHiddenWithTheFrontPanelShowAgainWithIt()
        {
            DeviceFormsManager manager = new DeviceFormsManager("unit");
            try
            {
                manager.InitializeForms(device);
                MainVFPForm panel = Application.OpenForms.OfType<MainVFPForm>().Single();
                // toolForms is a non-public instance property of DeviceFormsManager, read by
                // reflection; its values are the ElvoZo tool windows.
                var toolForms = (Dictionary<string, ElvoZo>)typeof(DeviceFormsManager).GetProperty("toolForms", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(manager);
                ElvoZo tool = toolForms.Values.First();
                tool.Show();

                panel.Hide();
                // Hiding the panel is expected to hide the shown tool window, and showing it to
                // bring the tool window back.
                Assert.False(tool.Visible);
                panel.Show();
                Assert.True(tool.Visible);
            }
            finally
            {
                // CloseAll in finally closes the windows the manager opened even when an assert
                // fails.
                manager.CloseAll();
            }
        }

        [Fact]
        public void TimedUpdateReadsTheUnitUntilItIsTurnedOff()
        {
            DeviceFormsManager manager = new DeviceFormsManager("unit");
            try
            {
                manager.InitializeForms(device);
                Stopwatch watch = Stopwatch.StartNew();
                // Messages are pumped for 1.5 s so the timed update's timer can tick; at least two
                // 219 reads are required.
                while (watch.ElapsedMilliseconds < 1500)
                    Application.DoEvents();
                int reads;
                lock (sent)
                    reads = sent.Count(c => c.Command == 219);
                Assert.True(reads >= 2, "snapshot reads: " + reads);

                MainVFPForm panel = Application.OpenForms.OfType<MainVFPForm>().Single();
                // The timed-read button is expected to turn the update off; the list is cleared so
                // only later reads count.
                panel.Controls.Find("TimedReadButton", true).Cast<Button>().Single().PerformClick();
                lock (sent)
                    sent.Clear();
                watch.Restart();
                // During 600 ms of pumped messages no command 219 may go out.
                while (watch.ElapsedMilliseconds < 600)
                    Application.DoEvents();
                lock (sent)
                    Assert.DoesNotContain(sent, c => c.Command == 219);
            }
            finally
            {
                manager.CloseAll();
            }
        }
    }
}
