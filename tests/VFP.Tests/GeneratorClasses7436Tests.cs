using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms.Main.Readout;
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
            device.Update();

            byte[] forward;
            Assert.True(((IPowerReadoutMLP)device).GetStateSnapshotValue(0, SnapshotVars.ForwardPower, out forward));
            Assert.True(forward.Length >= 2);
            unit.Close();
        }
    }
}
