/*
 * Adds a data-channel choice (output or tuning phase) to the FastDAQ debug form and carries that
 * choice through device reads, acquisition runs and CSV files. Read pulls the channel from the
 * device into the combo box, and ReadFastDAQData snapshots it for the run about to start.
 * SaveCSVFile writes a header block, including that snapshot, and then one row per sample.
 * LoadCSVFile parses the same layout back into currentData while holding DisplayLock, and flags
 * the chart for a redraw. The saved channel index and the combo box item order must stay aligned:
 * index 0 is Output Phase and 1 is Tuning Phase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.BaseControls;


namespace VFP.Forms.FastDAQ
{
    public class FastDAQDebugPhaseChannelForm : FastDAQDebugForm
    {
        /// <summary>
        /// Same object the base receives, kept here under the phase-channel interface for the
        /// channel and register calls.
        /// </summary>
        IFastDAQDebugPhaseChannel device;

        /// <summary>
        /// Channel last read from the device; its value is also the combo box index.
        /// </summary>
        protected ushort currentDataChannel = 0;
        /// <summary>
        /// Channel captured when a run starts, so a saved or loaded file describes that run even if
        /// the selection changes later.
        /// </summary>
        protected ushort lastRunDataChannel = 0;

        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AELabel DataChannelLabel;
        private VFP.Forms.BaseControls.AEComboBox DataChannelComboBox;

        //used only by the designer
        [Obsolete("Designer only", true)]
        public FastDAQDebugPhaseChannelForm() : base()
        {
            // The constructor is marked obsolete as an error, so ordinary code cannot call it,
            // while the designer can still build the form.
            InitializeComponent();
        }

        public FastDAQDebugPhaseChannelForm(IFastDAQDebugPhaseChannel _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        protected override void Read()
        {
            base.Read();

            // ReadFlag is raised only around the combo box assignment below.
            ReadFlag = true;

            // The combo box is updated only when the device call returns 0; otherwise it keeps its
            // previous selection.
            if (device.GetFastDAQDataChannel(ref currentDataChannel) == 0)
                DataChannelComboBox.SelectedIndex = currentDataChannel;

            ReadFlag = false;
        }

        protected override void ReadFastDAQData()
        {
            // Taken before the base acquisition begins, so the channel recorded is the one in
            // effect when this run starts.
            lastRunDataChannel = currentDataChannel;

            base.ReadFastDAQData();
        }

        /// <summary>
        /// Intentionally empty here; derived forms may override it to react to a channel change.
        /// </summary>
        protected virtual void DataChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void SaveCSVFile(string fileName)
        {
            // Sample index, used both for the row's timestamp and for the byte offset into each
            // channel.
            int counter = 0;

            List<string> output = new List<string>();

            // Maps the trigger of the last run back to a combo box row, so the file stores the
            // trigger's display text.
            int triggerIndex = triggerSourceIndeces[LastRunTrigger];

            output.Add(string.Format("Date,{0:MM/dd/yyyy hh:mm:ss}", LastRunTimestamp));
            output.Add(string.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[triggerIndex]));
            output.Add(string.Format("Sample Interval,{0}", LastRunSampleInterval));
            output.Add(string.Format("Trigger Position,{0}", LastRunTriggerPosition));
            // Channel 1 is written as "Tuning Phase" and anything else as "Output Phase";
            // LoadCSVFile trims the leading space this adds.
            output.Add("Data Channel, " + ((lastRunDataChannel == 1) ? "Tuning Phase" : "Output Phase"));

            if (DebugModeCheckBox.Checked)
            {
                ushort registerValue = 0;
                // The register value is written only in debug mode and only when the read returns
                // 0.
                if (device.GetMemoryAddressValue(0x60030000u, 512, ref registerValue) == 0)
                    output.Add(string.Format("FastDAQ Register,0x{0:X4}", registerValue));
            }

            // The blank line separates the header block from the data table.
            output.Add("");
            StringBuilder headers = new StringBuilder("Time (ms),Time (µs),Time (ns)");

            List<byte[]> channel_byte_arrays = new List<byte[]>();
            List<Type> channel_data_types = new List<Type>();

            // Only variables that captured data get a column, so a header column, a byte array and
            // a type share the same index i.
            foreach (FastDAQVariable variable in variables.Values)
                if (currentData[variable.Name].Count > 0)
                {
                    headers.Append("," + variable.Name);
                    channel_byte_arrays.Add(currentData[variable.Name].ToArray());
                    channel_data_types.Add(variable.DataType);
                }

            output.Add(headers.ToString());

            while (true)
            {
                // Time is counted in nanoseconds and split into ms, µs and ns columns. For
                // example, an interval of 5 and counter 250001 gives 1250005 ns, written as 1,
                // 250, 5.
                long time = LastRunSampleInterval * counter;

                long time_ms = time / 1000000;
                time %= 1000000;
                long time_us = time / 1000;
                time %= 1000;
                long time_ns = time;

                StringBuilder line = new StringBuilder(string.Format("{0}, {1}, {2}", time_ms, time_us, time_ns));

                bool stopEarly = true;
                // Every sample takes 4 bytes, whether it is a uint, an int or a float.
                int offset = counter * 4;

                for (int i = 0; i < channel_byte_arrays.Count; i++)
                    if (channel_byte_arrays[i].Length - 4 >= offset)
                    {
                        stopEarly = false;

                        if (channel_data_types[i] == typeof(uint))
                        {
                            uint val = BitConverter.ToUInt32(channel_byte_arrays[i], offset);
                            line.Append(string.Format(",{0}", val));
                        }

                        if (channel_data_types[i] == typeof(int))
                        {
                            int val = BitConverter.ToInt32(channel_byte_arrays[i], offset);
                            line.Append(string.Format(",{0}", val));
                        }

                        if (channel_data_types[i] == typeof(float))
                        {
                            float val = BitConverter.ToSingle(channel_byte_arrays[i], offset);
                            line.Append(string.Format(",{0}", val));
                        }
                    }

                // The table ends at the first row where no channel has a sample left. With no
                // channels at all, only the headers are written.
                if (stopEarly)
                    break;

                output.Add(line.ToString());

                counter++;
            }

            try
            {
                File.WriteAllLines(fileName, output, Encoding.UTF8);
                // The folder is remembered only after a successful write.
                Settings.SetValue("Directory", Path.GetDirectoryName(fileName));
            }
            catch
            {
                AEMessageBox.Show("Failed to write FastDAQ CSV File", MessageButtons.OK, MessageBoxIcon.None);
            }
        }

        protected override void LoadCSVFile(string fileName)
        {
            string[] input;

            int counter = 0;
            // Default of 5 applies when the file has no parsable Sample Interval line; it scales
            // the total time set below.
            uint sampleInterval = 5;

            try
            {
                input = File.ReadAllLines(fileName);
            }
            catch
            {
                AEMessageBox.Show("Failed to open file", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }

            Dictionary<int, FastDAQVariable> importColumnMapping = new Dictionary<int, FastDAQVariable>();

            // Held from clearing the buffers until the chart is flagged; each early return after
            // this point releases it.
            DisplayLock.WaitOne();

            // Every variable starts empty and disabled; only columns named in the file's header
            // turn them back on.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                    currentData[variable.Name].Clear();
                else
                    currentData[variable.Name] = new List<byte>();

                variable.Enabled = false;
            }

            foreach (string line in input)
            {
                // Lines are classified by substring, in this order. Any line matching none of the
                // labels, including the blank separator and the register line, is treated as a
                // data row.
                if (line.Contains("Date"))
                {
                    string[] split = line.Split(',');
                    if (split.Length == 2 && DateTime.TryParseExact(split[1], "MM/dd/yyyy hh:mm:ss", null, System.Globalization.DateTimeStyles.None, out DateTime timestamp))
                        LastRunTimestamp = timestamp;
                }
                else if (line.Contains("Trigger Source"))
                {
                    string[] split = line.Split(',');
                    if (split.Length == 2)
                    {
                        int index = TriggerSourceComboBox.Items.IndexOf(split[1]);

                        if (index >= 0 && index < TriggerSourceComboBox.Items.Count)
                        {
                            LastRunTrigger = triggerSourceIndeces[index];
                            TriggerSourceComboBox.SelectedIndex = index;
                        }
                    }
                }
                else if (line.Contains("Sample Interval"))
                {
                    string[] split = line.Split(',');
                    if (split.Length == 2 && uint.TryParse(split[1], out sampleInterval))
                    {
                        LastRunSampleInterval = sampleInterval;
                        SampleIntervalNumUpDown.Value = sampleInterval;
                    }
                }
                else if (line.Contains("Trigger Position"))
                {
                    string[] split = line.Split(',');
                    if (split.Length == 2 && ushort.TryParse(split[1], out ushort triggerPosition))
                    {
                        LastRunTriggerPosition = triggerPosition;
                        TriggerPositionNumUpDown.Value = triggerPosition;
                    }
                }
                else if (line.Contains("Data Channel"))
                {
                    string[] split = line.Split(',');
                    if (split.Length == 2)
                    {
                        // Anything other than "Tuning Phase" maps to channel 0, which is the same
                        // rule SaveCSVFile uses when writing.
                        lastRunDataChannel = split[1].Trim() == "Tuning Phase" ? (ushort)1 : (ushort)0;
                        DataChannelComboBox.SelectedIndex = lastRunDataChannel;
                    }
                }
                else if (line.Contains("Time (ms),Time (µs),Time (ns)"))
                {
                    string[] split = line.Split(',');
                    // Columns 0 to 2 hold the time split, so variable columns start at 3. Header
                    // names that are not known variables are ignored.
                    for (int i = 3; i < split.Length; i++)
                    {
                        string name = split[i].Trim();
                        if (variables.ContainsKey(name))
                        {
                            importColumnMapping[i] = variables[name];
                            variables[name].Enabled = true;
                        }
                    }
                }
                else
                {
                    string[] split = line.Split(',');
                    // Cells are converted to the variable's type and appended as 4 bytes, the
                    // layout SaveCSVFile reads back. The first unparsable cell stops the import,
                    // leaving the data read so far in place.
                    for (int i = 3; i < split.Length; i++)
                        if (importColumnMapping.ContainsKey(i))
                        {
                            FastDAQVariable channel = importColumnMapping[i];

                            if (channel.DataType == typeof(float))
                            {
                                if (!float.TryParse(split[i], out float val))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + split[i] + "\" to float", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                else
                                    currentData[channel.Name].AddRange(BitConverter.GetBytes(val));
                            }

                            if (channel.DataType == typeof(uint))
                            {
                                if (!uint.TryParse(split[i], out uint val))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + split[i] + "\" to unsigned int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                else
                                    currentData[channel.Name].AddRange(BitConverter.GetBytes(val));
                            }

                            if (channel.DataType == typeof(int))
                            {
                                if (!int.TryParse(split[i], out int val))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + split[i] + "\" to int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return;
                                }
                                else
                                    currentData[channel.Name].AddRange(BitConverter.GetBytes(val));
                            }
                        }

                    // Counts every line that reaches this branch, and that count sets the time
                    // span below.
                    counter++;
                }
            }

            // For example, 1000 rows at an interval of 5 give 5000 ns.
            MaxNanoSeconds = (ulong)counter * sampleInterval;

            UpdateScrollbar();

            ChartUpdateFlag = true;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataChannelLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataChannelComboBox = new VFP.Forms.BaseControls.AEComboBox();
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
            // DataChannelLabel
            // 
            this.DataChannelLabel.AutoSize = true;
            this.DataChannelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DataChannelLabel.Location = new System.Drawing.Point(373, 76);
            this.DataChannelLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DataChannelLabel.Name = "DataChannelLabel";
            this.DataChannelLabel.Size = new System.Drawing.Size(94, 17);
            this.DataChannelLabel.TabIndex = 18;
            this.DataChannelLabel.Text = "Data Channel";
            // 
            // DataChannelComboBox
            // 
            this.DataChannelComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataChannelComboBox.FormattingEnabled = true;
            this.DataChannelComboBox.Items.AddRange(new object[] {
            "Output Phase",
            "Tuning Phase"});
            this.DataChannelComboBox.Location = new System.Drawing.Point(515, 73);
            this.DataChannelComboBox.Name = "DataChannelComboBox";
            this.DataChannelComboBox.Size = new System.Drawing.Size(165, 23);
            this.DataChannelComboBox.TabIndex = 27;
            // 
            // FastDAQDebugPhaseChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 615);
            this.CloseBox = true;
            this.Name = "FastDAQDebugPhaseChannelForm";
            this.Text = "FastDAQThresholdTriggersForm";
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
