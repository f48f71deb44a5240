/*
 * Drives a FastDAQ capture window for a device whose trigger sources may carry a 16-bit threshold,
 * shown in a box only for such sources. The constructor lists the threshold sources in the trigger
 * combo box, Read pulls current settings while ReadFlag keeps the change handlers from writing
 * back, and user edits go to the device and are rolled back when the call returns nonzero.
 * ReadFastDAQData records the threshold used for a run, SaveCSVFile writes that run's settings and
 * sample columns as text, and LoadCSVFile parses the same layout back into currentData under
 * DisplayLock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using VFP.Forms.BaseControls;
using VFP.Workspace;

namespace VFP.Forms.FastDAQ
{
    public class FastDAQThresholdTriggersForm : FastDAQForm
    {
        private IFastDAQThresholdTriggers device;

        /// <summary>
        /// Threshold last accepted by or read from the device; LastRunTriggerThreshold is the copy
        /// taken when a run's data is read, which is what a saved CSV reports.
        /// </summary>
        protected ushort currentTriggerThreshold = 0;
        protected ushort LastRunTriggerThreshold = 0;
        /// <summary>
        /// Source codes that take a threshold; only codes added in the constructor are placed here.
        /// </summary>
        protected List<ushort> thresholdTriggers = new List<ushort>();

        private IContainer components;
        protected AELabel TriggerThresholdLabel;
        protected AENumericUpDown TriggerThresholdNumUpDown;

        [System.Obsolete("Designer only", true)]
        public FastDAQThresholdTriggersForm()
            : base()
        {
            InitializeComponent();
        }

        public FastDAQThresholdTriggersForm(IFastDAQThresholdTriggers _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;

            // Entries are added in ascending code order; each combo index is mapped to its source
            // code and every such code is marked as a threshold source.
            foreach (KeyValuePair<ushort, string> kvp in device.FastDAQThresholdTriggers.OrderBy(x => x.Key))
            {
                int index = TriggerSourceComboBox.Items.Add(kvp.Value);
                triggerSourceIndeces[index] = kvp.Key;
                thresholdTriggers.Add(kvp.Key);
            }
        }

        protected override void TriggerSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs before the ReadFlag check. A SelectedIndex of -1, as Read sets for an unknown
            // source, returns before this lookup.
            if (TriggerSourceComboBox.SelectedIndex < 0)
                return;

            ushort selection = triggerSourceIndeces[TriggerSourceComboBox.SelectedIndex];

            if (thresholdTriggers.Contains(selection))
            {
                TriggerThresholdNumUpDown.Show();
                TriggerThresholdLabel.Show();
            }
            else
            {
                TriggerThresholdNumUpDown.Hide();
                TriggerThresholdLabel.Hide();
            }

            // From here on only user selections reach the device; Read's own selection changes
            // stop here.
            if (ReadFlag || TriggerSourceComboBox.SelectedIndex < 0)
                return;

            // On a nonzero return in either branch the selection is moved back, and that
            // assignment raises this handler again.
            if (thresholdTriggers.Contains(selection))
            {
                // The box's Maximum is 65535, so the cast to ushort fits; the current threshold is
                // sent together with the newly chosen source.
                if (device.SetFastDAQThresholdTriggerSource(selection, (ushort)TriggerThresholdNumUpDown.Value) == 0)
                    currentTrigger = selection;
                else
                    TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
            }
            else
            {
                if (device.SetFastDAQTriggerSource(selection) == 0)
                    currentTrigger = selection;
                else
                    TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
            }
        }

        protected override void Read()
        {
            // Keeps the change handlers from writing to the device while the controls are filled
            // from it; ReadFlag is cleared only at the end of this method.
            ReadFlag = true;

            // Fills currentTrigger and currentTriggerThreshold in one call; the controls change
            // only when it returns 0.
            if (device.GetFastDAQThresholdTriggerSource(ref currentTrigger, ref currentTriggerThreshold) == 0)
            {
                if (triggerSourceIndeces.ContainsValue(currentTrigger))
                    TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
                else
                    TriggerSourceComboBox.SelectedIndex = -1;

                TriggerThresholdNumUpDown.Value = currentTriggerThreshold;
            }

            // Converts the rate to a sample interval in nanoseconds by integer division, e.g. a
            // rate of 200000000 gives 5; a rate of 0 is skipped to avoid dividing by zero.
            if (device.GetFastDAQSampleRate(ref currentSampleRate) == 0 && currentSampleRate != 0)
                SampleIntervalNumUpDown.Value = 1000000000 / currentSampleRate;

            if (device.GetFastDAQTriggerPosition(ref currentTriggerPosition) == 0)
                TriggerPositionNumUpDown.Value = currentTriggerPosition;

            if (device.GetFastDAQMemoryType(ref currentMemoryType) == 0)
                TriggerMemoryModeComboBox.SelectedIndex = (int)currentMemoryType;

            ReadFlag = false;
        }

        protected override void ReadFastDAQData()
        {
            // Taken before the base reads the run, so a later edit of the threshold box does not
            // change what SaveCSVFile reports for this run.
            LastRunTriggerThreshold = currentTriggerThreshold;
            base.ReadFastDAQData();
        }

        protected virtual void TriggerThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ReadFlag || TriggerSourceComboBox.SelectedIndex < 0)
                return;

            // Uses whatever source is selected now.
            ushort selection = triggerSourceIndeces[TriggerSourceComboBox.SelectedIndex];

            // On a nonzero return the box is set back, which raises this handler again with the
            // old value and sends it once more.
            if (device.SetFastDAQThresholdTriggerSource(selection, (ushort)TriggerThresholdNumUpDown.Value) == 0)
                currentTriggerThreshold = (ushort)TriggerThresholdNumUpDown.Value;
            else
                TriggerThresholdNumUpDown.Value = currentTriggerThreshold;
        }

        protected override void SaveCSVFile(string fileName)
        {
            // count is the row number; each row reads the 4-byte sample at count * sizeof(float)
            // from every column.
            int count = 0;
            List<string> outputLines = new List<string>();

            // The run's source is written as its combo box text, which LoadCSVFile looks up again
            // with Items.IndexOf.
            int lastRunTriggerIndex = triggerSourceIndeces[LastRunTrigger];

            // Uses 24-hour "HH", which LoadCSVFile matches exactly.
            outputLines.Add(string.Format("Date,{0:MM/dd/yyyy HH:mm:ss}", LastRunTimestamp));
            outputLines.Add(string.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[lastRunTriggerIndex]));
            outputLines.Add(string.Format("Sample Interval,{0}", LastRunSampleInterval));
            outputLines.Add(string.Format("Trigger Position,{0}", LastRunTriggerPosition));

            // Written only when the run's source is a threshold source; the value follows a comma
            // and a space, which ushort.TryParse in LoadCSVFile accepts as leading whitespace.
            if (thresholdTriggers.Contains(LastRunTrigger))
                outputLines.Add(string.Format("Trigger Threshold, {0}", LastRunTriggerThreshold));

            outputLines.Add("");

            StringBuilder firstLine = new StringBuilder("Time (ms),Time (µs),Time (ns)");

            List<byte[]> selectedData = new List<byte[]>();
            List<Type> variableDataType = new List<Type>();
            // Only variables with at least one captured byte get a column, in the order
            // variables.Values yields them; each column keeps the variable's DataType for
            // decoding.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.ContainsKey(variable.Name) && currentData[variable.Name].Count > 0)
                {
                    firstLine.Append("," + variable.Name);
                    selectedData.Add(currentData[variable.Name].ToArray());
                    variableDataType.Add(variable.DataType);
                }
            }

            outputLines.Add(firstLine.ToString());

            while (true)
            {
                // Splits the elapsed nanoseconds into whole ms, µs and ns, e.g. interval 5 at
                // count 250000 gives 1250000 ns, written as 1, 250, 0.
                long interval = LastRunSampleInterval * count; //ns
                long ms = interval / 1000000;
                interval %= 1000000;
                long micros = interval / 1000;
                interval %= 1000;

                StringBuilder nextLine = new StringBuilder(string.Format("{0}, {1}, {2}", ms, micros, interval));
                bool lastRow = true;
                int index = count * sizeof(float);
                for (int i = 0; i < selectedData.Count; ++i)
                {
                    // True while at least 4 bytes remain from index: a 12-byte column yields rows
                    // 0 to 2 and stops at row 3, where 12 - 4 >= 12 fails.
                    if (selectedData[i].Length - sizeof(float) >= index)
                    {
                        lastRow = false;

                        // Only uint, int and float columns write a value; a column of any other
                        // DataType adds no field but still keeps the loop going.
                        if (variableDataType[i] == typeof(uint))
                        {
                            uint colVal = BitConverter.ToUInt32(selectedData[i], index);
                            nextLine.Append(string.Format(",{0}", colVal));
                        }
                        if (variableDataType[i] == typeof(int))
                        {
                            int colVal = BitConverter.ToInt32(selectedData[i], index);
                            nextLine.Append(string.Format(",{0}", colVal));
                        }
                        if (variableDataType[i] == typeof(float))
                        {
                            float colVal = BitConverter.ToSingle(selectedData[i], index);
                            // Floats use the invariant culture so the decimal point is always '.',
                            // matching the invariant parse in LoadCSVFile.
                            nextLine.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, ",{0}", colVal));
                        }
                    }
                }

                // The loop ends on the first row at which every column has run out; that row is
                // not written.
                if (lastRow)
                    break;

                outputLines.Add(nextLine.ToString());
                ++count;
            }

            try
            {
                File.WriteAllLines(fileName, outputLines, Encoding.UTF8);
                // The folder is stored only after the write succeeds, since a failure jumps to the
                // catch first.
                Settings.SetValue("Directory", Path.GetDirectoryName(fileName), -1);
            }
            catch
            {
                AEMessageBox.Show("Failed to write FastDAQ CSV File", MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            }
        }

        protected override void LoadCSVFile(string fileName)
        {
            string[] lines;

            int count = 0;
            // Default interval in ns for MaxNanoSeconds when no Sample Interval line is read;
            // uint.TryParse sets its out value to 0 on failure, so an unparsable Sample Interval
            // line leaves 0.
            uint sampleInterval = 5; //ns

            try
            {
                lines = File.ReadAllLines(fileName);
            }
            catch
            {
                AEMessageBox.Show("Failed to open file", MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                return;
            }

            // Maps a CSV field position to its variable, filled from the header row and used for
            // every data row after it.
            Dictionary<int, FastDAQVariable> columns = new Dictionary<int, FastDAQVariable>();

            // DisplayLock is released on every exit: each early return after a parse error, the
            // normal end, and the catch, which rethrows.
            DisplayLock.WaitOne();
            try
            {

            // Clears or creates the byte list of every known variable and disables all of them;
            // only variables named in the header row are enabled again.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                    currentData[variable.Name].Clear();
                else
                    currentData[variable.Name] = new List<byte>();

                variable.Enabled = false;
            }

            foreach (string line in lines)
            {
                // Lines are classified by substring in this order, so a line is handled by the
                // first label it contains; a line matching none of them is treated as a data row.
                if (line.Contains("Date"))
                {
                    string[] elements = line.Split(',');

                    DateTime newDateTime;
                    // Both the write and this parse use the current culture's date and time
                    // separators, so the text round-trips under the same culture settings.
                    if (elements.Length == 2 && DateTime.TryParseExact(elements[1], "MM/dd/yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out newDateTime))
                        LastRunTimestamp = newDateTime;
                }
                else if (line.Contains("Trigger Source"))
                {
                    string[] elements = line.Split(',');

                    if (elements.Length == 2)
                    {
                        int newTriggerIndex = TriggerSourceComboBox.Items.IndexOf(elements[1]);
                        // An unknown source name gives IndexOf -1 and is ignored; otherwise
                        // LastRunTrigger and the combo are set, which raises the selection handler
                        // when the index changes.
                        if (newTriggerIndex >= 0 && newTriggerIndex < TriggerSourceComboBox.Items.Count)
                        {
                            LastRunTrigger = triggerSourceIndeces[newTriggerIndex];
                            TriggerSourceComboBox.SelectedIndex = newTriggerIndex;
                        }
                    }
                }
                else if (line.Contains("Sample Interval"))
                {
                    string[] elements = line.Split(',');

                    if (elements.Length == 2 && uint.TryParse(elements[1], out sampleInterval))
                    {
                        LastRunSampleInterval = sampleInterval;
                        SampleIntervalNumUpDown.Value = sampleInterval;
                    }
                }
                else if (line.Contains("Trigger Position"))
                {
                    string[] elements = line.Split(',');

                    ushort newValue;
                    if (elements.Length == 2 && ushort.TryParse(elements[1], out newValue))
                    {
                        LastRunTriggerPosition = newValue;
                        TriggerPositionNumUpDown.Value = newValue;
                    }
                }
                else if (line.Contains("Trigger Threshold"))
                {
                    string[] elements = line.Split(',');

                    ushort newTriggerValue;
                    if (elements.Length == 2 && ushort.TryParse(elements[1], out newTriggerValue))
                    {
                        LastRunTriggerThreshold = newTriggerValue;
                        TriggerThresholdNumUpDown.Value = newTriggerValue;
                    }
                }
                else if (line.Contains("Time (ms),Time (µs),Time (ns)"))
                {
                    string[] elements = line.Split(',');

                    // Fields 0 to 2 are the time columns; names are trimmed, and a name not in
                    // variables gets no column, so its data is skipped.
                    for (int i = 3; i < elements.Length; ++i)
                    {
                        string rowName = elements[i].Trim();

                        if (variables.ContainsKey(rowName))
                        {
                            columns[i] = variables[rowName];
                            variables[rowName].Enabled = true;
                        }
                    }
                }
                else
                {
                    string[] elements = line.Split(',');

                    // Each field is parsed by its column's DataType and appended as 4 bytes, the
                    // layout SaveCSVFile reads back; a field that fails to parse shows a message
                    // and ends the load with the data read so far.
                    for (int i = 3; i < elements.Length; ++i)
                    {
                        if (columns.ContainsKey(i))
                        {
                            FastDAQVariable variable = columns[i];

                            if (variable.DataType == typeof(float))
                            {
                                float colVal;
                                if (!float.TryParse(elements[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out colVal))
                                {
                                    AEMessageBox.Show(string.Concat("Failed to parse string: \"", elements[i], "\" to float"), MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }

                                currentData[variable.Name].AddRange(BitConverter.GetBytes(colVal));
                            }

                            if (variable.DataType == typeof(uint))
                            {
                                uint colVal;
                                if (!uint.TryParse(elements[i], out colVal))
                                {
                                    AEMessageBox.Show(string.Concat("Failed to parse string: \"", elements[i], "\" to unsigned int"), MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }

                                currentData[variable.Name].AddRange(BitConverter.GetBytes(colVal));
                            }

                            if (variable.DataType == typeof(int))
                            {
                                int colVal;
                                if (!int.TryParse(elements[i], out colVal))
                                {
                                    AEMessageBox.Show(string.Concat("Failed to parse string: \"", elements[i], "\" to int"), MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }

                                currentData[variable.Name].AddRange(BitConverter.GetBytes(colVal));
                            }
                        }
                    }

                    ++count;
                }
            }

            // The time span is rows times interval, e.g. 1000 rows at 5 ns give 5000 ns; the
            // scrollbar is then refreshed and ChartUpdateFlag set.
            MaxNanoSeconds = (ulong)count * sampleInterval;
            UpdateScrollbar();
            ChartUpdateFlag = true;

            DisplayLock.ReleaseMutex();
            }
            catch
            {
                DisplayLock.ReleaseMutex();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: adds the threshold label and box to the parameters group, both hidden
        /// until a threshold source is selected, and wires the box's ValueChanged to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.TriggerThresholdNumUpDown = new AENumericUpDown();
            this.TriggerThresholdLabel = new AELabel();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FastDAQParametersGroupBox
            // 
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerThresholdLabel);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerThresholdNumUpDown);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.AutoSaveCSVCheckBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.OpenFastDAQFolderButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerSourceLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.SampleIntervalLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerPositionLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerModeLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.MemoryLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.LoadLastRunSettingsButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerSourceComboBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.SampleIntervalNumUpDown, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerPositionNumUpDown, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerModeComboBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerMemoryModeComboBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.ForceTriggerButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.RunStopButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.SaveCSVButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.ReadButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.LoadCSVButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerThresholdNumUpDown, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerThresholdLabel, 0);
            // 
            // TriggerPositionNumUpDown
            // 
            this.TriggerPositionNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // SampleIntervalNumUpDown
            // 
            this.SampleIntervalNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // VariableListBox
            // 
            this.VariableListBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // AxisMinTextBox
            // 
            this.AxisMinTextBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // ManuallyEditAxisMinCheckBox
            // 
            this.ManuallyEditAxisMinCheckBox.Location = new System.Drawing.Point(47, 342);
            this.ManuallyEditAxisMinCheckBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // LoadLastRunSettingsButton
            // 
            this.LoadLastRunSettingsButton.Location = new System.Drawing.Point(5, 106);
            this.LoadLastRunSettingsButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // TriggerThresholdNumUpDown
            // 
            this.TriggerThresholdNumUpDown.Location = new System.Drawing.Point(515, 73);
            this.TriggerThresholdNumUpDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TriggerThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TriggerThresholdNumUpDown.MonitorModeDependent = false;
            this.TriggerThresholdNumUpDown.Name = "TriggerThresholdNumUpDown";
            this.TriggerThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TriggerThresholdNumUpDown.Size = new System.Drawing.Size(167, 22);
            this.TriggerThresholdNumUpDown.TabIndex = 17;
            this.TriggerThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TriggerThresholdNumUpDown.Visible = false;
            this.TriggerThresholdNumUpDown.ValueChanged += new System.EventHandler(this.TriggerThresholdNumUpDown_ValueChanged);
            // 
            // TriggerThresholdLabel
            // 
            this.TriggerThresholdLabel.AutoSize = true;
            this.TriggerThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TriggerThresholdLabel.Location = new System.Drawing.Point(373, 76);
            this.TriggerThresholdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TriggerThresholdLabel.Name = "TriggerThresholdLabel";
            this.TriggerThresholdLabel.Size = new System.Drawing.Size(122, 17);
            this.TriggerThresholdLabel.TabIndex = 18;
            this.TriggerThresholdLabel.Text = "Trigger Threshold";
            this.TriggerThresholdLabel.Visible = false;
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(9, 720);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(1759, 30);
            // 
            // FastDAQThresholdTriggersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseBox = true;
            this.Margin = new System.Windows.Forms.Padding(12, 9, 12, 9);
            this.Name = "FastDAQThresholdTriggersForm";
            this.Padding = new System.Windows.Forms.Padding(9, 47, 9, 7);
            this.Text = "FastDAQThresholdTriggersForm";
            this.FastDAQParametersGroupBox.ResumeLayout(false);
            this.FastDAQParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
