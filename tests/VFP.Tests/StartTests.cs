using System;
using System.IO;
using VFP.Lib;
using VFP.Properties;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The start's choice of run mode and workspace file, through Program.SelectMode, the part of
    /// Program.Main that runs before the workspace window.
    /// </summary>
    [Collection("Workspace")]
    public class StartTests : IDisposable
    {
        private readonly string documents = AppConstants.DOCUMENTS_DIRECTORY;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vfp-start-" + Guid.NewGuid().ToString("N")) + "/";

        public StartTests()
        {
            Directory.CreateDirectory(folder);
            AppConstants.DOCUMENTS_DIRECTORY = folder;
        }

        public void Dispose()
        {
            AppConstants.DOCUMENTS_DIRECTORY = documents;
            Settings.Default.LastUsedWorkspaceFile = "";
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FlagsChooseTheModeInAnyCaseAndCustomerWins()
        {
            Program.SelectMode(new[] { "-MONITOR" });
            Assert.Equal(VFPMode.Monitor, AppStatus.VFP_MODE);

            Program.SelectMode(new[] { "-m", "-Cust" });
            Assert.Equal(VFPMode.Customer, AppStatus.VFP_MODE);

            Program.SelectMode(new[] { "-customer" });
            Assert.Equal(VFPMode.Customer, AppStatus.VFP_MODE);
        }

        [Fact]
        public void WithoutFlagTheMissingLicenceLibraryGivesCustomerMode()
        {
            AppStatus.VFP_MODE = VFPMode.AE;

            Program.SelectMode(new string[0]);

            Assert.Equal(VFPMode.Customer, AppStatus.VFP_MODE);
        }

        [Fact]
        public void WorkspaceFileArgumentIsTheWorkspaceLoaded()
        {
            string file = folder + "bench.aewr";
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Workspace><Workspace_Ver>3.0</Workspace_Ver><Devices>"
                + "<Bench><Communication><Mode>Ethernet</Mode><Ethernet><IPAddress>127.0.0.9</IPAddress></Ethernet></Communication></Bench>"
                + "</Devices></Workspace>");

            Program.SelectMode(new[] { "-M", file });
            WorkspaceManager2 workspace = new WorkspaceManager2();
            workspace.LoadWorkspaceFile();

            Assert.Equal(VFPMode.Monitor, AppStatus.VFP_MODE);
            Assert.Equal("Bench", Assert.Single(workspace.DeviceCollection).Name);
            Assert.Equal("127.0.0.9", workspace.DeviceCollection[0].CommParams.Ethernet.Address);
            // The argument counts for one start only.
            Assert.Equal("", Settings.Default.LastUsedWorkspaceFile);
        }
    }
}
