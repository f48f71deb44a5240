using System.Linq;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// Identification of a simulated unit by its firmware part number and revision and the choice
    /// of its generator class.
    /// </summary>
    [Collection("Workspace")]
    public class DeviceCreatorTests
    {
        private static int Create(string firmware, string revision, DeviceInfo info, ref AEDevice device)
        {
            SimulationComm unit = new SimulationComm { FirmwareNumber = firmware, RevisionNumber = revision };
            unit.Connect();
            return DeviceCreator.CreateDevice(info, unit, ref device, false);
        }

        [Fact]
        public void ExactRevisionCreatesItsClassOnceForTheSameUnit()
        {
            DeviceInfo info = new DeviceInfo("unit");
            AEDevice device = null;

            Assert.Equal(0, Create("7434665", "B00", info, ref device));
            Assert.Equal("Device_7434665_B00", device.GetType().Name);
            Assert.Equal(new[] { "7434665", "B00", "7434665", "B00" }, new[] { info.FirmwareNum, info.FirmwareRev, info.MappedFirmwareNum, info.MappedFirmwareRev });

            // The same unit on a new link keeps its device, which takes the new comm object.
            AEDevice first = device;
            SimulationComm again = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00" };
            again.Connect();
            Assert.True(DeviceCreator.CreateDevice(info, again, ref device, false) > 0);
            Assert.Same(first, device);
            Assert.Same(again, device.Comm);
        }

        [Theory]
        [InlineData("C00", "Device_7434666_B00")]
        [InlineData("E.00.15", "Device_7434666_E00")]
        [InlineData("A00", "Device_7434666_B00")]
        [InlineData("Z99", "Device_7434666_F00")]
        public void MissingRevisionTakesTheNearestOfThatPart(string revision, string expected)
        {
            DeviceInfo info = new DeviceInfo("unit");
            AEDevice device = null;

            Assert.Equal(0, Create("7434666", revision, info, ref device));
            Assert.Equal(expected, device.GetType().Name);
            Assert.Equal(revision, info.FirmwareRev);
            Assert.Equal(expected.Substring(expected.Length - 3), info.MappedFirmwareRev);
        }

        [Fact]
        public void ForcedMappingCreatesTheClassTheUserPicks()
        {
            DeviceInfo info = new DeviceInfo("unit");
            AEDevice device = null;
            using (new DialogAnswerer(form =>
            {
                TreeView tree = (TreeView)form.Controls.Find("PartNumberTreeView", true).Single();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "7434666").Nodes.Cast<TreeNode>().Single(n => n.Text == "D00");
                return DialogResult.OK;
            }))
            {
                SimulationComm unit = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00" };
                unit.Connect();
                Assert.Equal(0, DeviceCreator.CreateDevice(info, unit, ref device, true));
            }

            Assert.Equal("Device_7434666_D00", device.GetType().Name);
            Assert.Equal(new[] { "7434665", "B00", "7434666", "D00" }, new[] { info.FirmwareNum, info.FirmwareRev, info.MappedFirmwareNum, info.MappedFirmwareRev });
        }

        [Fact]
        public void UnitThatNoClassFitsIsRefusedWithAMessage()
        {
            AEDevice device = null;
            using (DialogAnswerer answerer = new DialogAnswerer(form => DialogResult.OK))
            {
                Assert.True(Create("1234567", "A00", new DeviceInfo("unit"), ref device) < 0);
                Assert.Null(device);
                Assert.Contains(answerer.Messages, message => message.Contains("1234567"));

                // A unit that does not answer is refused as well.
                SimulationComm closed = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00" };
                Assert.True(DeviceCreator.CreateDevice(new DeviceInfo("unit"), closed, ref device, false) < 0);
                Assert.Null(device);
            }
        }
    }
}
