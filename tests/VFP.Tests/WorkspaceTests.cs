/*
 * Tests for the workspace: saving and reading back workspace files, the background save thread,
 * the connection settings dialog, renaming and removing devices, naming new devices from the
 * workspace window, simulated and unreachable connections, an old file format and a malformed
 * file. Each test gets a fresh temporary folder as the documents directory and clears the last
 * used workspace setting, so saved files land where WorkspaceFile points. Dispose puts the old
 * directory back and deletes the folder. Code that would block on a modal dialog runs inside a
 * DialogAnswerer, which closes those dialogs from a timer on the same thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using VFP.Communication;
using VFP.Forms.Communication;
using VFP.Forms.Workspace;
using VFP.Lib;
using VFP.Properties;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The tests change static state (the documents directory, Settings.Default and the VFP mode),
    /// so this collection must not run in parallel with others.
    /// </summary>
    [CollectionDefinition("Workspace", DisableParallelization = true)]
    public class WorkspaceCollection
    {
    }

    /// <summary>
    /// Answers the modal windows that open on the test's thread while it lives, and keeps the
    /// text of each message box.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks through the thread's message loop, which a modal dialog
        /// keeps pumping, so ticks still fire while ShowDialog blocks the test; it polls every 100
        /// ms.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public List<string> Messages { get; } = new List<string>();

        /// <param name="answer">Gives each modal window its answer; null leaves it open.</param>
        public DialogAnswerer(Func<Form, DialogResult?> answer)
        {
            timer.Tick += (sender, e) =>
            {
                // The open forms are copied to a list first, so that closing a form while looping
                // does not change the collection being walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Control[] label = form.Controls.Find("MessageLabel", true);
                    // The label is searched for in nested controls too; a modal form without one
                    // is recorded by its type name.
                    string text = label.Length > 0 ? label[0].Text : form.GetType().Name;
                    DialogResult? result = answer(form);
                    // A null answer lets the callback act on the form itself, for example by
                    // clicking a button; such forms are not recorded here.
                    if (result != null)
                    {
                        Messages.Add(text);
                        // Setting DialogResult on a modal form ends its ShowDialog call with that
                        // result.
                        form.DialogResult = result.Value;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Once disposed, the timer stops, so dialogs opened after the using block are left
            // unanswered.
            timer.Dispose();
        }
    }

    /// <summary>
    /// The workspace jobs through WorkspaceManager2, DeviceInfo, CommunicationParams, the
    /// workspace window and the connection settings dialog.
    /// </summary>
    [Collection("Workspace")]
    public class WorkspaceTests : IDisposable
    {
        private readonly string documents = AppConstants.DOCUMENTS_DIRECTORY;
        /// <summary>
        /// Every test instance gets its own folder. It ends in a slash because file paths are built
        /// by appending names to it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vfp-workspace-" + Guid.NewGuid().ToString("N")) + "/";

        private string WorkspaceFile { get { return folder + "Workspace.aew"; } }

        /// <summary> Opens the workspace window's handlers to the test. </summary>
        private class TestWorkspaceForm : WorkspaceForm2
        {
            public TestWorkspaceForm(WorkspaceManager2 workspace) : base(workspace) { }
            /// <summary>
            /// Calls the protected click handler directly, so no shown window or real click is
            /// needed.
            /// </summary>
            public void NewDevice() => NewDeviceButton_Click(this, EventArgs.Empty);
            /// <summary>
            /// Runs the closing logic as if the user had closed the window; the new device test
            /// expects this to save the workspace.
            /// </summary>
            public void CloseForm() => OnFormClosing(new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        /// <summary> Opens the dialog's name box and OK button to the test. </summary>
        private class TestSettingsForm : ConnectionSettingsForm
        {
            public TestSettingsForm(DeviceInfo device) : base(device) { }
            public void PressOK(string name)
            {
                // Fills the name box and then runs the OK handler, as a click would.
                DeviceNameTextBox.Text = name;
                OKButton_Click(this, EventArgs.Empty);
            }
        }

        public WorkspaceTests()
        {
            Directory.CreateDirectory(folder);
            // Redirects saving and loading into the temporary folder; the original value is kept
            // in documents.
            AppConstants.DOCUMENTS_DIRECTORY = folder;
            // An empty last used file keeps loads from picking up a workspace outside the test
            // folder.
            Settings.Default.LastUsedWorkspaceFile = "";
            AppStatus.VFP_MODE = VFPMode.Customer;
        }

        public void Dispose()
        {
            // The directory is restored before the folder is deleted; the recursive delete also
            // removes every file the test wrote.
            AppConstants.DOCUMENTS_DIRECTORY = documents;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Devices are added in argument order, which is the order the tests expect to read back.
        /// </summary>
        private static WorkspaceManager2 Workspace(params string[] names)
        {
            WorkspaceManager2 workspace = new WorkspaceManager2();
            foreach (string name in names)
            {
                workspace.AddDevice(name);
            }
            return workspace;
        }

        [Fact]
        public void SavedWorkspaceReadBackHoldsEveryTransportsSettings()
        {
            // Each of the five devices gets a different transport, so one save and read covers
            // every settings block.
            WorkspaceManager2 workspace = Workspace("Eth", "Ser", "Gw", "Usb", "Sim");
            CommunicationParams[] p = workspace.DeviceCollection.Select(d => d.CommParams).ToArray();
            p[0].CommMode = CommunicationMode.Ethernet;
            p[0].Ethernet.Address = "127.0.0.7";
            p[1].CommMode = CommunicationMode.Serial;
            p[1].Serial.Comport = "COM4";
            p[1].Serial.BaudRate = 57600;
            p[1].Serial.AEBusAddr = 7;
            p[1].Serial.AEBusTimeout = 800;
            p[2].CommMode = CommunicationMode.Gateway;
            p[2].Gateway.RemoteComputer = false;
            p[2].Gateway.GatewayName = "gw1";
            p[2].Gateway.Comport = "COM3";
            p[2].Gateway.BaudRate = 9600;
            p[2].Gateway.AEBusAddr = 3;
            p[2].Gateway.AEBusTimeout = 300;
            p[3].CommMode = CommunicationMode.USB;
            p[3].USB.Comport = "COM9";
            p[3].USB.AEBusTimeout = 250;
            p[4].CommMode = CommunicationMode.Simulation;
            p[4].Simulation.FirmwareNum = "7434665";
            p[4].Simulation.RevisionNum = "B00";
            p[4].Simulation.PIN = "ABC123";
            p[4].MaxCommErrors = 9;
            p[4].StopAfterMaxCommErrors = false;
            p[4].AutoReconnectAfterBadDisconnect = true;
            p[4].UpdateRate = 250;
            p[4].AutoConnect = true;
            workspace.DeviceCollection[4].ForcedMapping = true;

            workspace.SaveWorkspace();
            WorkspaceManager2 read = new WorkspaceManager2();
            read.ReadWorkspaceInfo(WorkspaceFile);

            // The names must come back in the order they were added.
            Assert.Equal(new[] { "Eth", "Ser", "Gw", "Usb", "Sim" }, read.DeviceCollection.Select(d => d.Name));
            CommunicationParams[] r = read.DeviceCollection.Select(d => d.CommParams).ToArray();
            Assert.Equal(p.Select(x => x.CommMode), r.Select(x => x.CommMode));
            Assert.Equal("127.0.0.7", r[0].Ethernet.Address);
            // AEBusAddr is compared as a byte because object arrays compare boxed values, and a
            // boxed int 7 does not equal a boxed byte 7.
            Assert.Equal(new object[] { "COM4", 57600, (byte)7, 800 }, new object[] { r[1].Serial.Comport, r[1].Serial.BaudRate, r[1].Serial.AEBusAddr, r[1].Serial.AEBusTimeout });
            Assert.Equal(new object[] { false, "gw1", "COM3", 9600, (byte)3, 300 },
                new object[] { r[2].Gateway.RemoteComputer, r[2].Gateway.GatewayName, r[2].Gateway.Comport, r[2].Gateway.BaudRate, r[2].Gateway.AEBusAddr, r[2].Gateway.AEBusTimeout });
            Assert.Equal(new object[] { "COM9", 250 }, new object[] { r[3].USB.Comport, r[3].USB.AEBusTimeout });
            Assert.Equal(new[] { "7434665", "B00", "ABC123" }, new[] { r[4].Simulation.FirmwareNum, r[4].Simulation.RevisionNum, r[4].Simulation.PIN });
            Assert.Equal(new object[] { 9, false, true, 250, true },
                new object[] { r[4].MaxCommErrors, r[4].StopAfterMaxCommErrors, r[4].AutoReconnectAfterBadDisconnect, r[4].UpdateRate, r[4].AutoConnect });
            Assert.True(read.DeviceCollection[4].ForcedMapping);
            // The first device never had MaxCommErrors set, so its default of 5 must also survive
            // the round trip.
            Assert.Equal(5, r[0].MaxCommErrors);
        }

        [Fact]
        public void SaveThreadWritesEachChange()
        {
            WorkspaceManager2 workspace = Workspace();
            // From here on, changes should be written to the file without calling SaveWorkspace.
            workspace.StartSaveWorkspaceThread();
            try
            {
                workspace.AddDevice("Device1");
                // Polls for up to five seconds, because the save happens on the other thread.
                Assert.True(SpinWait.SpinUntil(() => FileHolds("<Device1>"), 5000));

                // Changing only a nested address, with no device added or removed, must also be
                // saved.
                workspace.DeviceCollection[0].CommParams.Ethernet.Address = "127.1.1.1";
                Assert.True(SpinWait.SpinUntil(() => FileHolds("127.1.1.1"), 5000));
            }
            finally
            {
                // The thread is stopped even when an assert fails, so it does not go on writing
                // into a folder that Dispose deletes.
                workspace.StopSaveWorkspaceThread();
            }
        }

        private bool FileHolds(string text)
        {
            try
            {
                // The save thread may be writing the file during this read; an IOException counts
                // as not yet written, and the spin tries again.
                return File.Exists(WorkspaceFile) && File.ReadAllText(WorkspaceFile).Contains(text);
            }
            catch (IOException)
            {
                return false;
            }
        }

        [Fact]
        public void EmptyNameInTheSettingsDialogShowsAMessageAndKeepsTheDialogOpen()
        {
            DeviceInfo device = Workspace("Device1").DeviceCollection[0];
            TestSettingsForm dialog = new TestSettingsForm(device);
            using (DialogAnswerer answerer = new DialogAnswerer(form => DialogResult.OK))
            {
                // A name of one space counts as empty. Only the message box is modal here, because
                // the dialog itself is never shown, so it is the only form answered.
                dialog.PressOK(" ");
                Assert.Single(answerer.Messages);
            }

            // The result is not OK, so the dialog would stay open, and the device keeps its old
            // name.
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Device1", device.Name);
        }

        [Fact]
        public void RenamedDeviceKeepsItsPlaceAndDeletedDeviceLeavesTheFile()
        {
            WorkspaceManager2 workspace = Workspace("Device1", "Device2", "Device3");

            workspace.DeviceCollection[1].Name = "Bench";
            // The device is removed by its name; the renamed one moves from second place to first,
            // and the file must keep that order.
            workspace.RemoveDevice("Device1");
            workspace.SaveWorkspace();

            WorkspaceManager2 read = new WorkspaceManager2();
            read.ReadWorkspaceInfo(WorkspaceFile);
            Assert.Equal(new[] { "Bench", "Device3" }, read.DeviceCollection.Select(d => d.Name));
        }

        [Fact]
        public void NewDeviceTakesLowestFreeNameOnlyOnOKAndExitSavesIt()
        {
            Workspace("Device1", "Device3").SaveWorkspace();
            // The window gets an empty manager, yet the test expects the two saved devices to show
            // up, so the window loads the saved file.
            TestWorkspaceForm window = new TestWorkspaceForm(new WorkspaceManager2());
            try
            {
                using (new DialogAnswerer(form => DialogResult.Cancel))
                {
                    window.NewDevice();
                }
                // Cancel in the settings dialog must not add a device.
                Assert.Equal(2, window.Workspace.DeviceCount);

                // Clicking OK lets the dialog run its own checks and close itself; returning null
                // leaves its result untouched.
                using (new DialogAnswerer(form => { ((Button)form.Controls.Find("OKButton", true)[0]).PerformClick(); return null; }))
                {
                    window.NewDevice();
                }
                // Device2 fills the gap between Device1 and Device3 but is added at the end of the
                // list.
                Assert.Equal(new[] { "Device1", "Device3", "Device2" }, window.Workspace.DeviceCollection.Select(d => d.Name));

                window.CloseForm();
            }
            finally
            {
                window.Dispose();
            }

            WorkspaceManager2 read = new WorkspaceManager2();
            // A fresh manager loading the file finds three devices, so closing the window saved
            // the new one.
            read.LoadWorkspaceFile();
            Assert.Equal(3, read.DeviceCount);
        }

        [Fact]
        public void ConnectAndDisconnectShowTheirStatus()
        {
            // The test needs at least one known firmware; it uses the first one's number and its
            // first revision.
            Assert.NotEmpty(DeviceFirmwareClasses.ValidDevices);
            KeyValuePair<string, List<string>> firmware = DeviceFirmwareClasses.ValidDevices.First();
            DeviceInfo simulated = new DeviceInfo("Sim");
            simulated.CommParams.CommMode = CommunicationMode.Simulation;
            simulated.CommParams.Simulation.FirmwareNum = firmware.Key;
            simulated.CommParams.Simulation.RevisionNum = firmware.Value[0];
            List<ConnectionStatus> statuses = new List<ConnectionStatus>();
            // Records the status at each change event, to check their order.
            simulated.ConnectionStatusChanged += (sender, e) => statuses.Add(simulated.ConnectionStatus);

            // Any question asked during setup is answered Yes.
            using (new DialogAnswerer(form => DialogResult.Yes))
            {
                try
                {
                    simulated.SetupDevice();
                    Assert.True(simulated.IsConnected);
                    Assert.Equal(firmware.Key, simulated.FirmwareNum);

                    simulated.Comm.Close();
                    Assert.False(simulated.IsConnected);
                    // Exactly two changes, first Connected and then Disconnected; closing the
                    // connection is what causes the second.
                    Assert.Equal(new List<ConnectionStatus> { ConnectionStatus.Connected, ConnectionStatus.Disconnected }, statuses);
                }
                finally
                {
                    simulated.Dispose();
                }
            }
        }

        [Fact]
        public void UnreachableDeviceIsReportedAsConnectionFailed()
        {
            DeviceInfo device = new DeviceInfo("Bench");
            device.CommParams.CommMode = CommunicationMode.Ethernet;
            // A loopback address where nothing listens: no unit answers there.
            device.CommParams.Ethernet.Address = "127.0.0.2";

            using (DialogAnswerer answerer = new DialogAnswerer(form => DialogResult.OK))
            {
                device.SetupDevice();
                // Exactly one message box appears, and it holds the communication error text.
                Assert.Equal(new[] { MessageStrings.COMMUNICATION_ERROR }, answerer.Messages);
            }

            Assert.Equal(ConnectionStatus.ConnectionFailed, device.ConnectionStatus);
            Assert.False(device.IsConnected);
        }

        [Fact]
        public void Version1WorkspaceFileLoadsItsDevices()
        {
            string file = folder + "old.aew";
            // Version 1.0 files nest devices under Group_Manager, Workgroup and DeviceManager. The
            // Ethernet block sits beside the selected Serial settings and is not checked.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Workspace><Workspace_Ver>1.0</Workspace_Ver><Group_Manager><Workgroup><Name>Group1</Name>"
                + "<DeviceManager><Device><Name>Bench</Name><DeviceFirmware><FirmwarePartNo>7432048</FirmwarePartNo><FirmwareRevision>A00</FirmwareRevision></DeviceFirmware>"
                + "<FirmwareMapping><IsMappedPartNo>False</IsMappedPartNo><MappedPartNo></MappedPartNo><MappedRevNo></MappedRevNo></FirmwareMapping>"
                + "<Communication_Settings><Mode>Serial</Mode><Ethernet><NetworkID>Type IP address</NetworkID><ModbusList></ModbusList><GatewayMode>Local</GatewayMode></Ethernet>"
                + "<Serial><Comm>COM4</Comm><BaudRate>19200</BaudRate><AEBusAddress>7</AEBusAddress><AEBusTimeout>800</AEBusTimeout></Serial></Communication_Settings>"
                + "</Device></DeviceManager></Workgroup></Group_Manager></Workspace>");
            WorkspaceManager2 workspace = new WorkspaceManager2();

            workspace.ReadWorkspaceInfo(file);

            Assert.Equal(new[] { "Bench" }, workspace.DeviceCollection.Select(d => d.Name));
            CommunicationParams p = workspace.DeviceCollection[0].CommParams;
            Assert.Equal(CommunicationMode.Serial, p.CommMode);
            Assert.Equal(new object[] { "COM4", 19200, (byte)7, 800 }, new object[] { p.Serial.Comport, p.Serial.BaudRate, p.Serial.AEBusAddr, p.Serial.AEBusTimeout });
        }

        [Fact]
        public void WorkspaceFileThatIsNotXmlLoadsNothing()
        {
            string file = folder + "broken.aewr";
            // The Workspace and Devices elements are never closed, so this is not well-formed XML.
            File.WriteAllText(file, "<Workspace><Devices>");
            WorkspaceManager2 workspace = Workspace("Device1");

            // Reading the file directly passes the XML error on to the caller.
            Assert.Throws<XmlException>(() => workspace.ReadWorkspaceInfo(file));

            Settings.Default.LastUsedWorkspaceFile = file;
            // Loading the same file does not throw. It leaves the workspace empty, dropping
            // Device1, and clears the saved file name, as the next two asserts check.
            workspace.LoadWorkspaceFile();
            Assert.Equal(0, workspace.DeviceCount);
            Assert.Equal("", Settings.Default.LastUsedWorkspaceFile);
        }
    }
}
