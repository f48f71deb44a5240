/*
 * Records readings from a connected device into rolling CSV files. StartLogging snapshots the
 * checked tree nodes into CheckedVariables and starts a background writer thread, plus a reading
 * thread when a custom interval is chosen; otherwise UpdateForm takes the samples. Each sample
 * becomes one comma-joined line on the concurrent queue newLines, which the writer thread drains
 * into the current file, opening a new numbered file when the size limit would be passed.
 * StopLogging clears LoggingFlag, joins both threads, closes the writer and restores the controls.
 * Every setting change is written to Settings at once, and ParseWorkspaceDynamicSettings restores
 * them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;
using VFP.Properties;
using VFP.Workspace;

namespace VFP.Forms.Logging
{
	public partial class LoggingForm : DeviceBaseForm
	{
		/// <summary>
		/// Shared by the UI thread and both worker threads; the writer and reading loops run only
		/// while it is true.
		/// </summary>
		protected bool LoggingFlag { get; set; }
		/// <summary>
		/// While true, ReadThreadRun and UpdateForm take no samples, but the writer thread keeps
		/// draining whatever is already queued.
		/// </summary>
		protected bool PauseFlag { get; set; }
		/// <summary>
		/// Producers are GetLoggingSample on the reading thread or the UI thread; the only consumer
		/// is LoggingThreadRun. StopLogging replaces it with an empty queue, so nothing carries
		/// over into the next run.
		/// </summary>
		protected ConcurrentQueue<string> newLines { get; set; } = new ConcurrentQueue<string>();
		protected StreamWriter LogWriter { get; set; }
		protected Thread LoggingThread { get; set; }
		protected Thread ReadingThread { get; set; }
		private ILogging device;

		/// <summary>
		/// Pairs of column title and value function, in tree order; the same order gives both the
		/// column header line and each sample line. Rebuilt on every StartLogging.
		/// </summary>
		protected List<Tuple<string, Func<string>>> CheckedVariables { get; set; } = new List<Tuple<string, Func<string>>>();
		protected DateTime LogStartDateTime { get; set; }
		protected SimpleDeviceMonitor monitor { get; set; }
		/// <summary>
		/// Sum of line lengths over every file of the current run, shown by SetLoggingProgress;
		/// reset when the writer thread starts.
		/// </summary>
		protected ulong TotalByteCount { get; set; }
		/// <summary>
		/// Characters counted by string Length since the current file was opened; header lines and
		/// line breaks are not counted. Compared with the maximum file size to decide when to roll
		/// over.
		/// </summary>
		protected int CurrentPageByteCount { get; set; }
		protected string CurrentHeaderComment { get; set; }
		protected int CurrentSampleNumber { get; set; }
		/// <summary>
		/// Per-sample cache of raw responses keyed by command ID, so variables that share a command
		/// read the device once per row. GetLoggingSample clears it before each row.
		/// </summary>
		protected Dictionary<string, byte[]> CommandData { get; set; } = new Dictionary<string, byte[]>();
		protected Dictionary<int, TreeNode> StateNodes { get; } = new Dictionary<int, TreeNode>();
		/// <summary>
		/// Flips on each ProgressUpdateTimer tick to blink the Record button while logging.
		/// </summary>
		protected bool RecordFlashOn { get; set; }
		/// <summary>
		/// Last known output state. Used to write one "OUTPUT OFF" marker per on-to-off change and
		/// to decide whether to log when the output query fails.
		/// </summary>
		protected bool CurrentOutputOn { get; set; }
		/// <summary>
		/// Number for the next file name; seeded from FileNumberNumUpDown, advanced or wrapped by
		/// SetupNewFile, and written back to the spinner by StopLogging.
		/// </summary>
		protected int NextLogNumber { get; set; }

		string currentLogFile;

		/// <summary>
		/// The setter also updates CurrentLogPath and the label; SetupNewFile runs on the writer
		/// thread, so it sets the backing field directly and updates the label through BeginInvoke
		/// instead.
		/// </summary>
		protected string CurrentLogFile
		{
			get { return currentLogFile; }

			set
			{
				currentLogFile = value;
				CurrentLogPath = Path.GetDirectoryName(currentLogFile);
				LogFileNameLabel.Text = Path.GetFileNameWithoutExtension(currentLogFile);
			}
		}

		protected string CurrentLogPath { get; set; }

		/// <summary>
		/// Set while AfterCheck updates a parent, so the parent's own AfterCheck does not push its
		/// new state down onto all of its children.
		/// </summary>
		protected bool CheckEventFlag { get; set; }

		/// <summary>
		/// Child settings that hold each tree node's checked state, keyed by node text.
		/// </summary>
		protected VFP.Workspace.WorkspaceDynamicSettings checkedSettings { get; set; } = new WorkspaceDynamicSettings();

		/// <summary>
		/// With this constructor device stays null, so OnLoad builds no tree nodes.
		/// </summary>
		public LoggingForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Turns on the device's timed snapshot for logging (CustomLogIntervalCheckBox later
		/// switches it), registers the checked-node settings, and makes sure the default Logs
		/// folder exists so the browse dialog can start there.
		/// </summary>
		public LoggingForm(ILogging _device)
		{
			InitializeComponent();

			device = _device;
			device.UseTimedSnapshotForLogging = true;

			Settings.SetChild("CheckedVariables", checkedSettings, -1);

			string logDirectory = AppConstants.DOCUMENTS_DIRECTORY + "Logs";
			if (!Directory.Exists(logDirectory))
				Directory.CreateDirectory(logDirectory);
			LogFolderBrowserDialog.SelectedPath = logDirectory;
		}

		/// <summary>
		/// Three built-in columns come first, all checked, then the device's entries. Each Tag is a
		/// closure evaluated at sample time: the sample counter, the wall clock in 12-hour "hh"
		/// form, and whole milliseconds since LogStartDateTime.
		/// </summary>
		protected virtual void SetupNodes()
		{
			Settings.SetChild("CheckedVariables", checkedSettings, -1);

			TreeNode sampleNode = new TreeNode("Sample Number");
			sampleNode.Checked = true;
			sampleNode.Tag = new Func<string>(() => { return CurrentSampleNumber.ToString(); });
			LoggingEntriesTreeView.Nodes.Add(sampleNode);

			TreeNode timestampNode = new TreeNode("Timestamp(HH:MM:SS:ms)");
			timestampNode.Checked = true;
			timestampNode.Tag = new Func<string>(() => { return DateTime.Now.ToString("hh:mm:ss:fff"); });
			LoggingEntriesTreeView.Nodes.Add(timestampNode);

			TreeNode elapsedTimeNode = new TreeNode("Milliseconds(msec)");
			elapsedTimeNode.Checked = true;
			elapsedTimeNode.Tag = new Func<string>(() => { return DateTime.Now.Subtract(LogStartDateTime).TotalMilliseconds.ToString("0"); });
			LoggingEntriesTreeView.Nodes.Add(elapsedTimeNode);

			SetupNodesRecursive(LoggingEntriesTreeView.Nodes, device.LoggingEntries);
		}

		/// <summary>
		/// Variables become leaf nodes carrying a value function; categories become parent nodes
		/// with no Tag and recurse into their own entries. Entries of any other type are skipped.
		/// </summary>
		protected virtual void SetupNodesRecursive(TreeNodeCollection Nodes, List<LoggingEntry> LoggingEntries)
		{
			foreach (LoggingEntry entry in LoggingEntries)
			{
				if (entry is LoggingVariable variable)
				{
					TreeNode variableNode = new TreeNode(variable.Name);
					variableNode.Tag = new Func<string>(() => { return GetLoggingValue(variable); });
					variableNode.Checked = true;
					Nodes.Add(variableNode);
				}
				else if (entry is LoggingCategory category)
				{
					TreeNode categoryNode = new TreeNode(category.Name);
					categoryNode.Checked = true;
					Nodes.Add(categoryNode);
					SetupNodesRecursive(categoryNode.Nodes, category.LoggingEntries);
				}
			}
		}

		/// <summary>
		/// Each key is applied only when present and, for numbers and flags, only when it parses.
		/// Setting a control fires its change handler, which writes the value back to Settings. A
		/// stored number outside a spinner's Minimum and Maximum makes the NumericUpDown.Value
		/// assignment throw.
		/// </summary>
		public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
		{
			base.ParseWorkspaceDynamicSettings(settings);

			if (settings.ValueKeys.Contains("Path"))
				PathTextBox.Text = settings.Values["Path"];

			if (settings.ValueKeys.Contains("BaseFileName"))
				BaseFileNameTextBox.Text = settings.Values["BaseFileName"];

			if (settings.ValueKeys.Contains("FileNumber") && int.TryParse(settings.Values["FileNumber"], out int fileNumber))
				FileNumberNumUpDown.Value = fileNumber;

			if (settings.ValueKeys.Contains("MaxFileSize") && int.TryParse(settings.Values["MaxFileSize"], out int maximumFileSize))
				MaximumFileSizeNumUpDown.Value = maximumFileSize;

			if (settings.ValueKeys.Contains("UseMaxFileNumber") && bool.TryParse(settings.Values["UseMaxFileNumber"], out bool useMaxFileNumber))
				UseMaxFileNumberCheckBox.Checked = useMaxFileNumber;

			if (settings.ValueKeys.Contains("MaxFileNumber") && int.TryParse(settings.Values["MaxFileNumber"], out int maxFileNumber))
				MaxFileNumberNumUpDown.Value = maxFileNumber;

			if (settings.ValueKeys.Contains("LogInterval") && int.TryParse(settings.Values["LogInterval"], out int logInterval))
				LogIntervalNumUpDown.Value = logInterval;

			if (settings.ValueKeys.Contains("CustomLogInterval") && bool.TryParse(settings.Values["CustomLogInterval"], out bool customLogInterval))
				CustomLogIntervalCheckBox.Checked = customLogInterval;

			if (settings.ValueKeys.Contains("StopAfterCommErrors") && bool.TryParse(settings.Values["StopAfterCommErrors"], out bool stopAfterCommErrors))
				StopAfterCommErrorsCheckBox.Checked = stopAfterCommErrors;

			if (settings.ValueKeys.Contains("MaxCommErrors") && int.TryParse(settings.Values["MaxCommErrors"], out int maxCommErrors))
				StopAfterCommErrorsNumUpDown.Value = maxCommErrors;

			if (settings.ValueKeys.Contains("LogOutputOnOnly") && bool.TryParse(settings.Values["LogOutputOnOnly"], out bool logOutputOnOnly))
				LogWhenOutputOnCheckBox.Checked = logOutputOnOnly;

			if (settings.ValueKeys.Contains("StartLogAfterConnection") && bool.TryParse(settings.Values["StartLogAfterConnection"], out bool startLogAfterConnection))
				StartLogAfterConnectionCheckBox.Checked = startLogAfterConnection;

			if (settings.ValueKeys.Contains("HeaderComment"))
				HeaderCommentTextBox.Text = settings.Values["HeaderComment"];

			CheckParameters();
		}
		/// <summary>
		/// Disabling stops any running log; enabling starts one when auto-start is checked. Record
		/// is then enabled only when no log is running.
		/// </summary>
		public override void SetControlsEnabled(bool enabled)
		{
			base.SetControlsEnabled(enabled);

			FileSelectGroupBox.Enabled = enabled;
			FormatGroupBox.Enabled = enabled;
			GeneralGroupBox.Enabled = enabled;
			if (!enabled)
				StopLogging();
			else
			{
				if (StartLogAfterConnectionCheckBox.Checked)
					StartLogging();
			}

			RecordButton.Enabled = enabled && !LoggingFlag;
		}
		public override void SetSimpleMonitor(SimpleDeviceMonitor monitor)
		{
			base.SetSimpleMonitor(monitor);

			this.monitor = monitor;
		}

		/// <summary>
		/// Record is enabled only when the path and base file name are not blank and at least one
		/// node is checked. LoggingFlag is not considered here.
		/// </summary>
		protected virtual void CheckParameters()
		{
			// Check that the path it valid

			// Check the base file name is valid

			// Check that there is at least one variable checked
			bool isValid = true;
			if (string.IsNullOrWhiteSpace(PathTextBox.Text))
				isValid = false;

			if (string.IsNullOrWhiteSpace(BaseFileNameTextBox.Text))
				isValid = false;

			if (!AnyVariablesChecked(LoggingEntriesTreeView.Nodes))
				isValid = false;

			RecordButton.Enabled = isValid;
		}

		/// <summary>
		/// True when any node at any depth is checked, categories and built-in columns included;
		/// for example, with only "Sample Number" checked it returns true.
		/// </summary>
		protected virtual bool AnyVariablesChecked(TreeNodeCollection nodes)
		{
			bool any = false;
			foreach (TreeNode node in nodes)
			{
				any |= node.Checked;
				any |= AnyVariablesChecked(node.Nodes);
			}
			return any;
		}
		protected virtual void SetCheckedVariablesList()
		{
			CheckedVariables.Clear();
			SetCheckedVariablesRecursive(LoggingEntriesTreeView.Nodes);
		}

		/// <summary>
		/// Only leaves with a Tag contribute, depth first in tree order. A checked category adds
		/// nothing itself, and a category with no children has no Tag, so it is skipped.
		/// </summary>
		protected virtual void SetCheckedVariablesRecursive(TreeNodeCollection Nodes)
		{
			foreach (TreeNode node in Nodes)
			{
				if (node.Nodes.Count > 0)
				{
					SetCheckedVariablesRecursive(node.Nodes);
				}
				else
				{
					if (node.Checked && node.Tag != null)
						CheckedVariables.Add(new Tuple<string, Func<string>>(node.Text, (node.Tag as Func<string>)));
				}
			}
		}

		/// <summary>
		/// Reads each command once per row through CommandData. A one-byte response of 255 gives an
		/// empty cell, and any exception also gives an empty cell, so one failing variable leaves a
		/// blank column rather than losing the row.
		/// </summary>
		public virtual string GetLoggingValue(LoggingVariable variable)
		{
			try
			{
				if (!CommandData.ContainsKey(variable.CmdID))
					CommandData[variable.CmdID] = variable.GetDataFunction();

				if (CommandData[variable.CmdID].Length == 1 && CommandData[variable.CmdID][0] == 255)
					return "";

				return variable.ParseDataFunction(CommandData[variable.CmdID]);
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// Each device query adds its line only when it returns 0. PIN is always added, and the
		/// comment only when it is not blank.
		/// </summary>
		protected virtual List<string> GetHeader()
		{
			List<string> header = new List<string>();

			string commStr = "";
			int commInt = 0;

			if (device.GetPowerSupplyType(ref commStr) == 0)
				header.Add("Unit Type:  " + commStr);

			if (device.GetMainAppFirmwareNumber(ref commStr) == 0)
			{
				string subStr = "";
				if (device.GetMainAppRevisionNumber(ref subStr) == 0)
					header.Add("FW Part Number:  " + commStr + subStr);
			}

			if (device.GetSerialNumber(ref commInt) == 0)
				header.Add(string.Format("Serial Number: {0}", commInt));

			header.Add("PIN: " + device.PIN);

			if (!String.IsNullOrWhiteSpace(CurrentHeaderComment))
			{
				header.Add("Comment: " + CurrentHeaderComment);
			}

			return header;
		}

		/// <summary>
		/// Every title is followed by a comma, so the header ends with one; sample lines built with
		/// string.Join have no trailing comma.
		/// </summary>
		protected virtual string GetColumnHeaders()
		{
			StringBuilder headers = new StringBuilder();
			foreach (var Variable in CheckedVariables)
			{
				headers.Append(Variable.Item1);
				headers.Append(',');
			}
			return headers.ToString();
		}

		/// <summary>
		/// Runs on the writer thread. FileMode.CreateNew never overwrites: if Base_N.csv already
		/// exists, N is increased and the next name is tried. Any other failure ends logging.
		/// </summary>
		protected virtual void SetupNewFile(List<string> header, string columnHeader)
		{
			if (LogWriter != null && LogWriter.BaseStream != null)
				LogWriter.Close();

			while (true)
			{
				// Try one log number
				string tryName = string.Format("{0}\\{1}_{2}.csv", CurrentLogPath, BaseFileNameTextBox.Text, NextLogNumber);
				try
				{
					// Try to create it
					LogWriter = new StreamWriter(new FileStream(tryName, FileMode.CreateNew), Encoding.UTF8);
					currentLogFile = tryName;
					BeginInvoke((MethodInvoker)(() =>
					{
						LogFileNameLabel.Text = Path.GetFileNameWithoutExtension(tryName);
					}));
				}
				catch
				{
					// The file might already exist, try the next one
					if (File.Exists(tryName))
					{
						NextLogNumber++;
						continue;
					}

					// The file cannot be created, so logging stops.
					LoggingFlag = false;
					// A writer over Stream.Null lets the later WriteLine calls in LoggingThreadRun
					// succeed while writing nothing.
					LogWriter = new StreamWriter(Stream.Null);
					// Posted to the UI thread rather than called, because StopLogging joins
					// LoggingThread, which is the thread running here.
					BeginInvoke((MethodInvoker)(() =>
					{
						StopLogging();
					}));
					return;
				}

				break;
			}

			// Header lines are joined with "\n" only.
			LogWriter.WriteLine(string.Join("\n", header));
			LogWriter.WriteLine("Logging Start " + LogStartDateTime.ToString("MM/dd/yyyy hh:mm:ss tt"));
			LogWriter.WriteLine();
			LogWriter.WriteLine(columnHeader);

			// Captured before NextLogNumber changes, so the spinner shows the number of the file
			// just opened.
			int shownNumber = NextLogNumber;
			BeginInvoke((MethodInvoker)(() =>
			{
				if (LoggingFlag)
					FileNumberNumUpDown.Value = shownNumber;
			}));
			//File numbers wrap around
			if (NextLogNumber >= FileNumberNumUpDown.Maximum ||
				(UseMaxFileNumberCheckBox.Checked && NextLogNumber >= MaxFileNumberNumUpDown.Value))
			{
				// Example with the maximum file number checked and set to 10, starting at 9: Log_9
				// is opened and the next number becomes 10; Log_10 is opened and it wraps to 0.
				NextLogNumber = 0;
			}
			else
			{
				NextLogNumber++;
			}
		}

		/// <summary>
		/// A relative path is appended to the documents directory. If the folder cannot be created,
		/// a message is shown and the method returns before any logging state has changed.
		/// </summary>
		protected virtual void StartLogging()
		{
			if (Path.IsPathRooted(PathTextBox.Text))
				CurrentLogPath = PathTextBox.Text;
			else
				CurrentLogPath = AppConstants.DOCUMENTS_DIRECTORY + PathTextBox.Text;

			if (!Directory.Exists(CurrentLogPath))
			{
				try
				{
					Directory.CreateDirectory(CurrentLogPath);
				}
				catch
				{
					AEMessageBox.Show($"Failed to create directory \"{CurrentLogPath}\"", MessageButtons.OK, MessageBoxIcon.None);
					return;
				}
			}

			// Columns are fixed for the whole run; the groups are disabled next, so the tree
			// cannot change until StopLogging.
			SetCheckedVariablesList();

			FileSelectGroupBox.Enabled = false;
			GeneralGroupBox.Enabled = false;
			FormatGroupBox.Enabled = false;
			LaunchLogFileButton.Enabled = false;

			CurrentHeaderComment = HeaderCommentTextBox.Text;

			NextLogNumber = (int)FileNumberNumUpDown.Value;
			StopButton.Enabled = true;
			PauseButton.Enabled = true;
			RecordButton.Enabled = false;

			CurrentSampleNumber = 1;

			CurrentOutputOn = false;
			// Set before the threads start; their loops test it first and would exit at once
			// otherwise.
			LoggingFlag = true;
			LogStartDateTime = DateTime.Now;

			// A new thread is created only when the previous one has finished; StopLogging joins
			// it, so normally a fresh one starts.
			if (LoggingThread == null || !LoggingThread.IsAlive)
			{
				LoggingThread = new Thread(LoggingThreadRun);
				LoggingThread.IsBackground = true;
				LoggingThread.Start();
			}

			// Without a custom interval no reading thread starts, and samples come from
			// UpdateForm.
			if (CustomLogIntervalCheckBox.Checked)
			{
				if (ReadingThread == null || !ReadingThread.IsAlive)
				{
					ReadingThread = new Thread(ReadThreadRun);
					ReadingThread.IsBackground = true;
					ReadingThread.Start();
				}
			}

			ProgressUpdateTimer.Start();
			monitor.LoggingInProgress = true;
		}

		/// <summary>
		/// Device header and column titles are built once per run and reused for every rolled-over
		/// file.
		/// </summary>
		protected virtual void LoggingThreadRun()
		{
			Thread.CurrentThread.Name = "LoggingThread";

			List<string> header = GetHeader();
			string columnHeader = GetColumnHeaders();

			SetupNewFile(header, columnHeader);
			CurrentPageByteCount = 0;
			TotalByteCount = 0;

			// The limit is in KB; for example 50 gives 51200, which is also the progress bar
			// maximum.
			int maximumBytes = (int)MaximumFileSizeNumUpDown.Value * 1024;
			BeginInvoke((MethodInvoker)(() =>
			{
				LogFileProgressBar.Maximum = maximumBytes;
			}));

			while (LoggingFlag)
			{
				if (newLines.TryDequeue(out string line))
				{
					TotalByteCount += (uint)line.Length;
					// Example with a 51200 limit: at 51180 a 30-character line would reach 51210,
					// so a new file is opened and its count starts at 30. A single line longer
					// than the limit is still written, to a new file.
					if (CurrentPageByteCount + line.Length > maximumBytes)
					{
						SetupNewFile(header, columnHeader);
						CurrentPageByteCount = line.Length;
					}
					else
					{
						CurrentPageByteCount += line.Length;
					}

					LogWriter.WriteLine(line);
				}
				else
				{
					// Waits briefly when the queue is empty instead of spinning.
					Thread.Sleep(20);
				}
			}
			// Reached once LoggingFlag is cleared; lines still in the queue at that point are not
			// written. StopLogging closes the writer after joining this thread.
			LogWriter.WriteLine($"Logging End {DateTime.Now:MM/dd/yyyy hh:mm:ss tt}");
		}

		/// <summary>
		/// Times each sample and sleeps for the rest of the interval: with 500 ms and a sample
		/// taking 120 ms it sleeps 380 ms; a sample taking 600 ms is followed by no sleep.
		/// </summary>
		protected virtual void ReadThreadRun()
		{
			Thread.CurrentThread.Name = "LoggingReadThread";

			Stopwatch timer = new Stopwatch();

			while (LoggingFlag)
			{
				if (!PauseFlag)
				{
					timer.Restart();
					GetLoggingSample();
					timer.Stop();
					Console.WriteLine(timer.ElapsedMilliseconds);

					if(LogIntervalNumUpDown.Value > timer.ElapsedMilliseconds)
						Thread.Sleep((int)LogIntervalNumUpDown.Value - (int)timer.ElapsedMilliseconds);
				}
			}
		}

		/// <summary>
		/// With "Log Only When Output Is ON" checked, a successful query showing output off skips
		/// the row, writing "OUTPUT OFF" and a blank line only on the change from on to off.
		/// CurrentOutputOn starts false, so a log that begins with output off writes no marker. If
		/// the query fails, the last known state decides.
		/// </summary>
		protected virtual void GetLoggingSample()
		{
			// If we have loose the connection or Log While Output is On is checked
			if (LogWhenOutputOnCheckBox.Checked)
			{
				bool output = false;
				if (device.GetOutputIsOn(ref output) == 0)
				{
					if (!output)
					{
						if (output != CurrentOutputOn)
						{
							newLines.Enqueue("OUTPUT OFF");
							newLines.Enqueue("");
							CurrentOutputOn = output;
						}
						// Don't log
						return;
					}
					else
					{
						CurrentOutputOn = output;
					}
				}
				else
				{
					if (!CurrentOutputOn)
						// Don't log
						return;
				}
			}

			// Fresh cache so every variable in this row is read from the device again.
			CommandData.Clear();
			List<string> sample = new List<string>();

			foreach (var pair in CheckedVariables)
			{
				sample.Add(pair.Item2());
			}
			newLines.Enqueue(string.Join(",", sample));

			// The row is queued before the error check, so the last sample is kept. From the
			// reading thread StopLogging is posted to the UI thread, since it joins that same
			// reading thread; on the UI thread it runs directly.
			if (device.Comm.CommErrors >= StopAfterCommErrorsNumUpDown.Value && StopAfterCommErrorsCheckBox.Checked)
			{
				if (InvokeRequired)
					BeginInvoke((MethodInvoker)(() =>
					{
						StopLogging();
					}));
				else
					StopLogging();
			}

			// Incremented after the row is built, so the first row's sample number is 1.
			CurrentSampleNumber++;
		}

		/// <summary>
		/// Also called when nothing is logging, for example from FormClosing; the threads are then
		/// null or finished and each Join returns at once. Both threads are joined before the
		/// writer is closed so the last lines and the end marker reach the file.
		/// </summary>
		protected virtual void StopLogging()
		{
			LoggingFlag = false;
			PauseFlag = false;

			if (ReadingThread != null)
			{
				ReadingThread.Join();
			}

			if (LoggingThread != null)
			{
				LoggingThread.Join();
			}
			if (LogWriter != null)
				LogWriter.Close();

			newLines = new ConcurrentQueue<string>();

			ProgressUpdateTimer.Stop();

			StopButton.Enabled = false;
			PauseButton.Enabled = false;
			RecordButton.Enabled = true;
			FileSelectGroupBox.Enabled = true;
			GeneralGroupBox.Enabled = true;
			FormatGroupBox.Enabled = true;

			// Writing the spinner also persists the next file number through its ValueChanged
			// handler.
			FileNumberNumUpDown.Value = NextLogNumber;

			LaunchLogFileButton.Enabled = File.Exists(CurrentLogFile);

			monitor.LoggingInProgress = false;
		}
		/// <summary>
		/// Uses decimal units of 1000: for example 2,500,000 is shown as "2.5 MB" and 999 as "999
		/// B".
		/// </summary>
		protected virtual void SetLoggingProgress()
		{
			LogFileProgressBar.Value = CurrentPageByteCount;
			decimal totalBytes = TotalByteCount;

			if (totalBytes > 1000000000)
			{
				ByteCountLabel.Text = $"{totalBytes / 1000000000:0.##} GB";
			}
			else if (totalBytes > 1000000)
			{
				ByteCountLabel.Text = $"{totalBytes / 1000000:0.##} MB";
			}
			else if (totalBytes > 1000)
			{
				ByteCountLabel.Text = $"{totalBytes / 1000:0.##} KB";
			}
			else
			{
				ByteCountLabel.Text = $"{totalBytes} B";
			}
		}

		/// <summary>
		/// The path and base name handlers persist the text and recheck whether Record may be
		/// enabled.
		/// </summary>
		protected virtual void PathTextBox_TextChanged(object sender, EventArgs e)
		{
			Settings.SetValue("Path", PathTextBox.Text, -1);

			CheckParameters();
		}

		protected virtual void BrowseButton_Click(object sender, EventArgs e)
		{
			if (LogFolderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				PathTextBox.Text = LogFolderBrowserDialog.SelectedPath;
			}
		}

		protected virtual void BaseFileNameTextBox_TextChanged(object sender, EventArgs e)
		{
			Settings.SetValue("BaseFileName", BaseFileNameTextBox.Text, -1);

			CheckParameters();
		}

		/// <summary>
		/// These handlers store each value in Settings as soon as it changes, under the keys that
		/// ParseWorkspaceDynamicSettings reads back.
		/// </summary>
		protected virtual void FileNumberNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			Settings.SetValue("FileNumber", FileNumberNumUpDown.Value.ToString(), -1);
		}
		protected virtual void MaximumFileSizeNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			Settings.SetValue("MaxFileSize", MaximumFileSizeNumUpDown.Value.ToString(), -1);
		}
		protected virtual void UseMaxFileNumberCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.SetValue("UseMaxFileNumber", UseMaxFileNumberCheckBox.Checked.ToString(), -1);
		}
		protected virtual void MaxFileNumberNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			Settings.SetValue("MaxFileNumber", MaxFileNumberNumUpDown.Value.ToString(), -1);
		}
		protected virtual void LogIntervalNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			Settings.SetValue("LogInterval", LogIntervalNumUpDown.Value.ToString(), -1);
		}
		protected virtual void StopAfterCommErrorsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.SetValue("StopAfterCommErrors", StopAfterCommErrorsCheckBox.Checked.ToString(), -1);
		}
		protected virtual void StopAfterCommErrorsNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			Settings.SetValue("MaxCommErrors", StopAfterCommErrorsNumUpDown.Value.ToString(), -1);
		}
		protected virtual void LogWhenOutputOnCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.SetValue("LogOutputOnOnly", LogWhenOutputOnCheckBox.Checked.ToString(), -1);
		}
		protected virtual void StartLogAfterConnectionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.SetValue("StartLogAfterConnection", StartLogAfterConnectionCheckBox.Checked.ToString(), -1);
		}
		protected virtual void HeaderCommentTextBox_TextChanged(object sender, EventArgs e)
		{
			Settings.SetValue("HeaderComment", HeaderCommentTextBox.Text, -1);
		}
		protected virtual void ExpandCollapseButton_Click(object sender, EventArgs e)
		{
			LoggingParametersCollapsiblePanel.Visible = !LoggingParametersCollapsiblePanel.Visible;
		}
		/// <summary>
		/// Stores the expanded state and shows the icon for the action the next click performs.
		/// </summary>
		protected virtual void LoggingParametersCollapsiblePanel_VisibleChanged(object sender, EventArgs e)
		{
			Settings.SetValue("Expanded", LoggingParametersCollapsiblePanel.Visible.ToString(), -1);
			if (LoggingParametersCollapsiblePanel.Visible)
			{
				ExpandCollapseButton.BackgroundImage = Resources.Collapse;
			}
			else
			{
				ExpandCollapseButton.BackgroundImage = Resources.Expand;
			}
		}

		protected virtual void RecordButton_Click(object sender, EventArgs e)
		{
			StartLogging();
		}

		/// <summary>
		/// Only pauses sampling; the icon shows the action the next click performs.
		/// </summary>
		protected virtual void PauseButton_Click(object sender, EventArgs e)
		{
			if (PauseFlag)
			{
				PauseFlag = false;
				PauseButton.BackgroundImage = Resources.Pause;
			}
			else
			{
				PauseFlag = true;
				PauseButton.BackgroundImage = Resources.Play;
			}
		}

		protected virtual void StopButton_Click(object sender, EventArgs e)
		{
			StopLogging();
		}

		/// <summary>
		/// When re-enabled the icon follows PauseFlag, so a paused state still shows Play.
		/// </summary>
		protected virtual void PauseButton_EnabledChanged(object sender, EventArgs e)
		{
			if (PauseButton.Enabled)
			{
				if (PauseFlag)
					PauseButton.BackgroundImage = Resources.Play;
				else
					PauseButton.BackgroundImage = Resources.Pause;
			}
			else
				PauseButton.BackgroundImage = Resources.Pause_Disabled;
		}

		protected virtual void StopButton_EnabledChanged(object sender, EventArgs e)
		{
			if (StopButton.Enabled)
				StopButton.BackgroundImage = Resources.Stop;
			else
				StopButton.BackgroundImage = Resources.Stop_Disabled;
		}

		protected virtual void RecordButton_EnabledChanged(object sender, EventArgs e)
		{
			if (RecordButton.Enabled)
				RecordButton.BackgroundImage = Resources.Record;
			else
				RecordButton.BackgroundImage = Resources.Record_Disabled;
		}

		/// <summary>
		/// AfterCheck does not call CheckParameters, so the Record state is rechecked after a mouse
		/// click on the tree.
		/// </summary>
		protected virtual void LoggingEntriesCheckedListBox_MouseUp(object sender, MouseEventArgs e)
		{
			CheckParameters();
		}

		/// <summary>
		/// Saves the state keyed by node text. Setting a child's Checked raises AfterCheck for that
		/// child too, so a change cascades down the whole subtree. A parent is then checked when
		/// any of its children is; CheckEventFlag stops that parent update from being pushed back
		/// down, while the parent's own handler still updates its parent in turn.
		/// </summary>
		protected virtual void LoggingEntriesTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			checkedSettings.SetValue(e.Node.Text, e.Node.Checked.ToString(), -1);

			bool newValue = e.Node.Checked;
			if (!CheckEventFlag)
			{
				foreach (TreeNode child in e.Node.Nodes)
				{
					child.Checked = newValue;
				}
			}

			if (e.Node.Parent != null)
			{
				CheckEventFlag = true;
				bool parentChecked = false;
				foreach (TreeNode sibling in e.Node.Parent.Nodes)
				{
					if (sibling.Checked)
					{
						parentChecked = true;
						break;
					}
				}
				e.Node.Parent.Checked = parentChecked;
				CheckEventFlag = false;
			}
		}

		/// <summary>
		/// Hides instead of closing, so the form and any running log stay alive; FormClosing, and
		/// with it StopLogging, is not raised here.
		/// </summary>
		protected override void CloseButton_Click(object sender, EventArgs e)
		{
			Hide();
		}

		protected virtual void LaunchLogFileButton_Click(object sender, EventArgs e)
		{
			if (File.Exists(CurrentLogFile))
				Process.Start(CurrentLogFile);
		}

		/// <summary>
		/// The label changes whenever a new file is named. Launching stays disabled while logging;
		/// the folder button depends only on the folder existing.
		/// </summary>
		protected virtual void LogFileNameLabel_TextChanged(object sender, EventArgs e)
		{
			LaunchLogFileButton.Enabled = !LoggingFlag && File.Exists(CurrentLogFile);
			OpenLogFolderButton.Enabled = Directory.Exists(CurrentLogPath);
		}

		protected virtual void OpenLogFolderButton_Click(object sender, EventArgs e)
		{
			if (Directory.Exists(CurrentLogPath))
				Process.Start(CurrentLogPath);
		}

		protected virtual void LaunchLogFileButton_EnabledChanged(object sender, EventArgs e)
		{
			if (LaunchLogFileButton.Enabled)
			{
				LaunchLogFileButton.BackgroundImage = Resources.CSV;
			}
			else
			{
				LaunchLogFileButton.BackgroundImage = Resources.CSV_Disabled;
			}
		}

		/// <summary>
		/// Auto-start happens only when CheckParameters has already enabled Record.
		/// </summary>
		protected virtual void LoggingForm_Load(object sender, EventArgs e)
		{
			if (StartLogAfterConnectionCheckBox.Checked && RecordButton.Enabled)
				StartLogging();
		}

		protected virtual void LoggingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			StopLogging();
		}

		protected virtual void SelectAllButton_Click(object sender, EventArgs e)
		{
			SetAllNodesChecked(LoggingEntriesTreeView.Nodes, true);
		}

		protected virtual void UnselectAllButton_Click(object sender, EventArgs e)
		{
			SetAllNodesChecked(LoggingEntriesTreeView.Nodes, false);
		}

		/// <summary>
		/// Ticks every 500 ms while logging, refreshing the progress display and blinking Record.
		/// </summary>
		protected virtual void ProgressUpdateTimer_Tick(object sender, EventArgs e)
		{
			SetLoggingProgress();
			if (RecordFlashOn)
			{
				RecordButton.BackgroundImage = Resources.Record_Disabled;
				RecordFlashOn = false;
			}
			else
			{
				RecordButton.BackgroundImage = Resources.Record;
				RecordFlashOn = true;
			}
		}
		/// <summary>
		/// A custom interval turns off the device's timed snapshot; an unchecked box turns it back
		/// on.
		/// </summary>
		protected virtual void CustomLogIntervalCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			LogIntervalLabel.Enabled = CustomLogIntervalCheckBox.Checked;
			LogIntervalNumUpDown.Enabled = CustomLogIntervalCheckBox.Checked;
			Settings.SetValue("CustomLogInterval", CustomLogIntervalCheckBox.Checked.ToString(), -1);

			device.UseTimedSnapshotForLogging = !CustomLogIntervalCheckBox.Checked;
		}


		/// <summary>
		/// Nodes are built and Record rechecked before base.OnLoad raises Load, so LoggingForm_Load
		/// sees the real Record state.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (device != null)
				SetupNodes();

			CheckParameters();
			base.OnLoad(e);
		}
		/// <summary>
		/// Without a custom interval each UpdateForm call takes one sample on the calling thread.
		/// </summary>
		public override void UpdateForm()
		{
			if (LoggingFlag && !PauseFlag && !CustomLogIntervalCheckBox.Checked)
				GetLoggingSample();

			base.UpdateForm();
		}

		/// <summary>
		/// Each assignment raises AfterCheck, so the new states are also saved to checkedSettings.
		/// </summary>
		protected virtual void SetAllNodesChecked(TreeNodeCollection Nodes, bool check)
		{
			foreach (TreeNode node in Nodes)
			{
				node.Checked = check;
				SetAllNodesChecked(node.Nodes, check);
			}
		}
	}
}
