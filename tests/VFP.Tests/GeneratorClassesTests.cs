using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Lib;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The generator classes in the build, each created by DeviceCreator for a simulated unit that
    /// reports its firmware part number and revision.
    /// </summary>
    [Collection("Workspace")]
    public class GeneratorClassesTests
    {
        internal static AEDevice Create(string firmware, string revision, string pin = "0000000000000000000000000000000")
        {
            // The program hands the workspace window to the devices as their UI thread target.
            if (AppStatus.UI == null)
                AppStatus.UI = new Control();
            SimulationComm unit = new SimulationComm { FirmwareNumber = firmware, RevisionNumber = revision, PIN = pin };
            unit.Connect();
            AEDevice device = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo(firmware + " " + revision), unit, ref device, false));
            return device;
        }

        /// <summary>
        /// Waits until the front panel shows the unit info that a thread of its own reads, and stops
        /// its flashing lights, so that neither that thread nor a light's timer outlives the panel.
        /// </summary>
        private static void Settle(Control panel)
        {
            foreach (RichTextBox info in ToolWindowsTests.All(panel).OfType<UnitInfoControl>().SelectMany(ToolWindowsTests.All).OfType<RichTextBox>())
            {
                for (int wait = 0; wait < 250 && info.Text.Length == 0; wait++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            ToolWindowsTests.All(panel).OfType<AELED>().ToList().ForEach(light => light.Flashing = false);
            ToolWindowsTests.All(panel).OfType<AEDualLED>().ToList().ForEach(light => light.Flashing = false);
        }

        [Fact]
        public void EveryGeneratorClassConnectsAndOpensItsFrontPanel()
        {
            // In AE mode, as the licensed program runs, each class also builds its advanced windows.
            VFPMode mode = AppStatus.VFP_MODE;
            AppStatus.VFP_MODE = VFPMode.AE;
            List<string> failed = new List<string>();
            int count = 0;
            foreach (KeyValuePair<string, List<string>> part in DeviceFirmwareClasses.ValidDevices)
            {
                foreach (string revision in part.Value)
                {
                    count++;
                    try
                    {
                        AEDevice device = Create(part.Key, revision);
                        Assert.Equal("Device_" + part.Key + "_" + revision, device.GetType().Name);
                        // Its own setup fills the lists of its menus.
                        Assert.False(device is IControlMode && ((IControlMode)device).ControlModes.Count == 0, "no control modes");
                        Assert.False(device is ILogging && ((ILogging)device).LoggingEntries.Count == 0, "no logging entries");
                        Assert.False(device is IMonitor && ((IMonitor)device).MonitorVariables.Count == 0, "no monitor variables");
                        Assert.False(device is ISmithChart && ((ISmithChart)device).SmithChartPlots.Count == 0, "no Smith chart plots");
                        using (MainVFPForm panel = device.GetMainForm())
                        {
                            panel.Show();
                            Assert.True(part.Key + revision != "7434665B00" || ToolWindowsTests.All(panel).OfType<IndicatorBoxBaseControl>().Any(), "no indicator boxes");
                            Settle(panel);
                        }
                        device.GetStandardToolForms().Concat(device.GetAdvancedToolForms()).ToList().ForEach(form => form.Dispose());
                        device.Comm.Close();
                    }
                    catch (Exception e)
                    {
                        failed.Add(part.Key + " " + revision + ": " + e.GetType().Name + " " + e.Message + e.StackTrace.Split('\n')[0]);
                    }
                }
            }

            AppStatus.VFP_MODE = mode;

            Assert.True(count >= 10, count + " classes");
            Assert.True(failed.Count == 0, string.Join("\n", failed));

            // Without a PIN decoder of its own, 7434757 A00 takes Fast DAQ from the "FastDAQ" entry
            // of its PIN table.
            AEDevice fastDAQ = Create("7434757", "A00", new string('0', 26) + "1" + new string('0', 4));
            Assert.Contains(fastDAQ.GetStandardToolForms(), form => form is FastDAQForm);
            fastDAQ.Comm.Close();
        }

        [Theory]
        [InlineData("7432048", "A00", -1, 0)]
        [InlineData("7434660", "A00", -1, 0)]
        [InlineData("7434757", "A00", 7, 2)]
        [InlineData("7436025", "A00", -1, 0)]
        public void TimedUpdateReadsTheSnapshotThatTheReadoutsShow(string firmware, string revision, int selector, int offset)
        {
            AppStatus.VFP_MODE = VFPMode.Customer;
            AEDevice device = Create(firmware, revision);
            // The unit's snapshot (command 219, after the class's selector if it sends one) with
            // 1234 W forward power at the class's offset.
            byte[] snapshot = new byte[32];
            BitConverter.GetBytes((ushort)1234).CopyTo(snapshot, offset);
            AEBusCmdData write = new AEBusCmdData(219);
            if (selector >= 0)
                write.WriteByte((byte)selector);
            write.WriteByteArray(snapshot);
            Assert.Equal(0, device.Comm.Execute(write, true));
            device.Update();

            using (MainVFPForm panel = device.GetMainForm())
            {
                panel.Show();
                panel.UpdateForm();
                Assert.Contains(panel.Controls.Find("ForwardPowerTextBox", true), readout => readout.Text == "1234");
            }
            device.Comm.Close();
        }
    }
}
