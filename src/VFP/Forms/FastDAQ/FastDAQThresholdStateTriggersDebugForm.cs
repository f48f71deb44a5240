/*
 * Adds state triggers to the threshold-trigger debug form and stores and restores a captured run
 * as a CSV file. The constructor appends each state trigger to the trigger combo box and records
 * its key, so the selection handler can show a "State" or "Threshold" input and send the matching
 * device command. SaveCSVFile writes metadata lines, a header and one row per sample, decoding
 * each variable's byte list in 4-byte steps. LoadCSVFile reverses this, parsing the same labels
 * and header back into currentData under DisplayLock, then sets MaxNanoSeconds and flags the chart
 * for redraw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public class FastDAQThresholdStateTriggersDebugForm : FastDAQThresholdTriggersDebugForm
    {
        /// <summary>
        /// Kept as the derived interface so the state-trigger members are reachable; the base
        /// constructor receives the same object.
        /// </summary>
        private IFastDAQThresholdStateTriggersDebug device;
        /// <summary>
        /// Trigger keys that take a state value; the selection handler and SaveCSVFile use it to
        /// tell state triggers from threshold triggers.
        /// </summary>
        private List<ushort> stateTriggers = new List<ushort>();
        public FastDAQThresholdStateTriggersDebugForm(IFastDAQThresholdStateTriggersDebug device) : base(device)
        {
            InitializeComponent();

            this.device = device;

            // Sorting by key adds the entries in key order after the items the base form already
            // placed in the combo box. The index returned by Add is mapped to the trigger key, and
            // later code looks up keys through that index.
            foreach (var val in this.device.FastDAQStateTriggers.OrderBy(x => x.Key))
            {
                int index = TriggerSourceComboBox.Items.Add(val.Value);
                triggerSourceIndeces[index] = val.Key;
                stateTriggers.Add(val.Key);
            }
        }
        /// <summary>
        /// Runs on every selection change, including ones made by Read and LoadCSVFile, so the
        /// visibility update comes before the ReadFlag check.
        /// </summary>
        protected override void TriggerSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection: hide the value input and stop, since there is no key to look up.
            if (TriggerSourceComboBox.SelectedIndex < 0)
            {
                TriggerThresholdNumUpDown.Hide();
                TriggerThresholdLabel.Hide();
                return;
            }
            ushort index = triggerSourceIndeces[TriggerSourceComboBox.SelectedIndex];

            // State is tested before threshold, so a key found in both lists gets the "State"
            // label.
            if (stateTriggers.Contains(index))
            {
                TriggerThresholdNumUpDown.Show();
                TriggerThresholdLabel.Show();
                TriggerThresholdLabel.Text = "State";
            }
            else if (thresholdTriggers.Contains(index))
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

            // While ReadFlag is set the selection mirrors the device, so nothing is sent back to
            // it.
            if (ReadFlag || TriggerSourceComboBox.SelectedIndex < 0)
            {
                return;
            }

            if (thresholdTriggers.Contains(index) || stateTriggers.Contains(index))
            {
                // Both state and threshold triggers go through the threshold command with a value
                // of 0. A return of 0 means success and makes the key current; any other value
                // resets the selection from currentTrigger.
                if (device.SetFastDAQThresholdTriggerSource(index, 0) == 0)
                {
                    currentTrigger = index;
                }
                else
                {
                    TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
                }
            }
            else
            {
                // Triggers that are neither state nor threshold use the plain trigger-source
                // command, with the same success and reset handling.
                if (device.SetFastDAQTriggerSource(index) == 0)
                {
                    currentTrigger = index;
                }
                else
                {
                    TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
                }
            }
            
        }
        /// <summary>
        /// Output layout: metadata lines, a blank line, a header of three time columns plus one
        /// column per variable that has data, then one row per sample.
        /// </summary>
        protected override void SaveCSVFile(string fileName)
        {
            // arrays part of a dictionary may not save in an expected way
            int index = 0;

            List<string> CSVLines = new List<string>();
            // The last run's trigger key is turned into a combo index so the item text is written;
            // LoadCSVFile finds the trigger again by matching this text.
            int count = triggerSourceIndeces[LastRunTrigger]; // save the metadata
            // LoadCSVFile parses this exact 24-hour format, so a changed format stops the date
            // from loading.
            CSVLines.Add(String.Format("Date,{0:MM/dd/yyyy HH:mm:ss}", LastRunTimestamp));
            CSVLines.Add(String.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[count]));
            CSVLines.Add(String.Format("Sample Interval,{0}", LastRunSampleInterval));
            CSVLines.Add(String.Format("Trigger Position,{0}", LastRunTriggerPosition));
            if (thresholdTriggers.Contains(LastRunTrigger))
            {
                // The space after the comma stays in the field; on load, ushort.TryParse's default
                // integer style accepts the leading whitespace.
                CSVLines.Add(string.Format("Trigger Threshold, {0}", LastRunTriggerThreshold));
            }
            else if (stateTriggers.Contains(LastRunTrigger))
            {
                CSVLines.Add(String.Format("Trigger State, {0}", LastRunTriggerThreshold));
            }
            CSVLines.Add(""); //space

            StringBuilder header = new StringBuilder("Time (ms),Time (µs),Time (ns)");

            List<byte[]> CSVData = new List<byte[]>();
            List<Type> CSVTypes = new List<Type>();
            // Variables without data are left out entirely, so header columns and row values stay
            // in the same order as CSVData and CSVTypes.
            foreach (FastDAQVariable var in this.variables.Values)
            {
                if (currentData.ContainsKey(var.Name) && currentData[var.Name].Count > 0)
                {
                    header.Append($",{var.Name}");
                    CSVData.Add(currentData[var.Name].ToArray());
                    CSVTypes.Add(var.DataType);
                }
            }
            CSVLines.Add(header.ToString());

            while (true)
            {
                // Elapsed time in nanoseconds split into ms, µs and ns. Example: interval 5 and
                // index 300123 give 1500615 ns, written as 1, 500, 615.
                long tempTime = LastRunSampleInterval * index;
                long ms = tempTime / 1000000;
                tempTime %= 1000000;

                long usec = tempTime / 1000;
                tempTime %= 1000;

                long nsec = tempTime;

                StringBuilder lineString = new StringBuilder($"{ms}, {usec}, {nsec}");
                bool end = true;
                // Every variable's samples are 4 bytes wide, so sample n starts at byte n*4.
                int byteIndex = index * 4;
                for (int i = 0; i < CSVData.Count; i++)
                {
                    // True only when a whole 4-byte sample remains at this offset. The loop stops
                    // on the first index where no variable has one, so with no variables only the
                    // header is written.
                    if (CSVData[i].Length - sizeof(float) >= byteIndex)
                    {
                        end = false;
                        if (CSVTypes[i] == typeof(uint))
                        {
                            uint val = BitConverter.ToUInt32(CSVData[i], byteIndex);
                            lineString.Append($",{val}");
                        }
                        if (CSVTypes[i] == typeof(int))
                        {
                            int val = BitConverter.ToInt32(CSVData[i], byteIndex);
                            lineString.Append($",{val}");
                        }
                        if (CSVTypes[i] == typeof(float))
                        {
                            float val = BitConverter.ToSingle(CSVData[i], byteIndex);
                            // Floats use the invariant culture so the decimal point matches the
                            // invariant parse in LoadCSVFile; integers are written with default
                            // formatting.
                            lineString.Append($",{val.ToString(CultureInfo.InvariantCulture)}");
                        }
                    }
                }
                if (end)
                {
                    break;
                }

                CSVLines.Add(lineString.ToString());
                index++;
            }

            try
            {
                File.WriteAllLines(fileName, CSVLines, Encoding.UTF8);
                // The directory is saved only after a successful write; any write error is
                // reported in a message box instead of being thrown.
                Settings.SetValue("Directory", Path.GetDirectoryName(fileName), -1);
            }
            catch 
            {
                AEMessageBox.Show("Failed to write FastDAQ CSV File", MessageButtons.OK, MessageBoxIcon.None);
            }
        }
        /// <summary>
        /// Expects the layout written by SaveCSVFile. Lines are classified by keyword in order, and
        /// any other line is read as a data row.
        /// </summary>
        protected override void LoadCSVFile(string fileName)
        {
            string[] lines;

            int index = 0;
            // Fallback interval used for MaxNanoSeconds if the file has no Sample Interval line.
            uint sampleinterval = 5;

            try
            {
                // A read failure returns before the mutex is taken, so nothing needs releasing.
                lines = File.ReadAllLines(fileName);
            }
            catch
            {
                AEMessageBox.Show("Failed to open file", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }

            // CollumnIndex
            Dictionary<int, FastDAQVariable> dictionary = new Dictionary<int, FastDAQVariable>();

            // The mutex is held while currentData is cleared and refilled. Every exit below
            // releases it, since a mutex can only be released by the thread that owns it.
            DisplayLock.WaitOne(); // if thread is writing to currentData, block it
                                       // delete old data
            try
            {

            // Every variable starts empty and disabled; the header later re-enables only the
            // variables that have a column.
            foreach (var var in this.variables.Values)
            {
                if (currentData.Keys.Contains(var.Name))
                {
                    currentData[var.Name].Clear();
                }
                else
                {
                    currentData[var.Name] = new List<byte>();
                }
                var.Enabled = false;
            }

            foreach (string line in lines)
            {
                // The keyword checks are plain Contains tests made in order, so the header is
                // recognised only if it contains none of the earlier keywords.
                if (line.Contains("Date"))
                {
                    string[] strings = line.Split(',');
                    if (strings.Length == 2 && DateTime.TryParseExact(strings[1], "MM/dd/yyyy HH:mm:ss", null, DateTimeStyles.None, out DateTime result))
                    {
                        LastRunTimestamp = result;
                    }
                }
                else if (line.Contains("Trigger Source"))
                {
                    string[] strings = line.Split(',');
                    if (strings.Length == 2)
                    {
                        int combIndex = TriggerSourceComboBox.Items.IndexOf(strings[1]);
                        if (combIndex >= 0 && combIndex < TriggerSourceComboBox.Items.Count)
                        {
                            LastRunTrigger = triggerSourceIndeces[combIndex];
                            // Setting SelectedIndex raises the selection handler above.
                            TriggerSourceComboBox.SelectedIndex = combIndex;
                        }
                    }
                }
                else if (line.Contains("Sample Interval"))
                {
                    string[] strings = line.Split(',');
                    // If parsing fails, TryParse sets sampleinterval to 0, which makes
                    // MaxNanoSeconds 0.
                    if (strings.Length == 2 && uint.TryParse(strings[1], out sampleinterval))
                    {
                        LastRunSampleInterval = sampleinterval;
                        // A NumericUpDown throws if the value is outside its range; the catch
                        // below releases the mutex and rethrows.
                        SampleIntervalNumUpDown.Value = sampleinterval;
                    }
                }
                else if (line.Contains("Trigger Position"))
                {
                    string[] strings = line.Split(',');
                    if (strings.Length == 2 && ushort.TryParse(strings[1], out ushort value))
                    {
                        LastRunTriggerPosition = value;
                        TriggerPositionNumUpDown.Value = value;
                    }
                }
                else if (line.Contains("Trigger Threshold") || line.Contains("Trigger State"))
                {
                    string[] strings = line.Split(',');
                    if (strings.Length == 2 && ushort.TryParse(strings[1], out ushort value))
                    {
                        LastRunTriggerThreshold = value;
                        TriggerThresholdNumUpDown.Value = value;
                    }
                }
                else if (line.Contains("Time (ms),Time (µs),Time (ns)"))
                {
                    string[] strings = line.Split(',');
                    // Columns 0 to 2 are the time fields; names are trimmed before matching, and
                    // unknown names get no mapping, so their values are skipped.
                    for (int i = 3; i < strings.Length; i++)
                    {
                        string label = strings[i].Trim();
                        if (variables.ContainsKey(label))
                        {
                            dictionary[i] = this.variables[label];
                            this.variables[label].Enabled = true;
                        }
                    }
                }
                else
                {
                    // Every unmatched line lands here, including the blank spacer line. It has no
                    // columns but still increments index.
                    string[] strings = line.Split(',');
                    for (int i = 3; i < strings.Length; i++)
                    {
                        if (dictionary.ContainsKey(i))
                        {
                            var var = dictionary[i];
                            if (var.DataType == typeof(float))
                            {
                                // Floats are parsed with the invariant culture to match
                                // SaveCSVFile. A bad value shows a message, releases the mutex and
                                // returns, leaving the data loaded so far in place without
                                // updating MaxNanoSeconds.
                                if (float.TryParse(strings[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float value) == false)
                                {
                                    AEMessageBox.Show($"Failed to parse string: \"{strings[i]}\" to float", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                currentData[var.Name].AddRange(BitConverter.GetBytes(value));
                            }
                            if (var.DataType == typeof(uint))
                            {
                                if (uint.TryParse(strings[i], out uint value) == false)
                                {
                                    AEMessageBox.Show($"Failed to parse string: \"{strings[i]}\" to unsigned int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                currentData[var.Name].AddRange(BitConverter.GetBytes(value));
                            }
                            if (var.DataType == typeof(int))
                            {
                                if (int.TryParse(strings[i], out int value) == false)
                                {
                                    AEMessageBox.Show($"Failed to parse string: \"{strings[i]}\" to int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                currentData[var.Name].AddRange(BitConverter.GetBytes(value));
                            }
                        }
                    }
                    index++;
                }
            }

            // The number of rows counted times the interval. Example: the blank line plus 1000
            // data rows at interval 5 give 1001 * 5 = 5005 ns.
            MaxNanoSeconds = (ulong)(index) * sampleinterval;
            UpdateScrollbar();
            ChartUpdateFlag = true; // setting flag triggers chart update!
            }
            catch
            {
                // Releases the mutex before rethrowing so the display thread is not left blocked.
                DisplayLock.ReleaseMutex();
                throw;
            }
            DisplayLock.ReleaseMutex();
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only resizes the inherited variable list box; all other controls come from the base
        /// form.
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
            // FastDAQThresholdStateTriggersDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseBox = true;
            this.Name = "FastDAQThresholdStateTriggersDebugForm";
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).EndInit();
            this.FastDAQParametersGroupBox.ResumeLayout(false);
            this.FastDAQParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
