using System.Linq;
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
    /// The 7436xxx family: a multi-level pulsing unit reads one snapshot per pulse state, and its
    /// readouts show them.
    /// </summary>
    [Collection("Workspace")]
    public class GeneratorClasses7436Tests
    {
        [Theory]
        [InlineData("7436018", "A00")]
        [InlineData("7436027", "A00")]
        [InlineData("7436040", "A00")]
        public void TimedUpdateReadsTheStateSnapshotThatTheMLPReadoutsShow(string firmware, string revision)
        {
            // The pulse state count is raised on the UI thread that Program sets.
            AppStatus.UI = new Control();
            SimulationComm unit = new SimulationComm { FirmwareNumber = firmware, RevisionNumber = revision };
            unit.Connect();
            AEDevice device = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo(firmware + " " + revision), unit, ref device, false));
            // The unit answers each state's read with what was written after the same request:
            // count 2, and forward power 1000 W in state 0 and 400 W in state 1.
            foreach (byte[] write in new[] { new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 0xE8, 3, 0, 0 }, new byte[] { 0, 0, 1, 0, 0, 0, 0, 0, 2, 0, 0x90, 1, 0, 0 } })
            {
                AEBusCmdData data = new AEBusCmdData(219);
                foreach (byte b in write)
                    data.WriteByte(b);
                Assert.Equal(0, unit.Execute(data, true));
            }

            using (MainVFPForm panel = device.GetMainForm())
            {
                panel.Show();
                device.Update();
                panel.UpdateForm();
                Control[] readouts = panel.Controls.Find("PowerReadoutMLPControl", true);
                Assert.Equal(new[] { "1000 Watts", "400 Watts" }, readouts.Select(r => r.Controls.Find("ForwardPowerProgressBar", true).Single().Text));
            }
            unit.Close();
        }
    }
}
