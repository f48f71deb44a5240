using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms.Main;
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
        private static AEDevice Create(string firmware, string revision)
        {
            // The program hands the workspace window to the devices as their UI thread target.
            if (AppStatus.UI == null)
                AppStatus.UI = new Control();
            SimulationComm unit = new SimulationComm { FirmwareNumber = firmware, RevisionNumber = revision };
            unit.Connect();
            AEDevice device = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo(firmware + " " + revision), unit, ref device, false));
            return device;
        }

        [Fact]
        public void EveryGeneratorClassConnectsAndOpensItsFrontPanel()
        {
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
                        using (MainVFPForm panel = device.GetMainForm())
                        {
                            panel.Show();
                        }
                        device.Comm.Close();
                    }
                    catch (Exception e)
                    {
                        failed.Add(part.Key + " " + revision + ": " + e.GetType().Name + " " + e.Message + e.StackTrace.Split('\n')[0]);
                    }
                }
            }

            Assert.True(count >= 10, count + " classes");
            Assert.True(failed.Count == 0, string.Join("\n", failed));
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
