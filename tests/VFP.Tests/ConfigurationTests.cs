/*
 * Each test builds the simulated unit's device with DeviceCreator, sets a value in one
 * configuration page, window or editor, and checks the AE Bus command data that the SimulationComm
 * reports as executed. The constructor connects the unit and registers answers before the device
 * is created. It then subscribes to CommandExecuted, so only commands sent after creation reach
 * the shared sent list, and every access to that list takes its lock. Find walks the control
 * trees, Window selects a tab in the device's ConfigurationForm, and Last returns the newest
 * matching command's data. Tests that need another firmware build their own device and close its
 * comm themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Test;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The configuration window of the simulated unit 7434665 B00: a value set in a page's control
    /// reaches the unit as the AE Bus command of the device call the page makes.
    /// </summary>
    [Collection("Workspace")]
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit constructs a new instance of the class for every test, so each test starts with a
        /// fresh unit and an empty sent list.
        /// </summary>
        private readonly SimulationComm unit = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00" };
        /// <summary>
        /// The CommandExecuted handler and the tests both take this list's lock before touching it.
        /// </summary>
        private readonly List<AEBusCmdData> sent = new List<AEBusCmdData>();
        private readonly AEDevice device;

        public ConfigurationTests()
        {
            unit.Connect();
            // The unit's frequency range, 12 to 15 MHz, as command 161 reports it (2 = max, 3 = min).
            unit.Answer(161, new byte[] { 2 }.Concat(BitConverter.GetBytes(15000000u)).ToArray());
            unit.Answer(161, new byte[] { 3 }.Concat(BitConverter.GetBytes(12000000u)).ToArray());
            AEDevice created = null;
            // The test requires CreateDevice to return 0; the device itself comes back through the
            // ref argument.
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo("unit"), unit, ref created, false));
            device = created;
            // Subscribed only after creation, so the commands the creation itself sends are not
            // recorded and Last sees only what a test causes.
            unit.CommandExecuted += (s, e) => { lock (sent) sent.Add(e.CommandData); };
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so each test's unit is closed before the next test
        /// builds its own.
        /// </summary>
        public void Dispose()
        {
            unit.Close();
        }

        /// <summary>
        /// Depth-first search. A child of type T whose name matches (any name when name is null) is
        /// returned; otherwise the child's own subtree is searched before the next sibling,
        /// including a T whose name did not match. Returns null when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = (child as T != null && (name == null || child.Name == name)) ? (T)child : Find<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The data of the last command sent with this number (and this first byte, if given).
        /// </summary>
        private byte[] Last(byte command, int selector = -1)
        {
            // Searches from the end, so the newest matching command wins; a selector of -1 skips
            // the first-byte check. Returns null when nothing matches, which the tests use to
            // assert that a command was not sent.
            lock (sent)
                return sent.LastOrDefault(c => c.Command == command && (selector < 0 || c.SendData[0] == selector))?.SendData;
        }

        /// <summary>
        /// The device's configuration window, shown, with the tab of the given name selected.
        /// </summary>
        private ConfigurationForm Window(string tab)
        {
            // Single throws unless the device's standard tool forms hold exactly one
            // ConfigurationForm.
            ConfigurationForm form = device.GetStandardToolForms().OfType<ConfigurationForm>().Single();
            form.Show();
            TabControl tabs = Find<TabControl>(form, "ConfigurationTabControl");
            // Tabs are picked by their visible text; Single throws if no page, or more than one
            // page, has that text.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == tab);
            return form;
        }

        private static void Send(ConfigurationForm form)
        {
            // Clicks the form's own send button, so values go out through the same handler a user
            // triggers.
            Find<Button>(form, "SendButton").PerformClick();
        }

        /// <summary>
        /// Runs the action and answers the message box it opens; true if one opened.
        /// </summary>
        private static bool MessageShown(Action action)
        {
            // If the action opens a modal box, the call does not return until that box closes; the
            // timer's Tick still runs in the box's message loop and closes it.
            bool shown = false;
            // Every 50 ms the timer looks for open AEMessageBox windows.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because setting DialogResult closes the box and
                    // changes Application.OpenForms while it is being enumerated.
                    foreach (AEMessageBox box in Application.OpenForms.OfType<AEMessageBox>().ToList())
                    {
                        shown = true;
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            // False if no box was open at any tick while the action ran; the using block has
            // already disposed the timer, so it cannot close later boxes.
            return shown;
        }

        [Fact]
        public void FixedFrequencyIsSentAsCommand61WithinTheUnitsRange()
        {
            using (ConfigurationForm form = Window("Frequency"))
            {
                NumericUpDown frequency = Find<NumericUpDown>(Find<FrequencyBasicControl>(form), "FixedFrequencyNumUpDown");
                // The bounds come from the constructor's answers to command 161: 12000000 and
                // 15000000 appear as 12000 and 15000, one thousandth of the answered values.
                Assert.Equal(12000, frequency.Minimum);
                Assert.Equal(15000, frequency.Maximum);

                // Setting Value alone is expected to send command 61, with no send click; 13560
                // goes out as the four bytes of the uint 13560.
                frequency.Value = 13560;
                Assert.Equal(BitConverter.GetBytes(13560u), Last(61));
            }
        }

        [Fact]
        public void PulseFrequencyAndDutyAreSentAsCommands93And96()
        {
            // The page is built directly on the device as IPulsingParameters, with no window, and
            // its Send is called directly.
            using (PulsingParametersControl page = new PulsingParametersControl((IPulsingParameters)device))
            {
                Find<NumericUpDown>(page, "FrequencyNumUpDown").Value = 2000;
                Find<NumericUpDown>(page, "MasterDutyCycleNumUpDown").Value = 40;
                page.Send();

                // 0x5D is 93 and 0x60 is 96; the frequency is expected as four bytes and the duty
                // cycle as two.
                Assert.Equal(BitConverter.GetBytes(2000u), Last(0x5D));
                Assert.Equal(BitConverter.GetBytes((ushort)40), Last(0x60));
            }
        }

        [Fact]
        public void PowerLimitIsSentAsCommand4()
        {
            using (ConfigurationForm form = Window("Power Limits"))
            {
                Find<NumericUpDown>(Find<PowerLimitsControl>(form), "ForwardPowerNumUpDown").Value = 300;
                Send(form);

                // 300 is expected as the two bytes of the ushort 300.
                Assert.Equal(BitConverter.GetBytes((ushort)300), Last(4));
            }
        }

        [Fact]
        public void ArcSuppressionTimeIsSentAsCommand36()
        {
            using (ArcConfigurationControl page = new ArcConfigurationControl((IArcConfiguration)device))
            {
                Find<NumericUpDown>(page, "ArcSuppressTimeNumUpDown").Value = 120;
                page.Send();

                // The expected data is a 0 byte followed by 120 and 0.
                Assert.Equal(new byte[] { 0, 120, 0 }, Last(36));
            }
        }

        [Fact]
        public void NetworkAndSerialPortValuesAreSent()
        {
            using (ConfigurationForm form = Window("Network"))
            {
                NetworkControl network = Find<NetworkControl>(form);
                Find<TextBox>(network, "IPAddress0TextBox").Text = "77";
                Send(form);

                // Last(0x47, 0) picks the 0x47 command whose first byte is 0; the typed 77 is
                // expected in its second byte.
                Assert.Equal(77, Last(0x47, 0)[1]);

                // A part of the address that is not a byte is refused with a message and not sent.
                lock (sent) sent.Clear();
                // 300 does not fit in a byte, whose largest value is 255.
                Find<TextBox>(network, "IPAddress0TextBox").Text = "300";
                // The page's Send is called directly so that MessageShown can wrap it and close
                // the box it opens.
                Assert.True(MessageShown(() => network.Send()));
                // After the clear, null shows that no 0x47 command with first byte 0 went out.
                Assert.Null(Last(0x47, 0));
            }

            using (ConfigurationForm form = Window("Serial Port"))
            {
                Find<NumericUpDown>(Find<SerialPortControl>(form), "AEBusAddressNumUpDown").Value = 9;
                Send(form);

                // The address 9 is expected in byte 1 of the last 0x45 command.
                Assert.Equal(9, Last(0x45)[1]);
            }
        }

        [Fact]
        public void SetpointRampIsSentAsCommand31ForItsState()
        {
            using (ConfigurationForm form = Window("Setpoint Ramping"))
            {
                SetPointRampingMultiLevelPulsingControl page = Find<SetPointRampingMultiLevelPulsingControl>(form);
                Find<NumericUpDown>(page, "UpRampNumUpDown").Value = 50;
                Send(form);

                byte[] data = Last(31);
                Assert.Equal(new byte[] { 1, 0 }, data.Take(2));
                // Bytes 0 and 1 are expected to be 1 and 0, and the up-ramp value 50 to sit in the
                // ushort at offset 4.
                Assert.Equal(50, BitConverter.ToUInt16(data, 4));
            }
        }

        [Fact]
        public void RecipeStepDurationIsSentAsCommand21AndBadTextIsRefused()
        {
            using (EditRecipeDualPulsingForm editor = new EditRecipeDualPulsingForm((IEditRecipeDualPulsing)device))
            {
                editor.Show();
                // The test edits row 1 next, so these selections must leave the grid with at least
                // two rows.
                Find<ComboBox>(editor, "RecipeNumberComboBox").SelectedIndex = 0;
                Find<ComboBox>(editor, "NumStepsComboBox").SelectedIndex = 1;
                DataGridView grid = Find<DataGridView>(editor, "StepParametersDataGridView");

                // Editing the cell is expected to send command 0x15 at once, with no send click:
                // 1, 1, 2, 1, then the four bytes of the int 500.
                grid.Rows[1].Cells[2].Value = 500;
                Assert.Equal(new byte[] { 1, 1, 2, 1 }.Concat(BitConverter.GetBytes(500)), Last(0x15));

                lock (sent) sent.Clear();
                // Text that is not a number opens a message box, turns the cell's text red and
                // sends nothing.
                Assert.True(MessageShown(() => grid.Rows[0].Cells[2].Value = "ten"));
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].Cells[2].Style.ForeColor);
                Assert.Null(Last(0x15));
            }
        }

        [Fact]
        public void RecipeEditorOpensOnTheHighestActiveRecipe()
        {
            // The unit reports recipe 15 as active (set by 28, read by 189).
            unit.Answer(28, new byte[] { 15, 0 });
            using (EditRecipeDualPulsingForm editor = new EditRecipeDualPulsingForm((IEditRecipeDualPulsing)device))
            {
                editor.Show();

                // SelectedItem holds a boxed byte, so the expected value is cast to byte; a boxed
                // int 15 would not compare equal.
                Assert.Equal((byte)15, Find<ComboBox>(editor, "RecipeNumberComboBox").SelectedItem);
            }
        }

        [Fact]
        public void FastIgnitionStartDelayAbove65535IsSentWhole()
        {
            using (FastIgnitionTuningControl page = new FastIgnitionTuningControl((IFastIgnitionTuning)device))
            {
                // 70000 is above 65535, the largest value a ushort can hold.
                Find<NumericUpDown>(page, "StartDelayNumUpDown").Value = 70000;
                page.Send();

                byte[] data = Last(118);
                // Only the last four bytes are checked; kept to 16 bits, 70000 would become 70000
                // - 65536 = 4464, so a match shows it was sent whole.
                Assert.Equal(BitConverter.GetBytes(70000u), data.Skip(data.Length - 4));
            }
        }

        [Theory]
        [InlineData("7432038", "A00")]
        [InlineData("7432048", "A00")]
        [InlineData("7434648", "A00")]
        [InlineData("7434649", "G00")]
        [InlineData("7434652", "B00")]
        [InlineData("7434660", "A00")]
        [InlineData("7434676", "A00")]
        [InlineData("7434753", "A00")]
        [InlineData("7436007", "A00")]
        [InlineData("7436025", "A00")]
        public void GammaThresholdsHighAndLowAreEachSentAndReadBack(string firmware, string revision)
        {
            // Each firmware and revision pair gets its own device from
            // GeneratorClassesTests.Create, separate from the fixture's unit.
            AEDevice gammaDevice = GeneratorClassesTests.Create(firmware, revision);
            using (GammaThresholdControl page = new GammaThresholdControl((IGammaThreshold)gammaDevice))
            {
                // The first Read fills the page from the unit before the values are changed.
                page.Read();
                Find<NumericUpDown>(page, "HighTuningNumUpDown").Value = 900;
                Find<NumericUpDown>(page, "LowTuningNumUpDown").Value = 300;
                page.Send();
                // The second Read replaces the control values with what the unit returns, so the
                // asserts show that the unit kept both thresholds.
                page.Read();

                Assert.Equal(900, Find<NumericUpDown>(page, "HighTuningNumUpDown").Value);
                Assert.Equal(300, Find<NumericUpDown>(page, "LowTuningNumUpDown").Value);
            }
            // Dispose closes only the fixture's unit, so this device's comm is closed here.
            gammaDevice.Comm.Close();
        }

        [Theory]
        [InlineData("7432011")]
        [InlineData("7432048")]
        public void ArcReflectionCoefficientIsReadFromTheUnit(string firmware)
        {
            // Both firmware are built with revision B00.
            AEDevice arcDevice = GeneratorClassesTests.Create(firmware, "B00");
            // The unit's window, 25, as command 0xC7 sub-command 0x0B reports it.
            ((SimulationComm)arcDevice.Comm).Answer(0xC7, new byte[] { 0x0B, 25, 0 });
            // 7432011 gets the full minus-gamma page and the other firmware the minimal one; both
            // are cast to IConfigurationPageControl so that Read is called the same way.
            using (UserControl page = firmware == "7432011"
                ? new ArcConfigurationMinusGammaControl((IArcConfigurationMinusGamma)arcDevice)
                : (UserControl)new ArcConfigurationMinusGammaMinimalControl((IArcConfigurationMinusGammaMinimal)arcDevice))
            {
                ((IConfigurationPageControl)page).Read();
                // The answered 25 is expected in the page's reflection-coefficient box.
                Assert.Equal(25, Find<NumericUpDown>(page, "ReflectionCoefficientNumUpDown").Value);
            }
            arcDevice.Comm.Close();
        }

        [Fact]
        public void MultiLevelPulsingPageOpensOnAUnitAlreadyInMultiLevelMode()
        {
            // The third argument is the PIN string passed to Create.
            AEDevice mlp = GeneratorClassesTests.Create("7434721", "A00", "0000000000000030000000000000000");
            // The unit reports multi-level mode, 4 (0xAC parameter 8), and the device has read it.
            ((SimulationComm)mlp.Comm).Answer(0xAC, new byte[] { 8, 0, 4, 0 });
            ((IPulsingParametersMultiLevelConsolidated)mlp).GetPulseArcManagementMode(out _);
            using (PulsingParametersMultiLevelConsolidatedControl page = new PulsingParametersMultiLevelConsolidatedControl((IPulsingParametersMultiLevelConsolidated)mlp))
            {
                // The multi-level mode the unit reported is expected to select index 1 in the
                // pulsing-mode box and to enable the memory-mode box.
                Assert.Equal(1, Find<ComboBox>(page, "PulsingModeComboBox").SelectedIndex);
                Assert.True(Find<ComboBox>(page, "MemoryModeComboBox").Enabled);
            }
            mlp.Comm.Close();
        }

        [Fact]
        public void ChamberTestModeIsSentAndEveryPointIsReadByIndex()
        {
            // A separate simulated unit for this firmware, connected before its answers are
            // registered.
            SimulationComm chamberUnit = new SimulationComm { FirmwareNumber = "7436029", RevisionNumber = "A00" };
            chamberUnit.Connect();
            // Two data points (248/162 selector 1), the first holding 0xAB 0xCD (248/163).
            chamberUnit.Answer(248, new byte[] { 162, 0, 1, 0, 2, 0 });
            chamberUnit.Answer(248, new byte[] { 163, 0, 0, 0, 0xAB, 0xCD });
            chamberUnit.Answer(248, new byte[] { 163, 0, 1, 0, 0xAB, 0xCD });
            List<byte[]> set = new List<byte[]>();
            // Only the data of command 118 is collected, under its own lock.
            chamberUnit.CommandExecuted += (s, e) => { if (e.CommandData.Command == 118) lock (set) set.Add(e.CommandData.SendData); };
            AEDevice chamberDevice = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo("chamber"), chamberUnit, ref chamberDevice, false));
            // The created device class is expected to be named after the firmware and revision.
            Assert.Equal("Device_7436029_A00", chamberDevice.GetType().Name);

            using (ConfigurationForm form = chamberDevice.GetStandardToolForms().OfType<ConfigurationForm>().Single())
            {
                form.Show();
                TabControl tabs = Find<TabControl>(form, "ConfigurationTabControl");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == "Chamber Test");
                ChamberTestControl page = Find<ChamberTestControl>(form);

                lock (set) set.Clear();
                // Reading is expected to send one 118 command per data point, bytes 4 and 5
                // holding the index 0, then 1.
                Find<Button>(form, "ReadButton").PerformClick();
                lock (set)
                    Assert.Equal(new[] { new byte[] { 162, 0, 2, 0, 0, 0 }, new byte[] { 162, 0, 2, 0, 1, 0 } }, set);
                DataGridView grid = Find<DataGridView>(page, "ChamberTestDataGridView");
                Assert.Equal(2, grid.RowCount);
                // Row 0's second cell is expected to begin with the answered bytes in hyphenated
                // hex, AB-CD, followed by 00.
                Assert.StartsWith("AB-CD-00", (string)grid.Rows[0].Cells[1].Value);

                Find<NumericUpDown>(page, "ModeNumUpDown").Value = 3;
                // The changed mode marks the page as different until the send, after which
                // ValuesAreDifferent is false.
                Assert.True(page.ValuesAreDifferent());
                Send(form);
                lock (set)
                    Assert.Equal(new byte[] { 162, 0, 0, 0, 3, 0 }, set.Last());
                Assert.False(page.ValuesAreDifferent());
            }
            chamberUnit.Close();
        }

        [Theory]
        [InlineData("7434711")]
        [InlineData("7434725")]
        [InlineData("7434757")]
        public void ConfigFilePageShowsTheUnitsChecksum(string firmware)
        {
            SimulationComm fileUnit = new SimulationComm { FirmwareNumber = firmware, RevisionNumber = "A00" };
            fileUnit.Connect();
            AEDevice fileDevice = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo("file"), fileUnit, ref fileDevice, false));

            using (ConfigurationForm form = fileDevice.GetStandardToolForms().OfType<ConfigurationForm>().Single())
            {
                form.Show();
                TabControl tabs = Find<TabControl>(form, "ConfigurationTabControl");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == "Config File");
                // For each of these firmware the simulated unit is expected to show a checksum of
                // 32 '0' characters.
                Assert.Equal(new string('0', 32), Find<VFP.Forms.BaseControls.AERichTextBox>(form, "DeviceChecksumRichTextBox").Text);
            }
            fileUnit.Close();
        }
    }
}
