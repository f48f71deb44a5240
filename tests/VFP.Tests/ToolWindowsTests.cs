using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Workspace;
using Xunit;

namespace VFP.Tests
{
    /// <summary>
    /// The tool windows of the simulated unit 7432048 A00 (and of the units that have the windows
    /// it lacks) doing their jobs over SimulationComm, each built by the device as the program
    /// builds it.
    /// </summary>
    [Collection("Workspace")]
    public class ToolWindowsTests : IDisposable
    {
        private readonly SimulationComm unit = new SimulationComm { FirmwareNumber = "7432048", RevisionNumber = "A00" };
        // PIN position 0x1A set to 1 enables Fast DAQ on 7434665 B00.
        private readonly SimulationComm fastDAQUnit = new SimulationComm { FirmwareNumber = "7434665", RevisionNumber = "B00", PIN = new string('0', 26) + "10000" };
        private readonly List<AEBusCmdData> sent = new List<AEBusCmdData>();
        private readonly AEDevice device;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "VFP.ToolWindowsTests." + Guid.NewGuid().ToString("N"));
        private readonly string documents = AppConstants.DOCUMENTS_DIRECTORY;

        public ToolWindowsTests()
        {
            AppStatus.VFP_MODE = VFPMode.Customer;
            unit.Connect();
            AEDevice created = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo("unit"), unit, ref created, false));
            device = created;
            unit.CommandExecuted += (s, e) => { lock (sent) sent.Add(e.CommandData); };
            Directory.CreateDirectory(folder);
            AppConstants.DOCUMENTS_DIRECTORY = folder + "/";
        }

        public void Dispose()
        {
            unit.Close();
            fastDAQUnit.Close();
            AppConstants.DOCUMENTS_DIRECTORY = documents;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The standard tool window of type T of the unit 7434665 B00, shown.
        /// </summary>
        private T ToolFormOf7434665<T>() where T : Form
        {
            fastDAQUnit.Connect();
            AEDevice created = null;
            Assert.Equal(0, DeviceCreator.CreateDevice(new DeviceInfo("7434665"), fastDAQUnit, ref created, false));
            T form = created.GetStandardToolForms().OfType<T>().Single();
            form.Show();
            return form;
        }

        /// <summary>
        /// Writes into the simulated unit the reply that it gives to the read of command with the
        /// request bytes (a sub-command is the first two of them).
        /// </summary>
        private static void Put(AEBusComm comm, byte command, byte[] request, byte[] reply)
        {
            AEBusCmdData data = new AEBusCmdData(command);
            data.WriteByteArray(request.Concat(reply).ToArray());
            Assert.Equal(0, comm.Execute(data, true));
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        private static T Named<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// Answers a file dialog with the path, typed into its name box and confirmed, and a
        /// message box with OK.
        /// </summary>
        private static DialogResult? Answer(Form dialog, string path)
        {
            ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return DialogResult.OK;
            name.Text = path;
            All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            return null;
        }

        /// <summary>
        /// A protected field or property of a window, found on its class or a base class.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(form);
                PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (property != null)
                    return (T)property.GetValue(form);
            }
            throw new MissingMemberException(form.GetType().Name, name);
        }

        private static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>
        /// Pumps the window messages until the condition holds or five seconds pass.
        /// </summary>
        private static bool Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        private List<byte> Commands()
        {
            lock (sent)
                return sent.Select(c => c.Command).ToList();
        }

        [Fact]
        public void LoggingWritesTheCheckedVariablesToAFileThatReadsBack()
        {
            string logFile;
            using (LoggingForm form = new LoggingForm((ILogging)device))
            {
                form.SetSimpleMonitor(new SimpleDeviceMonitor { Device = device });
                form.Show();
                Get<TextBox>(form, "PathTextBox").Text = folder;
                TextBox baseName = Get<TextBox>(form, "BaseFileNameTextBox");
                baseName.Text = "";
                Call(form, "CheckParameters");
                Assert.False(Get<Button>(form, "RecordButton").Enabled);

                baseName.Text = "run";
                Call(form, "CheckParameters");
                Assert.True(Get<Button>(form, "RecordButton").Enabled);
                Call(form, "StartLogging");
                Call(form, "GetLoggingSample");
                Call(form, "GetLoggingSample");
                Assert.True(Until(() => Get<System.Collections.Concurrent.ConcurrentQueue<string>>(form, "newLines").IsEmpty));
                Call(form, "StopLogging");
                logFile = Get<string>(form, "CurrentLogFile");
            }

            Assert.EndsWith("run_0.csv", logFile);
            string[] lines = File.ReadAllLines(logFile);
            int header = Array.FindIndex(lines, l => l.StartsWith("Sample Number,"));
            Assert.True(header > 0);
            string[] columns = lines[header].TrimEnd(',').Split(',');
            Assert.Contains("Forward Power", columns);
            Assert.Equal(new[] { "1", "2" }, lines.Skip(header + 1).Take(2).Select(l => l.Split(',')[0]));
            Assert.All(lines.Skip(header + 1).Take(2), l => Assert.Equal(columns.Length, l.Split(',').Length));
            Assert.StartsWith("Logging End", lines.Last());
            File.Delete(logFile);
        }

        [Fact]
        public void RecordIsDisabledOnceNoVariableIsTicked()
        {
            using (LoggingForm form = new LoggingForm((ILogging)device))
            {
                form.Show();
                Get<TextBox>(form, "PathTextBox").Text = folder;
                Get<TextBox>(form, "BaseFileNameTextBox").Text = "run";
                TreeView variables = Get<TreeView>(form, "LoggingEntriesTreeView");
                variables.Nodes[0].Checked = true;
                MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                onMouseUp.Invoke(variables, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.True(Get<Button>(form, "RecordButton").Enabled);

                foreach (TreeNode node in variables.Nodes)
                    node.Checked = false;
                onMouseUp.Invoke(variables, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.False(Get<Button>(form, "RecordButton").Enabled);
            }
        }

        [Fact]
        public void StatisticsTimeWindowAndPulseMaskTimesReachTheUnitAndReadBack()
        {
            using (StatisticsForm form = ToolFormOf7434665<StatisticsForm>())
            {
                Control parameters = Get<Control>(form, "BottomControl");
                Get<NumericUpDown>(parameters, "TimeWindowNumUpDown").Value = 250;
                Get<NumericUpDown>(parameters, "RequestedPulseMaskState0NumUpDown").Value = 1.5m;
                Get<NumericUpDown>(parameters, "RequestedPulseMaskState1NumUpDown").Value = 2.5m;
                fastDAQUnit.CommandExecuted += (s, e) => { lock (sent) sent.Add(e.CommandData); };
                Get<Button>(parameters, "SendButton").PerformClick();

                // 118 sub-command 68 sets the time window; sub-command 73 takes the state (2 for
                // state 0, 1 for state 1) before the time in tenths.
                List<byte[]> writes = sent.Where(c => c.Command == 118).Select(c => c.SendData).ToList();
                Assert.Contains(new byte[] { 68, 0, 250, 0 }, writes);
                Assert.Contains(new byte[] { 73, 0, 2, 0, 15, 0 }, writes);
                Assert.Contains(new byte[] { 73, 0, 1, 0, 25, 0 }, writes);

                Get<Button>(parameters, "ReadButton").PerformClick();
                Assert.Equal(250, Get<NumericUpDown>(parameters, "TimeWindowNumUpDown").Value);
                Assert.Equal(1.5m, Get<NumericUpDown>(parameters, "RequestedPulseMaskState0NumUpDown").Value);
                Assert.Equal(2.5m, Get<NumericUpDown>(parameters, "RequestedPulseMaskState1NumUpDown").Value);
            }
        }

        [Fact]
        public void StatisticsPulseMaskPercentAboveATenthOfTheRangeIsSent()
        {
            AEDevice percentDevice = GeneratorClassesTests.Create("7434660", "F00");
            List<byte[]> writes = new List<byte[]>();
            percentDevice.Comm.CommandExecuted += (s, e) => { if (e.CommandData.Command == 118) lock (writes) writes.Add(e.CommandData.SendData); };
            using (StatisticsSamplePulseMaskAcquisitionPercentModeControl parameters = new StatisticsSamplePulseMaskAcquisitionPercentModeControl((IStatisticsSamplePulseMaskAcquisitionPercentMode)percentDevice))
            {
                Get<ComboBox>(parameters, "PulseMaskModeComboBox").SelectedIndex = 1;
                Get<NumericUpDown>(parameters, "RequestedPulseMaskNumUpDown").Value = 7000;
                Get<Button>(parameters, "SendButton").PerformClick();

                lock (writes)
                    Assert.Equal(BitConverter.GetBytes((ushort)7000), writes.Last().Skip(writes.Last().Length - 2));
            }
            percentDevice.Comm.Close();
        }

        [Fact]
        public void SmithChartShowsAPointAtItsEdgeAndKeepsTheTrajectoryPastAPointOffIt()
        {
            float real = 50, imaginary = 0;
            SmithChartPlot plot = new SmithChartPlot("Load", System.Drawing.Color.Red, (ref float r, ref float x) => { r = real; x = imaginary; return 0; });
            using (VFP.Forms.SmithChart.Controls.SmithChartControl chart = new VFP.Forms.SmithChart.Controls.SmithChartControl())
            {
                chart.AddPlot(plot);
                plot.DrawMode = SmithChartPlotDrawMode.Trajectory;
                chart.UpdateChart();
                // Gamma 0.5j, 250 px above the centre (550,550), then -1.22, left of the chart.
                real = 30; imaginary = 40;
                chart.UpdateChart();
                real = -5; imaginary = 0;
                chart.UpdateChart();
                System.Drawing.Bitmap image = (System.Drawing.Bitmap)chart.BackgroundImage;
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), image.GetPixel(550, 420).ToArgb());

                // Gamma 0.95: the marker's left edge is at x = 1015.
                real = 1950;
                chart.UpdateChart();
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), image.GetPixel(1015, 545).ToArgb());
            }
        }

        [Fact]
        public void FastDAQRefusesAZeroSampleIntervalAndDrawsEverySampleRead()
        {
            using (FastDAQForm form = ToolFormOf7434665<FastDAQForm>())
            using (DialogAnswerer answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                fastDAQUnit.CommandExecuted += (s, e) => { lock (sent) sent.Add(e.CommandData); };
                Get<Button>(form, "RunStopButton").PerformClick();
                Assert.Equal(new[] { "Invalid sample rate. Unable to run FastDAQ" }, answerer.Messages);
                Assert.DoesNotContain(Commands(), c => c == 118);

                // 20 us per sample; the unit holds a finished capture (status bit 3) and page 0 of
                // channel 1 (forward power): channel, last page 0, 24 bytes, a spacer, six samples.
                Get<NumericUpDown>(form, "SampleIntervalNumUpDown").Value = 20000;
                fastDAQUnit.Answer(248, new byte[] { 56, 0, 0x08 });
                byte[] samples = new uint[] { 100, 200, 300, 400, 500, 600 }.SelectMany(BitConverter.GetBytes).ToArray();
                fastDAQUnit.Answer(248, new byte[] { 57, 0, 1, 0, 0, 0, 1, 0, 0, 0, 24, 0, 0, 0 }.Concat(samples).ToArray());
                Get<Button>(form, "ReadLastCollectedDataButton").PerformClick();

                Series forward = Get<Chart>(form, "FastDAQChart").Series["Forward Power"];
                Assert.True(Until(() => forward.Points.Count == 6), forward.Points.Count + " points");
                Assert.Equal(new double[] { 100, 200, 300, 400, 500, 600 }, forward.Points.Select(p => p.YValues[0]));
                form.Close();
            }
        }

        [Fact]
        public void FastDAQSavesACSVBeforeAnyCaptureAndReadsLastDataWithoutASampleRate()
        {
            using (FastDAQForm form = ToolFormOf7434665<FastDAQForm>())
            using (DialogAnswerer answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                // The unit reports no sample rate, and no capture or file has filled the buffers.
                string file = Path.Combine(folder, "empty.csv");
                Call(form, "SaveCSVFile", file);
                Assert.Equal("Time (ms),Time (µs),Time (ns)", File.ReadAllLines(file).Last());

                Get<Button>(form, "ReadLastCollectedDataButton").PerformClick();
                Assert.Equal(new[] { "No FastDAQ Data Available" }, answerer.Messages);
                form.Close();
            }
        }

        [Fact]
        public void MonitorAddsAPointPerUpdateForEachShownVariable()
        {
            using (MonitorForm form = new MonitorForm((IMonitor)device))
            {
                form.Show();
                form.UpdateForm();
                form.UpdateForm();

                Dictionary<MonitorVariable, Series> series = Get<Dictionary<MonitorVariable, Series>>(form, "seriesDictionary");
                List<Series> shown = series.Where(p => p.Key.Enabled).Select(p => p.Value).ToList();
                Assert.NotEmpty(shown);
                Assert.True(Until(() => shown.All(s => s.Points.Count == 2)));
                // New samples enter at the right edge and older ones move left.
                Assert.All(shown, s => Assert.True(s.Points[0].XValue < s.Points[1].XValue && s.Points[1].XValue == 10));
                Assert.All(series.Where(p => !p.Key.Enabled), p => Assert.Empty(p.Value.Points));
            }
        }

        [Fact]
        public void MonitorMLPOffersEachPulseStateTheUnitReportedBeforeItOpened()
        {
            AEDevice mlp = GeneratorClassesTests.Create("7436018", "A00");
            // The snapshots of states 0 and 1 report a count of 2, read before the window is built,
            // and state 0 a real impedance of 50.12 ohms, in hundredths at offset 20.
            Put(mlp.Comm, 219, new byte[] { 0, 0, 0, 0, 0, 0 }, new byte[] { 0, 0, 2, 0 }.Concat(new byte[16]).Concat(BitConverter.GetBytes(5012)).ToArray());
            Put(mlp.Comm, 219, new byte[] { 0, 0, 1, 0, 0, 0 }, new byte[] { 0, 0, 2, 0 });
            mlp.Update();
            Assert.Equal(2, ((IMonitorMLP)mlp).PulseStateCount);
            float realImpedance = 0;
            Assert.Equal(0, ((IMonitorMLP)mlp).MonitorVariables.Single(v => v.Name == "Real Imp").GetValue(ref realImpedance));
            Assert.Equal(50.12f, realImpedance);

            using (MonitorMLPForm form = new MonitorMLPForm((IMonitorMLP)mlp))
            {
                form.Show();
                ContextMenuStrip menu = Get<ContextMenuStrip>(form, "StateContextMenuStrip");
                Assert.Equal(new[] { "State 0", "State 1" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
            mlp.Comm.Close();
        }

        [Theory]
        [InlineData("7434718", "A00")]
        [InlineData("7434738", "A00")]
        [InlineData("7434757", "A00")]
        public void MonitorAddsNoPointForAVariableTheSnapshotLacks(string firmware, string revision)
        {
            AEDevice monitored = GeneratorClassesTests.Create(firmware, revision);
            // Every variable shown, before the unit's snapshot has been read.
            ((IMonitor)monitored).MonitorVariables.ForEach(mv => mv.Enabled = true);
            monitored.Snapshot.Clear();
            using (MonitorForm form = new MonitorForm((IMonitor)monitored))
            {
                form.Show();
                form.UpdateForm();

                Application.DoEvents();
                Assert.All(Get<Dictionary<MonitorVariable, Series>>(form, "seriesDictionary").Values, s => Assert.Empty(s.Points));
            }
            monitored.Comm.Close();
        }

        [Fact]
        public void AEBusCommandSendsTheTypedCommandAndShowsTheReply()
        {
            using (AEBusCmdForm form = new AEBusCmdForm(device))
            {
                TextBox command = Get<TextBox>(form, "CommandTextBox");
                command.Text = "0x82";
                Assert.False(Get<Button>(form, "ExecuteButton").Enabled);

                command.Text = "130";
                Assert.True(Get<Button>(form, "ExecuteButton").Enabled);
                Call(form, "ExecuteCommand");

                Assert.Equal(130, Commands().Last());
                Assert.StartsWith("7432048", Get<TextBox>(form, "StringValueTextBox").Text);
            }
        }

        [Fact]
        public void AEBusLogListsTheExecutedPackets()
        {
            using (AEBusLogForm form = new AEBusLogForm(device))
            {
                form.Show();
                AEBusCmdData data = new AEBusCmdData(8);
                data.WriteUShort(123);
                device.Comm.Execute(data, true);

                RichTextBox log = Get<AERichTextBox>(form, "LogTextBox").GetRichTextBoxElement();
                Assert.True(Until(() => log.Text.Contains("Wr: Cmd = 8, Bytes = 2, Data = 123 0")));
            }
        }

        [Fact]
        public void AutoRunRunsATwoStepSequence()
        {
            using (AutoRunForm form = new AutoRunForm((IAutoRun)device))
            {
                form.Show();
                DataGridView script = Get<DataGridView>(form, "AutoRunScriptDataGridView");
                script.Rows[0].Cells[1].Value = "ON";
                script.Rows.Add();
                script.Rows[1].Cells[1].Value = "OFF";
                Get<NumericUpDown>(form, "StepTimerNumUpDown").Value = 10;

                Call(form, "StartAutoRunThread");

                // On is command 2 and Off command 1 on this unit.
                Assert.True(Until(() => Commands().Contains(1)));
                List<byte> commands = Commands();
                Assert.True(commands.IndexOf(2) < commands.IndexOf(1));
                Assert.True(Until(() => Get<Button>(form, "RunStopButton").Text == "Run"));

                // A script that ended on its own runs again from the Run button.
                lock (sent) sent.Clear();
                Get<Button>(form, "RunStopButton").PerformClick();
                Assert.True(Until(() => Commands().Contains(1)));
            }
        }

        [Fact]
        public void AutoRunStartsAtStepZeroAfterTheOnlyStepIsReplaced()
        {
            using (AutoRunForm form = new AutoRunForm((IAutoRun)device))
            {
                form.Show();
                DataGridView script = Get<DataGridView>(form, "AutoRunScriptDataGridView");
                script.Rows[0].Selected = true;
                Get<Button>(form, "DeleteStepButton").PerformClick();
                Get<Button>(form, "AddStepButton").PerformClick();
                script.Rows[0].Cells[1].Value = "ON";
                Get<NumericUpDown>(form, "StepTimerNumUpDown").Value = 10;

                Assert.Equal(0m, Get<NumericUpDown>(form, "StartStepNumUpDown").Value);
                Get<Button>(form, "RunStopButton").PerformClick();
                Assert.True(Until(() => Commands().Contains(2)));
                Assert.True(Until(() => Get<Button>(form, "RunStopButton").Text == "Run"));
            }
        }

        [Fact]
        public void EEPROMTabFileReadsTheUnitAndSavesAFileThatLoadsAgain()
        {
            string tab = Path.Combine(folder, "module.tab");
            File.WriteAllLines(tab, new[]
            {
                "#Module ID", "ADDR 0x00", "VALUE 1 0x14",
                "#Block Offset", "ADDR 0x01", "VALUE 1 0",
                "#Actual Data Size", "ADDR 0x02", "VALUE 2 248",
                "#Gain (calibrated)", "ADDR 0x04", "VALUE 4 1.5",
            });
            TabFile file = new TabFile { Endian = Endian.Big };
            Assert.Equal(0, file.ParseTabFile(tab));
            Assert.Equal(0x14, file.ModuleID);
            Assert.Equal(new byte[] { 0x3F, 0xC0, 0, 0 }, file.GetDataArray().Skip(4).Take(4));

            // The unit answers zeros, so the read replaces the gain with 0.
            byte[] eeprom = null;
            Assert.Equal(0, ((IEEPROM)device).GetEEPROM(file.ModuleID, file.BlockOffset, ref eeprom));
            Assert.True(file.SetEEPROMData(eeprom));
            string saved = Path.Combine(folder, "saved.tab");
            file.CreateTabFile(saved);

            TabFile again = new TabFile { Endian = Endian.Big };
            Assert.Equal(0, again.ParseTabFile(saved));
            Assert.Equal(new[] { "Module ID", "Block Offset", "Actual Data Size", "Gain " }, again.Entries.Select(e => e.Name));
            Assert.Equal(0f, float.Parse(again.Entries[3].ValueString));
        }

        [Fact]
        public void EEPROMTabFileTakesAHexDataSizeAndKeepsTheByteOrderOfAnEightByteNumber()
        {
            string tab = Path.Combine(folder, "wide.tab");
            File.WriteAllLines(tab, new[]
            {
                "#Module ID", "ADDR 0x00", "VALUE 1 0x14",
                "#Block Offset", "ADDR 0x01", "VALUE 1 0",
                "#Actual Data Size", "ADDR 0x02", "VALUE 2 0x0010",
                "#Hours", "ADDR 0x04", "VALUE 8 258",
            });
            TabFile file = new TabFile { Endian = Endian.Big };
            Assert.Equal(0, file.ParseTabFile(tab));
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 1, 2 }, file.GetDataArray().Skip(4).Take(8));
        }

        [Theory]
        [InlineData("missing.tab")]
        [InlineData("notatab.txt")]
        public void EEPROMTabFileRefusesAMissingOrForeignFile(string name)
        {
            File.WriteAllText(Path.Combine(folder, "notatab.txt"), "hello\nworld\nagain\n");
            Assert.Equal(-1, new TabFile().ParseTabFile(Path.Combine(folder, name)));
        }

        [Fact]
        public void SmithChartShowsRXAndVSWROfTheImpedanceRead()
        {
            // Snapshot (command 219): real and reactive impedance in hundredths of an ohm at 8 and 12.
            byte[] snapshot = new byte[32];
            BitConverter.GetBytes(5000).CopyTo(snapshot, 8);
            BitConverter.GetBytes(5000).CopyTo(snapshot, 12);
            Put(unit, 219, new byte[0], snapshot);
            device.Update();

            using (SmithChartForm form = (SmithChartForm)Call(device, "GetSmithChartForm"))
            {
                form.Show();
                form.UpdateForm();

                // z = 50 + 50j on 50 ohms: gamma = 0.2 + 0.4j, |gamma| = 0.447, VSWR = 2.62.
                Assert.Equal("R = 50.00", Named<Label>(form, "RealValueLabel").Text);
                Assert.Equal("X = 50.00", Named<Label>(form, "ImaginaryValueLabel").Text);
                Assert.Equal("VSWR = 2.62", Named<Label>(form, "VSWRLabel").Text);
            }
        }

        [Fact]
        public void SweepLogReadsItsEntriesIntoTheGrid()
        {
            // Command 207 sub-command 27 page 0: last page 0, 8 bytes, one entry of DDS ticks (a
            // quarter of the 396 MHz clock), Q15 gamma 0.5 and instability 7.
            byte[] page = new byte[14];
            BitConverter.GetBytes((ushort)8).CopyTo(page, 4);
            BitConverter.GetBytes(1u << 30).CopyTo(page, 6);
            BitConverter.GetBytes((short)16384).CopyTo(page, 10);
            BitConverter.GetBytes((ushort)7).CopyTo(page, 12);
            Put(unit, 207, new byte[] { 27, 0, 0, 0 }, page);

            using (SweepLogForm form = (SweepLogForm)Call(device, "GetSweepLogForm"))
            {
                form.Show();
                Named<Button>(form, "ReadButton").PerformClick();

                DataGridView grid = Named<DataGridView>(form, "SweepLogDataGridView");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new object[] { 0, 99000000L, "0.5000", (ushort)7 }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }

        [Fact]
        public void SweepLogKeepsAPointInTheGammaWhereTheDecimalSeparatorIsAComma()
        {
            byte[] page = new byte[14];
            BitConverter.GetBytes((ushort)8).CopyTo(page, 4);
            BitConverter.GetBytes(1u << 30).CopyTo(page, 6);
            BitConverter.GetBytes((short)16384).CopyTo(page, 10);
            BitConverter.GetBytes((ushort)7).CopyTo(page, 12);
            Put(unit, 207, new byte[] { 27, 0, 0, 0 }, page);

            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (SweepLogForm form = (SweepLogForm)Call(device, "GetSweepLogForm"))
                {
                    form.Show();
                    Named<Button>(form, "ReadButton").PerformClick();

                    // The saved line is the cells joined by commas, so the gamma holds none.
                    DataGridView grid = Named<DataGridView>(form, "SweepLogDataGridView");
                    Assert.Equal("0.5000", grid.Rows[0].Cells[2].Value);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TuningLogReadsItsEntriesIntoTheGrid()
        {
            // Command 207 sub-command 1 page 0: records of count, time, gamma and phase in
            // hundredths; the second, empty record ends the log.
            byte[] page = new byte[128];
            BitConverter.GetBytes(3u).CopyTo(page, 0);
            BitConverter.GetBytes(1000u).CopyTo(page, 4);
            BitConverter.GetBytes(4523).CopyTo(page, 8);
            BitConverter.GetBytes(-150).CopyTo(page, 12);
            Put(unit, 207, new byte[] { 1, 0, 0, 0 }, page);

            using (TuningLogForm form = (TuningLogForm)Call(device, "GetTuningLogForm"))
            {
                form.Show();
                Named<Button>(form, "ReadButton").PerformClick();

                DataGridView grid = Named<DataGridView>(form, "TuningLogDataGridView");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new object[] { 0, 3u, 1000u, 45.23f, -1.5f }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }

        [Fact]
        public void DataLogViewerReadsAnEntryAndSavesIt()
        {
            // Command 207 sub-command 24, log 0, page 0: a 6-byte header (last page 0), then one entry:
            // 0xFF, time in BCD (ms/10, s, min, h, weekday, day, month, year), event 5, command 8,
            // two bytes sent and none received.
            byte[] entry = { 0xFF, 0x12, 0x30, 0x45, 0x10, 0x06, 0x15, 0x06, 0x24, 5, 8, 2, 0xDC, 0x05, 0 };
            Put(unit, 207, new byte[] { 24, 0, 0, 0, 0, 0 }, new byte[6].Concat(entry).ToArray());
            string saved = Path.Combine(folder, "log");

            using (DataLoggingForm form = (DataLoggingForm)Call(device, "GetDataLoggingForm"))
            {
                form.Show();
                Named<Button>(form, "LogViewerButton").PerformClick();
                LogViewerForm viewer = Application.OpenForms.OfType<InternalDataLogViewerForm>().Single();
                Named<Button>(viewer, "ReadButton").PerformClick();
                Assert.StartsWith("0. FF1230451006150624050802DC0500", (string)Named<ListBox>(viewer, "RawLogListBox").Items[0]);

                using (new DialogAnswerer(dialog => Answer(dialog, saved)))
                {
                    Named<Button>(viewer, "SaveCSVButton").PerformClick();
                }
            }

            Assert.Equal("120, 30, 45, 10, 15, 06, 2024, 5, 8, DC|05, ", File.ReadAllLines(saved + ".csv")[1]);
        }

        [Fact]
        public void StatisticsShowTheUnitsReplyInTheGrid()
        {
            AEDevice statistics = GeneratorClassesTests.Create("7434660", "F00");
            // Command 0xF8 sub-command 0x3C: minimum, maximum, average and deviation of forward,
            // reflected and delivered power and frequency, four bytes each.
            Put(statistics.Comm, 0xF8, new byte[] { 0x3C, 0, 1, 0 }, Enumerable.Range(1, 16).SelectMany(i => BitConverter.GetBytes((uint)i * 10)).ToArray());

            using (StatisticsForm form = (StatisticsForm)Call(statistics, "GetStatisticsForm"))
            {
                form.Show();

                DataGridView grid = Named<DataGridView>(form, "StatisticDataGridView");
                Assert.Equal(new object[] { 10u, 20u, 30u, 40u }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new object[] { 130u, 140u, 150u, 160u }, grid.Rows[3].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
            statistics.Comm.Close();
        }

        [Fact]
        public void EasyButtonZipsTheStatisticsAndTheTabFilesReadFromTheUnit()
        {
            string templates = Path.Combine(folder, "Tab File Templates", "7432048A00");
            Directory.CreateDirectory(templates);
            File.WriteAllLines(Path.Combine(templates, "module.tab"), new[]
            {
                "#Module ID", "ADDR 0x00", "VALUE 1 0x14",
                "#Block Offset", "ADDR 0x01", "VALUE 1 0",
                "#Actual Data Size", "ADDR 0x02", "VALUE 2 248",
                "#Gain (calibrated)", "ADDR 0x04", "VALUE 4 0.5",
            });
            // Serial number (command 204, selector 3) and the module's EEPROM block (command 190,
            // I2C address 5, block 0) holding the gain 1.5.
            Put(unit, 204, new byte[] { 3 }, BitConverter.GetBytes(4711));
            byte[] eeprom = new byte[248];
            eeprom[0] = 0x14;
            new byte[] { 0x3F, 0xC0, 0, 0 }.CopyTo(eeprom, 4);
            Put(unit, 190, new byte[] { 5, 0 }, eeprom);

            using (EasyButtonForm form = (EasyButtonForm)Call(device, "GetEasyButtonForm"))
            {
                form.Show();
                Named<Button>(form, "RunButton").PerformClick();
            }

            string zip = Directory.GetFiles(Path.Combine(folder, "Easy Button"), "SN4711_*.zip").Single();
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                Assert.Contains("Serial Number                   = 4711", new StreamReader(archive.GetEntry("Statistics.txt").Open()).ReadToEnd());
                Assert.Contains("VALUE 4 1.5", new StreamReader(archive.GetEntry("module.tab").Open()).ReadToEnd());
            }
        }

        [Fact]
        public void ConfigFileEditorProgramsEachRecordOfAHexFile()
        {
            AEDevice config = GeneratorClassesTests.Create("7434757", "A00");
            List<byte[]> records = new List<byte[]>();
            config.Comm.CommandExecuted += (s, e) => { if (e.CommandData.Command == 0x57) records.Add(e.CommandData.SendData); };
            // The erase status (command 0xCF sub-command 230) reads 2, done.
            Put(config.Comm, 0xCF, new byte[] { 230, 0, 0, 0 }, new byte[] { 2, 0 });
            string hex = Path.Combine(folder, "config.ehx");
            File.WriteAllLines(hex, new[] { ":0400000001020304F2", ":00000001FF" });

            List<string> messages;
            using (ConfigFileEditorForm form = (ConfigFileEditorForm)Call(config, "GetConfigFileEditorForm"))
            {
                form.Show();
                using (DialogAnswerer answerer = new DialogAnswerer(dialog => Answer(dialog, hex)))
                {
                    Named<Button>(form, "ProgramConfigButton").PerformClick();
                    messages = answerer.Messages;
                }
                Assert.Equal("Programming hex records -- Successful", Named<ListBox>(form, "MessagesListBox").Items.Cast<string>().Last());
            }
            config.Comm.Close();

            // Sub-command 0x63 text commands: mux, address reset, erase, then "P" and each record.
            Assert.Equal(new[] { "M0\n", "R\n", "EC\n", "P:0400000001020304F2\n", "P:00000001FF\n" },
                records.Select(r => System.Text.Encoding.ASCII.GetString(r, 2, r.Length - 2)));
            Assert.Equal(new[] { "Programming config successful.\nReset device to take effect" }, messages);
        }
    }
}
