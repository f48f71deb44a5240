/*
 * Adds state triggers to the threshold-trigger FastDAQ form and saves and loads captures as CSV.
 * The constructor appends the device's state triggers to the trigger source list and records their
 * keys. The selection handler then labels the threshold field "State" or "Threshold" and writes
 * the chosen source to the device, putting back the previous choice on failure. SaveCSVFile writes
 * header lines, a column header and one row per 4-byte sample. LoadCSVFile parses that layout back
 * into currentData under DisplayLock and loads the recorded settings into the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public class FastDAQThresholdStateTriggersForm : FastDAQThresholdTriggersForm
    {
        private IFastDAQThresholdStateTriggers device;
        /// <summary>
        /// Keys of the state triggers, used to tell them apart from thresholdTriggers and plain
        /// trigger sources.
        /// </summary>
        private List<ushort> stateTriggers = new List<ushort>();
        private IContainer components;

        /// <summary>
        /// State triggers are added in ascending key order after the items the base form placed in
        /// the combo box, and the index Add returns is mapped to the key in triggerSourceIndeces.
        /// </summary>
        public FastDAQThresholdStateTriggersForm(IFastDAQThresholdStateTriggers device)
            : base(device)
        {
            InitializeComponent();
            this.device = device;

            foreach (var trigger in device.FastDAQStateTriggers.OrderBy((KeyValuePair<ushort,string> x) => x.Key))
            {
                int index = TriggerSourceComboBox.Items.Add(trigger.Value);
                triggerSourceIndeces[index] = trigger.Key;
                stateTriggers.Add(trigger.Key);
            }
        }

        protected override void TriggerMemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which has no entry in
            // triggerSourceIndeces.
            if (TriggerSourceComboBox.SelectedIndex < 0)
                return;

            // Maps the selected combo position to the device's trigger key.
            ushort triggerSourceIndex = triggerSourceIndeces[TriggerSourceComboBox.SelectedIndex];

            // State and threshold triggers both use the numeric field and differ only in the
            // label; other sources hide it.
            if (stateTriggers.Contains(triggerSourceIndex))
            {
                TriggerThresholdNumUpDown.Show();
                TriggerThresholdLabel.Show();
                TriggerThresholdLabel.Text = "State";
            }
            else if (thresholdTriggers.Contains(triggerSourceIndex))
            {
                TriggerThresholdNumUpDown.Show();
                TriggerThresholdLabel.Show();
                TriggerThresholdLabel.Text = "Threshold";
            }
            else
            {
                TriggerThresholdNumUpDown.Hide();
                TriggerThresholdLabel.Hide();
            }

            // Device writes are skipped while ReadFlag is set, so values loaded into the form are
            // not sent back; state triggers are set through the threshold call with 0 as its
            // second argument.
            if (!ReadFlag && TriggerSourceComboBox.SelectedIndex >= 0)
            {
                if (thresholdTriggers.Contains(triggerSourceIndex) || stateTriggers.Contains(triggerSourceIndex))
                {
                    if (device.SetFastDAQThresholdTriggerSource(triggerSourceIndex, 0) == 0)
                    {
                        currentTrigger = triggerSourceIndex;
                    }
                    else
                    {
                        // On failure the combo box goes back to the last accepted trigger, looked
                        // up through triggerSourceIndeces.
                        TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
                    }
                }
                else
                {
                    if (device.SetFastDAQTriggerSource(triggerSourceIndex) == 0)
                    {
                        currentTrigger = triggerSourceIndex;
                    }
                    else
                    {
                        TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
                    }
                }
            }
        }

        /// <summary>
        /// Same layout as FastDAQDebugForm's file, plus a Trigger Threshold or Trigger State line
        /// when the last run's trigger is of that kind; both hold LastRunTriggerThreshold.
        /// </summary>
        protected override void SaveCSVFile(string fileName)
        {
            int sample = 0;
            List<string> csvList = new List<string>();
            int triggerIndex = triggerSourceIndeces[LastRunTrigger];
            csvList.Add(string.Format("Date,{0:MM/dd/yyyy HH:mm:ss}", LastRunTimestamp));
            csvList.Add(string.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[triggerIndex]));
            csvList.Add(string.Format("Sample Interval,{0}", LastRunSampleInterval));
            csvList.Add(string.Format("Trigger Position,{0}", LastRunTriggerPosition));

            if (thresholdTriggers.Contains(LastRunTrigger))
            {
                // The space after the comma is accepted on load, since ushort.TryParse with
                // default styles allows leading white space.
                csvList.Add(string.Format("Trigger Threshold, {0}", LastRunTriggerThreshold));
            }
            else if (stateTriggers.Contains(LastRunTrigger))
            {
                csvList.Add(string.Format("Trigger State, {0}", LastRunTriggerThreshold));
            }

            csvList.Add("");

            System.Text.StringBuilder stringToWrite = new System.Text.StringBuilder("Time (ms),Time (µs),Time (ns)");
            List<byte[]> enabledData = new List<byte[]>();
            List<Type> enabledDataTypes = new List<Type>();

            foreach (var variable in variables.Values)
            {
                if (currentData.ContainsKey(variable.Name) && currentData[variable.Name].Count > 0)
                {
                    stringToWrite.Append("," + variable.Name);
                    enabledData.Add(currentData[variable.Name].ToArray());
                    enabledDataTypes.Add(variable.DataType);
                }
            }

            csvList.Add(stringToWrite.ToString());

            while (true)
            {
                // e.g. sample 3 at interval 2500 gives 7500 ns: 0 ms, 7 µs, 500 ns.
                long nanoSeconds = LastRunSampleInterval * sample;
                long milliSeconds = nanoSeconds / 1000000;
                nanoSeconds %= 1000000;
                long microSeconds = nanoSeconds / 1000;
                nanoSeconds %= 1000;
                System.Text.StringBuilder nextSample = new System.Text.StringBuilder(string.Format("{0}, {1}, {2}", milliSeconds, microSeconds, nanoSeconds));

                // Rows continue while any column still has 4 bytes at sample*4.
                bool endOfData = true;
                int dataIndex = sample * 4;

                for (int i = 0; i < enabledData.Count; i++)
                {
                    if (dataIndex <= enabledData[i].Length - 4)
                    {
                        endOfData = false;
                        if (enabledDataTypes[i] == typeof(UInt32))
                        {
                            UInt32 ui = BitConverter.ToUInt32(enabledData[i], dataIndex);
                            nextSample.Append(string.Format(",{0}", ui));
                        }

                        if (enabledDataTypes[i] == typeof(Int32))
                        {
                            Int32 ii = BitConverter.ToInt32(enabledData[i], dataIndex);
                            nextSample.Append(string.Format(",{0}", ii));
                        }

                        // Types other than UInt32, Int32 and float contribute no field.
                        if (enabledDataTypes[i] == typeof(float))
                        {
                            float f = BitConverter.ToSingle(enabledData[i], dataIndex);
                            // Invariant culture matches the InvariantCulture float parse in
                            // LoadCSVFile.
                            nextSample.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, ",{0}", f));
                        }
                    }
                }

                if (endOfData)
                {
                    break;
                }

                csvList.Add(nextSample.ToString());
                sample++;
            }

            // A failed write shows a message instead of throwing, and the directory setting
            // changes only after the write succeeds.
            try
            {
                System.IO.File.WriteAllLines(fileName, csvList, System.Text.Encoding.UTF8);
                Settings.SetValue("Directory", System.IO.Path.GetDirectoryName(fileName));
            }
            catch
            {
                AEMessageBox.Show("Failed to write FastDAQ CSV File", MessageButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Reads every line first, so an unreadable file is reported before the lock is taken. Each
        /// line is then handled by the first marker it contains, in the order tested below.
        /// </summary>
        protected override void LoadCSVFile(string fileName)
        {
            string[] csvFile;
            // sampleRate stays 5 when the file has no Sample Interval line; it is multiplied by
            // max_samples for the time range.
            int max_samples = 0;
            uint sampleRate = 5;
            try
            {
                csvFile = System.IO.File.ReadAllLines(fileName);
            }
            catch
            {
                AEMessageBox.Show("Failed to open file", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Maps a CSV column index (3 or more, after the three time columns) to the variable
            // read from that column.
            Dictionary<int, FastDAQVariable> readVariables = new Dictionary<int, FastDAQVariable>();

            // Held while buffers are rebuilt; each exit below releases it, including the catch
            // that rethrows.
            DisplayLock.WaitOne();
            try
            {
            // All buffers are emptied and all variables disabled, so only variables named in the
            // column header end up enabled.
            foreach (var variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                {
                    currentData[variable.Name].Clear();
                }
                else
                {
                    currentData[variable.Name] = new List<byte>();
                }

                variable.Enabled = false;
            }

            foreach (string s in csvFile)
            {
                if (s.Contains("Date"))
                {
                    string[] date = s.Split(',');

                    if (date.Length == 2)
                    {
                        if (DateTime.TryParseExact(date[1], "MM/dd/yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out DateTime timestamp))
                        {
                            LastRunTimestamp = timestamp;
                        }
                    }
                }
                else if (s.Contains("Trigger Source"))
                {
                    string[] trigger = s.Split(',');

                    if (trigger.Length == 2)
                    {
                        // The trigger is matched by its display text, so a name not in the combo
                        // box leaves the trigger unchanged.
                        int triggerIndex = TriggerSourceComboBox.Items.IndexOf(trigger[1]);

                        if (triggerIndex >= 0 && triggerIndex < TriggerSourceComboBox.Items.Count)
                        {
                            LastRunTrigger = triggerSourceIndeces[triggerIndex];
                            TriggerSourceComboBox.SelectedIndex = triggerIndex;
                        }
                    }
                }
                else if (s.Contains("Sample Interval"))
                {
                    string[] sampleInterval = s.Split(',');

                    if (sampleInterval.Length == 2)
                    {
                        if (uint.TryParse(sampleInterval[1], out sampleRate))
                        {
                            LastRunSampleInterval = sampleRate;
                            // Assigning a NumericUpDown value outside its range throws, which
                            // reaches the catch below.
                            SampleIntervalNumUpDown.Value = sampleRate;
                        }
                    }
                }
                else if (s.Contains("Trigger Position"))
                {
                    string[] triggerPosition = s.Split(',');

                    if (triggerPosition.Length == 2)
                    {
                        if (ushort.TryParse(triggerPosition[1], out ushort temp))
                        {
                            LastRunTriggerPosition = temp;
                            TriggerPositionNumUpDown.Value = temp;
                        }
                    }
                }
                else if (s.Contains("Trigger Threshold") || s.Contains("Trigger State"))
                {
                    // Either label fills LastRunTriggerThreshold, since state and threshold share
                    // the field.
                    string[] triggerThreshold = s.Split(',');

                    if (triggerThreshold.Length == 2)
                    {
                        if (ushort.TryParse(triggerThreshold[1], out ushort temp))
                        {
                            LastRunTriggerThreshold = temp;
                            TriggerThresholdNumUpDown.Value = temp;
                        }
                    }
                }
                else if (s.Contains("Time (ms),Time (µs),Time (ns)"))
                {
                    string[] header = s.Split(',');

                    // Names are trimmed and must match a key in variables exactly; unknown columns
                    // are ignored.
                    for (int i = 3; i < header.Length; i++)
                    {
                        string name = header[i].Trim();
                        if (variables.ContainsKey(name))
                        {
                            readVariables[i] = variables[name];
                            variables[name].Enabled = true;
                        }
                    }
                }
                else
                {
                    // Any other line is a data row: each mapped column is parsed by the variable's
                    // type and appended as its BitConverter bytes, the layout SaveCSVFile reads
                    // back.
                    string[] row = s.Split(',');

                    for (int i = 3; i < row.Length; i++)
                    {
                        if (readVariables.ContainsKey(i))
                        {
                            FastDAQVariable readVariable = readVariables[i];
                            if (readVariable.DataType == typeof(float))
                            {
                                if (!float.TryParse(row[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float value))
                                {
                                    // A bad value stops the load with the buffers filled up to
                                    // that point; the lock is released before returning.
                                    AEMessageBox.Show("Failed to parse string: \"" + row[i] + "\" to float", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }

                                currentData[readVariable.Name].AddRange(BitConverter.GetBytes(value));
                            }

                            if (readVariable.DataType == typeof(uint))
                            {
                                if (!uint.TryParse(row[i], out uint value))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + row[i] + "\" to unsigned int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }

                                currentData[readVariable.Name].AddRange(BitConverter.GetBytes(value));
                            }

                            if (readVariable.DataType == typeof(int))
                            {
                                if (!int.TryParse(row[i], out int value))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + row[i] + "\" to int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }

                                currentData[readVariable.Name].AddRange(BitConverter.GetBytes(value));
                            }
                        }
                    }
                    // Every line reaching this branch counts as one sample for the time range.
                    max_samples++;
                }
            }

            // e.g. 2000 rows at interval 1000 give 2,000,000.
            MaxNanoSeconds = (ulong)max_samples * sampleRate;
            UpdateScrollbar();
            ChartUpdateFlag = true;
            }
            catch
            {
                // Releases the lock before rethrowing, so a parse or control error does not leave
                // it held.
                DisplayLock.ReleaseMutex();
                throw;
            }
            DisplayLock.ReleaseMutex();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it only resizes the variable list box and sets the form's size and
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).BeginInit();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // VariableListBox
            // 
            this.VariableListBox.Size = new System.Drawing.Size(285, 121);
            // 
            // FastDAQThresholdStateTriggersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 615);
            this.CloseBox = true;
            this.Name = "FastDAQThresholdStateTriggersForm";
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).EndInit();
            this.FastDAQParametersGroupBox.ResumeLayout(false);
            this.FastDAQParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
