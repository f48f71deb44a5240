/*
 * Adds a data-channel selector (combo index 0 "Output Phase", 1 "Tuning Phase") to the FastDAQ
 * form and extends CSV save/load to carry that channel. Read pulls the channel from the device
 * into currentDataChannel and the combo, and the combo handler pushes user choices back, reverting
 * on failure. ReadFastDAQData copies the active channel into lastRunDataChannel before data is
 * fetched, so SaveCSVFile labels captured data with the channel it came from. SaveCSVFile writes
 * header lines, then one row per sample with the time split into ms/µs/ns and each variable's
 * 4-byte value. LoadCSVFile parses that layout back under DisplayLock, refilling currentData,
 * restoring the settings and setting MaxNanoSeconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public partial class FastDAQPhaseChannelForm : FastDAQForm
    {
        /// <summary>
        /// Marked obsolete with the error flag, so any code calling it fails to compile; it builds
        /// the controls but leaves device null.
        /// </summary>
        [Obsolete("Designer only", true)]
        public FastDAQPhaseChannelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same object handed to the base constructor, held here as the phase-channel interface for
        /// the data channel get/set calls.
        /// </summary>
        IFastDAQPhaseChannel device;

        public FastDAQPhaseChannelForm(IFastDAQPhaseChannel _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Mirrors both the device setting and the combo index; it is used directly as
        /// SelectedIndex, so it must stay 0 or 1.
        /// </summary>
        protected ushort currentDataChannel;
        /// <summary>
        /// Channel in effect for the data last read or loaded; only this value goes into the CSV
        /// header.
        /// </summary>
        protected ushort lastRunDataChannel;

        /// <summary>
        /// ReadFlag stays set while the combo is updated, so the SelectedIndexChanged handler does
        /// not write the value straight back to the device; a non-zero return leaves the combo
        /// unchanged.
        /// </summary>
        protected override void Read()
        {
            base.Read();
            ReadFlag = true;
            if (device.GetFastDAQDataChannel(ref currentDataChannel) == 0)
                DataChannelComboBox.SelectedIndex = currentDataChannel;
            ReadFlag = false;
        }

        /// <summary>
        /// Snapshot taken before the base read, so changing the combo after a capture does not
        /// relabel data already collected.
        /// </summary>
        protected override void ReadFastDAQData()
        {
            lastRunDataChannel = currentDataChannel;
            base.ReadFastDAQData();
        }

        /// <summary>
        /// ReadFlag skips changes made by Read, and index -1 (no selection) is ignored. On a failed
        /// set, restoring SelectedIndex fires this handler again with ReadFlag clear, so
        /// currentDataChannel is sent once more; if that fails too, the index is already equal and
        /// no further event follows.
        /// </summary>
        protected virtual void DataChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReadFlag || DataChannelComboBox.SelectedIndex < 0) return;
            if (device.SetFastDAQDataChannel((ushort)DataChannelComboBox.SelectedIndex) == 0)
                currentDataChannel = (ushort)DataChannelComboBox.SelectedIndex;
            else
                DataChannelComboBox.SelectedIndex = currentDataChannel;
        }

        protected override void SaveCSVFile(string fileName)
        {
            int n = 0; // line of csv
            List<string> lines = new List<string>();
            // The trigger source is written as its combo item text, so LoadCSVFile can find it
            // again with IndexOf.
            int triggerIndex = triggerSourceIndeces[LastRunTrigger];
            // Format matches the first pattern LoadCSVFile accepts for the Date line.
            lines.Add(string.Format("Date,{0:MM/dd/yyyy HH:mm:ss}", LastRunTimestamp));
            lines.Add(string.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[triggerIndex]));
            lines.Add(string.Format("Sample Interval,{0}", LastRunSampleInterval));
            lines.Add(string.Format("Trigger Position,{0}", LastRunTriggerPosition));
            // Any value other than 1 is written as Output Phase; the space after the comma is
            // removed by Trim in LoadCSVFile.
            lines.Add("Data Channel, " + (lastRunDataChannel == 1 ? "Tuning Phase" : "Output Phase"));
            lines.Add("");

            // LoadCSVFile looks for this exact text to find the column header line, and treats
            // columns from index 3 on as variables.
            StringBuilder dataColumns = new StringBuilder("Time (ms),Time (µs),Time (ns)");
            List<byte[]> dataList = new List<byte[]>();
            List<Type> paramTypes = new List<Type>();

            // Only variables with captured bytes get a column; dataColumns, dataList and
            // paramTypes are appended together, so index j refers to the same variable in all
            // three.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.ContainsKey(variable.Name) && currentData[variable.Name].Count > 0) // data exists for this variable
                {
                    dataColumns.Append("," + variable.Name); // enabled variable dataList to the header row
                    dataList.Add(currentData[variable.Name].ToArray()); // add the data
                    paramTypes.Add(variable.DataType); // what datatype it is (int, uint, float)
                }
            }
            lines.Add(dataColumns.ToString());

            bool EOF = false; // End of file
            // Each pass builds row n from the bytes at offset 4n of every list and stops at the
            // first n where no list still has 4 bytes left; a list that has run out contributes no
            // field to that row.
            while (!EOF)
            {
                // Example: interval 5, n = 300000 gives 1500000 ns, split below into 1 ms, 500 µs,
                // 0 ns.
                long t_ns = this.LastRunSampleInterval * n;
                long t_ms = t_ns / 1000000;
                t_ns %= 1000000;
                long t_us = t_ns / 1000;
                t_ns %= 1000;
                // At minimum add a row with the first 3 time columns, and update as data is added
                StringBuilder fastDAQdata = new StringBuilder(string.Format("{0}, {1}, {2}", t_ms, t_us, t_ns));

                EOF = true;
                int i = 4 * n; // first data point
                for (int j = 0; j < dataList.Count; j++)
                {
                    // True when bytes i..i+3 exist; a list of 8 bytes yields rows for i = 0 and i
                    // = 4, not for i = 8.
                    if (dataList[j].Length - 4 >= i) // data exists
                    {
                        EOF = false; // we found data outside EOF, so we'll keep going
                        // A type other than uint, int or float adds no field.
                        if (paramTypes[j] == typeof(uint))
                        {
                            uint val = BitConverter.ToUInt32(dataList[j], i);
                            fastDAQdata.Append(string.Format(",{0}", val));
                        }
                        if (paramTypes[j] == typeof(int))
                        {
                            int val = BitConverter.ToInt32(dataList[j], i);
                            fastDAQdata.Append(string.Format(",{0}", val));
                        }
                        if (paramTypes[j] == typeof(float))
                        {
                            float val = BitConverter.ToSingle(dataList[j], i);
                            // Invariant culture keeps '.' as the decimal point, matching the
                            // invariant float parse in LoadCSVFile.
                            fastDAQdata.Append(string.Format(CultureInfo.InvariantCulture, ",{0}", val));
                        }
                    }
                }
                // The last pass found no data, so its time-only row is dropped and the loop ends.
                if (!EOF)
                {
                    lines.Add(fastDAQdata.ToString());
                    n++;
                }
            }
            // Any write exception is reported and swallowed; the remembered directory is updated
            // only after a successful write.
            try
            {
                System.IO.File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8);
                Settings.SetValue("Directory", Path.GetDirectoryName(fileName));
            }
            catch
            {
                AEMessageBox.Show("Failed to write FastDAQ CSV File");
            }
        }

        protected override void LoadCSVFile(string fileName)
        {
            string[] lines;
            int n = 0;
            // Used for MaxNanoSeconds when no Sample Interval line parses; a failed uint.TryParse
            // still sets it to 0.
            uint sampleInterval = 5;
            // A read failure returns before DisplayLock is taken.
            try{ lines = System.IO.File.ReadAllLines(fileName); }
            catch {
                AEMessageBox.Show("Failed to open file");
                return;
            }

            // Maps CSV column index to the variable named in the header line; data columns without
            // an entry are skipped.
            Dictionary<int, FastDAQVariable> columns = new Dictionary<int, FastDAQVariable>();

            // The mutex is held for the whole rewrite of currentData and released on every exit:
            // each parse-failure return, the rethrow and the normal end.
            DisplayLock.WaitOne();
            try
            {
            DateTime t0;
            // Every variable is emptied and disabled first; only those named in the file's header
            // are enabled again.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                    currentData[variable.Name].Clear();
                else
                    currentData[variable.Name] = new List<byte>();
                variable.Enabled = false;
            }
            
            // Lines are classified by substring in this order, so a line containing several keys
            // is handled by the first matching branch.
            foreach (string line in lines)
            {
                if(line.Contains("Date"))
                {
                    var param = line.Split(',');
                    // Accepts 24-hour and 12-hour times; Length == 2 requires exactly one comma on
                    // the line.
                    if (param.Length == 2 && DateTime.TryParseExact(param[1], new[] { "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy hh:mm:ss" }, null
                        , DateTimeStyles.None, out t0))
                        LastRunTimestamp = t0;
                }
                else if (line.Contains("Trigger Source"))
                {
                    var param = line.Split(',');
                    if (param.Length == 2)
                    {
                        // Matches the untrimmed text after the comma, which SaveCSVFile writes
                        // with no leading space.
                        int ii = TriggerSourceComboBox.Items.IndexOf(param[1]);
                        if (ii >= 0 && ii < TriggerSourceComboBox.Items.Count)
                        {
                            LastRunTrigger = triggerSourceIndeces[ii];
                            TriggerSourceComboBox.SelectedIndex = ii;
                        }
                    }
                }
                else if (line.Contains("Sample Interval"))
                {
                    var param = line.Split(',');
                    if (param.Length == 2 && uint.TryParse(param[1],out sampleInterval))
                    {
                        // Assigning a value outside the NumericUpDown range throws, which the
                        // outer catch turns into release-and-rethrow.
                        LastRunSampleInterval = sampleInterval;
                        SampleIntervalNumUpDown.Value = sampleInterval;
                    }
                }
                else if (line.Contains("Trigger Position"))
                {
                    var param = line.Split(',');
                    ushort triggerPos;
                    if (param.Length == 2 && ushort.TryParse(param[1], out triggerPos))
                    {
                        LastRunTriggerPosition = triggerPos;
                        TriggerPositionNumUpDown.Value = triggerPos;
                    }
                }
                else if (line.Contains("Data Channel"))
                {
                    var param = line.Split(',');
                    if (param.Length == 2)
                    {
                        // Anything other than "Tuning Phase" maps to channel 0. ReadFlag is not
                        // set here, so when the index changes the combo handler also sends the
                        // channel to the device.
                        lastRunDataChannel = (param[1].Trim() == "Tuning Phase" ? (ushort)1 : (ushort)0);
                        DataChannelComboBox.SelectedIndex = lastRunDataChannel;
                    }
                }
                else if (line.Contains("Time (ms),Time (µs),Time (ns)"))
                {
                    // Load the labels so we know what data is in each column
                    var labels = line.Split(',');
                    // Starts at 3 to skip the three time columns; labels that are not known
                    // variables get no column mapping.
                    for (int i=3; i<labels.Length; i++)
                    {
                        var label = labels[i].Trim();
                        if (variables.ContainsKey(label))
                        {
                            columns[i] = variables[label];
                            variables[label].Enabled = true;
                        }
                    }
                }
                // Load data
                else
                {
                    // Every other line lands here, including the blank separator after the header
                    // block; n is incremented for each such line.
                    var words = line.Split(',');
                    for (int i = 3; i < words.Length; i++)
                    {
                        if (columns.ContainsKey(i)) // it was a valid column
                        {
                            var variable = columns[i]; // the label-variable associated with the data column
                            if (variable.DataType == typeof(float))
                            {
                                float val;
                                // Float parsing uses invariant culture to match SaveCSVFile; the
                                // int and uint parses use the current culture.
                                if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out val))
                                {
                                    // Returns after releasing the lock; values parsed so far stay
                                    // in currentData, and MaxNanoSeconds and the chart flag are
                                    // not updated.
                                    AEMessageBox.Show("Failed to parse string: \"" + words[i] + "\" to float");
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                // Stored as the 4-byte BitConverter layout that SaveCSVFile and
                                // the 4n offsets expect.
                                this.currentData[variable.Name].AddRange(BitConverter.GetBytes(val));
                            }
                            else if (variable.DataType == typeof(uint))
                            {
                                uint val;
                                if (!uint.TryParse(words[i], out val))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + words[i] + "\" to unsigned int");
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                this.currentData[variable.Name].AddRange(BitConverter.GetBytes(val));
                            }
                            else if (variable.DataType == typeof(int))
                            {
                                int val;
                                if (!int.TryParse(words[i], out val))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + words[i] + "\" to int");
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                this.currentData[variable.Name].AddRange(BitConverter.GetBytes(val));
                            }
                        }
                    }
                    n++;
                }
            }
            }
            catch
            {
                // Releasing before rethrowing keeps the mutex from staying owned by this thread.
                DisplayLock.ReleaseMutex();
                throw;
            }
            // Example: n = 1000 lines at interval 5 gives 5000.
            MaxNanoSeconds = (ulong)n * sampleInterval;
            this.UpdateScrollbar();
            this.ChartUpdateFlag = true;
            DisplayLock.ReleaseMutex();
        }
    }
}
