/*
 * Extends the FastDAQ capture form with a debug mode, in which the device's two debug channels
 * decide which debug variables can be captured. ReadDebugConfiguration reads the mode and both
 * channel selections from the device. It then swaps debug and normal variables in VariableListBox
 * and disables debug variables whose channel value is not the selected one. The checkbox and
 * variable-enable handlers write changes to the device and then call ReadDebugConfiguration again,
 * so the form follows the device. ReadFastDAQData pages each variable's data into currentData
 * under DisplayLock, and SaveCSVFile writes that data as 4-byte columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.FastDAQ
{
    public class FastDAQDebugForm : FastDAQForm
    {
        /// <summary>
        /// Same object passed to the base constructor, kept under its debug interface for the mode,
        /// channel and memory calls.
        /// </summary>
        private IFastDAQDebug device;
        protected AECheckBox DebugModeCheckBox;
        /// <summary>
        /// Every FastDAQDebugVariable the device lists, in the device's order; filled once in the
        /// constructor.
        /// </summary>
        protected List<FastDAQDebugVariable> debugVariables { get; } = new List<FastDAQDebugVariable>();
        /// <summary>
        /// Enabled state a variable had when ReadDebugConfiguration last removed it from the list
        /// box, restored when the variable is shown again.
        /// </summary>
        protected Dictionary<FastDAQDebugVariable, bool> lastEnabled { get; } = new Dictionary<FastDAQDebugVariable, bool>();
        /// <summary>
        /// Values last read from the device: the mode (1 means debug) and the values selected on
        /// debug channels 1 and 2.
        /// </summary>
        private ushort currentDebugMode;
        private ushort currentChannel1;
        private ushort currentChannel2;

        /// <summary>
        /// Settings of the last capture; the properties below also store them in lastRunSettings as
        /// decimal strings.
        /// </summary>
        private ushort lastRunDebugMode;
        private ushort lastRunChannel2;
        private ushort lastRunChannel0;

        protected ushort LastRunDebugMode
        {
            get { return lastRunDebugMode; }
            set
            {
                lastRunDebugMode = value;
                lastRunSettings.SetValue("DebugMode", value.ToString());
            }
        }

        protected ushort LastRunChannel2
        {
            get { return lastRunChannel2; }
            set
            {
                lastRunChannel2 = value;
                lastRunSettings.SetValue("Channel2", value.ToString());
            }
        }

        protected ushort LastRunChannel1
        {
            get { return lastRunChannel0; }
            set
            {
                lastRunChannel0 = value;
                lastRunSettings.SetValue("Channel1", value.ToString());
            }
        }

        /// <summary>
        /// Parameterless constructor for the Windows Forms designer; the Obsolete error makes any
        /// call from code fail to compile.
        /// </summary>
        [Obsolete("Designer only", true)]
        public FastDAQDebugForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each FastDAQDebugVariable starts enabled only when its Debug flag is false; variables of
        /// other types keep their enabled state.
        /// </summary>
        public FastDAQDebugForm(IFastDAQDebug _device) : base(_device)
        {
            InitializeComponent();

            device = _device;

            foreach (var variable in device.FastDAQVariables)
            {
                if (variable is FastDAQDebugVariable)
                {
                    debugVariables.Add(variable as FastDAQDebugVariable);
                    variable.Enabled = !(variable as FastDAQDebugVariable).Debug;
                }
            }
        }

        protected override void Read()
        {
            // Base settings are read first, then the debug mode and channel selections.
            base.Read();
            ReadDebugConfiguration();
        }
        protected virtual void ReadDebugConfiguration()
        {
            // Suppresses DebugModeCheckBox_CheckedChanged and the device write in
            // FastDAQVariable_EnabledChanged while the form is set from device values, so those
            // values are not written back.
            ReadFlag = true;

            // A non-zero status leaves the checkbox and list untouched; the channel checks below
            // still use the checkbox as it stands.
            if (device.GetFastDAQDebugMode(ref currentDebugMode)==0)
            {
                DebugModeCheckBox.Checked = (currentDebugMode == 1);

                foreach (var variable in debugVariables)
                {
                    // Shows only variables whose Debug flag matches the mode. For example, in
                    // debug mode a debug variable is added and gets back its remembered Enabled
                    // value, while a listed non-debug variable has its state saved in lastEnabled
                    // and is then disabled and removed.
                    if (variable.Debug == DebugModeCheckBox.Checked && !VariableListBox.Items.Contains(variable))
                    {
                        VariableListBox.Items.Add(variable);
                        if (lastEnabled.Keys.Contains(variable))
                        {
                            variable.Enabled = lastEnabled[variable];
                        }
                    }
                    else if (variable.Debug != DebugModeCheckBox.Checked && VariableListBox.Items.Contains(variable))
                    {
                        lastEnabled[variable] = variable.Enabled;
                        variable.Enabled = false;
                        VariableListBox.Items.Remove(variable);
                    }
                }
            }

            // Each debug channel holds one value at a time, so any debug variable on channel 1 or
            // 2 whose ChannelValue differs from the device's selection is disabled; matching
            // variables are left as they are, not enabled.
            if (DebugModeCheckBox.Checked)
            {
                if (device.GetFastDAQDebugChannelVariable(1,ref currentChannel1) == 0)
                {
                    foreach (var variable in debugVariables)
                    {
                        if (variable.Debug && variable.DebugChannel == 1 && variable.ChannelValue != currentChannel1)
                        {
                            variable.Enabled = false;
                        }
                    }
                }
                if (device.GetFastDAQDebugChannelVariable(2, ref currentChannel2) == 0)
                {
                    foreach (var variable in debugVariables)
                    {
                        if (variable.Debug && variable.DebugChannel == 2 && variable.ChannelValue != currentChannel2)
                        {
                            variable.Enabled = false;
                        }
                    }
                }
            }

            ReadFlag = false;
        }

        protected override void ReadFastDAQData()
        {
            // Floor for the chart's time range when no buffer produces a larger one.
            MaxNanoSeconds = 10;

            ushort page = 0;
            byte[] data = new byte[]{};
            ushort maxpages = 0;
            int status = 0;
            string statusText = "Complete";

            // A zero rate is rejected because the interval below is 1e9 divided by the rate, e.g.
            // a rate of 250000 gives 4000, used later as nanoseconds per sample.
            if (currentSampleRate == 0)
            {
                return;
            }

            //update settings
            LastRunSampleInterval = (uint)(1e9 / currentSampleRate);
            // Records the settings this capture used; SaveCSVFile takes its date, trigger,
            // interval and position from these, not from the current controls.
            LastRunTriggerPosition = currentTriggerPosition;
            LastRunTrigger = currentTrigger;
            LastRunTimestamp = DateTime.Now;
            LastRunMemoryType = currentMemoryType;
            LastRunTriggerMode = currentTriggerMode;
            LastRunDebugMode = currentDebugMode;
            LastRunChannel1 = currentChannel1;
            lastRunChannel2 = currentChannel2;
            //update last run file button
            LoadLastRunSettingsButton.BeginInvoke((MethodInvoker)delegate
            {
                LoadLastRunSettingsButton.Enabled = true;
            });

            // Held until the end so the chart does not draw from buffers while they are cleared
            // and refilled; the method has no return after this point, so the lock is released at
            // the end.
            DisplayLock.WaitOne();
            //initialize data buffers
            foreach (var variable in variables.Values)
            {
                // Buffers are reused per variable name; every variable gets an empty list,
                // including ones skipped below.
                if (currentData.Keys.Contains(variable.Name))
                {
                    currentData[variable.Name].Clear();
                }
                else
                {
                    currentData[variable.Name] = new List<byte>();
                }
            }

            // Each pass reads one page of every selected variable. GetDataFunction reports the
            // page count in maxpages, so pages 0 through maxpages are read, e.g. maxpages 3 gives
            // four passes.
            do
            {
                foreach (var variable in variables.Values)
                {
                    Console.WriteLine(string.Format("Reading {0} page {1}", variable.Name, page));
                    // Without hidden-data collection only enabled variables shown in the list are
                    // read. With it, every variable is read except debug variables that did not
                    // match the last run's mode or channel selection, and non-debug variables when
                    // that run was in debug mode.
                    if (!CollectHiddenDataCheckBox.Checked)
                    {
                        if (!(variable.Enabled && VariableListBox.Items.Contains(variable)))
                        {
                            Console.WriteLine("Skipped, not enabled");
                            continue;
                        }
                    }
                    else if (variable is FastDAQDebugVariable)
                    {
                        var dv = variable as FastDAQDebugVariable;

                        if (dv.Debug)
                        {
                            if (LastRunDebugMode != 1 || (dv.DebugChannel == 1 && dv.ChannelValue != LastRunChannel1))
                            {
                                continue;
                            }
                            if (dv.DebugChannel == 2 && dv.ChannelValue != LastRunChannel2)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (LastRunDebugMode == 1)
                            {
                                continue;
                            }
                            
                        }
                    }

                    SetStatusText(variable.Name + String.Format(" Page {0}", page));
                    // data and maxpages are overwritten by each call; a non-zero status ends both
                    // loops and the run reports Error.
                    status = variable.GetDataFunction(page, ref data, ref maxpages);
                    if (status!=0)
                    {
                        Console.WriteLine(string.Format("Failed read {0}", status));
                        statusText = "Error";
                        break;
                    }
                    currentData[variable.Name].AddRange(data);
                    if (maxpages != 0)
                    {
                        // e.g. page 5 of maxpages 20 shows 25; Min keeps the value at most 100.
                        SetProgressValue(Math.Min(100, (100 * page) / maxpages));
                    }
                    // A cleared run flag stops the read only when running off the UI thread; the
                    // outer check then marks the run Stopped.
                    if (!FastDAQRunFlag && InvokeRequired)
                    {
                        break;
                    }
                }

                if (!FastDAQRunFlag && InvokeRequired)
                {
                    statusText = "Stopped";
                    break;
                }

                page++;
            } while (page <= maxpages && status == 0);

            SetStatusText(statusText);

            // Each sample takes 4 bytes, so the longest buffer sets the time range, e.g. 8000
            // bytes at an interval of 4000 gives 2000 samples and 8,000,000.
            foreach (var data2 in currentData.Values)
            {
                ulong nanoSecondsMax = LastRunSampleInterval * ((ulong)data2.Count) / 4;
                if (nanoSecondsMax > MaxNanoSeconds)
                {
                    MaxNanoSeconds = nanoSecondsMax;
                }
            }

            // Goes through BeginInvoke when this runs on a worker thread, since controls must be
            // touched on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    UpdateScrollbar();
                });
            }
            else
            {
                UpdateScrollbar();
            }

            if (AutoSaveCSVCheckBox.Checked)
            {
                AutoSaveCSV();
            }

            // Tells the chart to redraw from the new buffers before the lock is released.
            ChartUpdateFlag = true;
            DisplayLock.ReleaseMutex();
        }

        /// <summary>
        /// Posts the text to the UI thread when needed; BeginInvoke does not wait, so the label may
        /// change after this method returns.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    StatusLabel.Text = text;
                });
            }
            else
            {
                StatusLabel.Text = text;
            }
        }

        /// <summary>
        /// Same thread handling as SetStatusText; ProgressBar throws if the value is outside its
        /// Minimum to Maximum range.
        /// </summary>
        private void SetProgressValue(int value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    FastDAQProgressBar.Value = value;
                });
            }
            else
            {
                FastDAQProgressBar.Value = value;
            }
        }

        /// <summary>
        /// Writes a header block (date, trigger name, sample interval, trigger position and, in
        /// debug mode, a register value), a blank line, a column header, then one row per sample;
        /// columns come from every variable with captured data.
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
            if (DebugModeCheckBox.Checked)
            {
                ushort mask = 0;
                // The register line is written only when the read returns status 0, as four hex
                // digits.
                if (device.GetMemoryAddressValue(0x60030000, 0x0200, ref mask)==0)
                {
                    csvList.Add(string.Format("FastDAQ Register,0x{0:X4}", mask));
                }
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
                // Splits the sample's time into parts, e.g. sample 1234 at interval 1000 is
                // 1,234,000 ns: 1 ms, 234 µs, 0 ns.
                long nanoSeconds = LastRunSampleInterval * sample;
                long milliSeconds = nanoSeconds / 1000000;
                nanoSeconds %= 1000000;
                long microSeconds = nanoSeconds / 1000;
                nanoSeconds %= 1000;
                System.Text.StringBuilder nextSample = new System.Text.StringBuilder(string.Format("{0}, {1}, {2}", milliSeconds, microSeconds, nanoSeconds));

                // Stops once no column has a full 4-byte value at this index; a shorter column
                // adds no value to later rows.
                bool endOfData = true;
                int dataIndex = sample * 4;

                for (int i = 0; i < enabledData.Count; i++)
                {
                    if (dataIndex <= enabledData[i].Length - 4)
                    {
                        endOfData = false;
                        // Types other than UInt32, Int32 and float add no field.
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

                        if (enabledDataTypes[i] == typeof(float))
                        {
                            float f = BitConverter.ToSingle(enabledData[i], dataIndex);
                            // Invariant culture keeps '.' as the decimal point, so commas only
                            // separate fields.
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

            // Exceptions from the write are not caught here; the last-used directory is saved only
            // after the write succeeds.
            System.IO.File.WriteAllLines(fileName, csvList, System.Text.Encoding.UTF8);
            Settings.SetValue("Directory", System.IO.Path.GetDirectoryName(fileName));
        }

        protected override void FastDAQVariable_EnabledChanged(object sender, EventArgs e)
        {
            // Enabling a debug variable while debug mode is on selects its value on its channel in
            // the device, and the following read disables other variables on that channel with a
            // different value.
            if (sender is FastDAQDebugVariable && !ReadFlag)
            {
                var variable = sender as FastDAQDebugVariable;
                if (variable.Enabled && variable.Debug && DebugModeCheckBox.Checked)
                {
                    if (device.SetFastDAQDebugChannelVariable(variable.DebugChannel, variable.ChannelValue)!=0)
                    {
                        AEMessageBox.Show("Failed to set Debug Variable", MessageButtons.OK, MessageBoxIcon.None);
                    }
                    ReadDebugConfiguration();
                }
            }

            base.FastDAQVariable_EnabledChanged(sender, e);
        }

        protected virtual void DebugModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The new mode is written and then read back, so when that read succeeds the checkbox
            // shows the device's actual mode, even after a failed write.
            if (!ReadFlag)
            {
                int result = 0;
                if (DebugModeCheckBox.Checked)
                {
                    result = device.SetFastDAQDebugMode(1);
                }
                else
                {
                    result = device.SetFastDAQDebugMode(0);
                }
                if (result != 0)
                {
                    AEMessageBox.Show("Failed to change Debug Mode", MessageButtons.OK, MessageBoxIcon.None);
                }
                ReadDebugConfiguration();
            }
        }

        protected override void LoadLastRunSettingsButton_Click(object sender, EventArgs e)
        {
            base.LoadLastRunSettingsButton_Click(sender, e);
            // Unless ReadFlag is set, setting Checked raises DebugModeCheckBox_CheckedChanged,
            // which writes the mode to the device and rereads the configuration.
            DebugModeCheckBox.Checked = (lastRunDebugMode == 1);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DebugModeCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // FastDAQParametersGroupBox
            // 
            this.FastDAQParametersGroupBox.Location = new System.Drawing.Point(638, 401);
            // 
            // TriggerPositionNumUpDown
            // 
            this.TriggerPositionNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // SampleIntervalNumUpDown
            // 
            this.SampleIntervalNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(301, 517);
            this.StatusLabel.Size = new System.Drawing.Size(329, 20);
            // 
            // FastDAQChart
            // 
            this.FastDAQChart.Location = new System.Drawing.Point(6, 23);
            this.FastDAQChart.Size = new System.Drawing.Size(1321, 337);
            // 
            // HorizontalChartScrollbar
            // 
            this.HorizontalChartScrollbar.Location = new System.Drawing.Point(45, 370);
            this.HorizontalChartScrollbar.Size = new System.Drawing.Size(1231, 19);
            // 
            // FastDAQProgressBar
            // 
            this.FastDAQProgressBar.Location = new System.Drawing.Point(301, 540);
            this.FastDAQProgressBar.Size = new System.Drawing.Size(329, 28);
            // 
            // ReadLastCollectedDataButton
            // 
            this.ReadLastCollectedDataButton.Location = new System.Drawing.Point(503, 401);
            // 
            // VariableListBox
            // 
            this.VariableListBox.Location = new System.Drawing.Point(6, 401);
            this.VariableListBox.Margin = new System.Windows.Forms.Padding(5);
            this.VariableListBox.Size = new System.Drawing.Size(285, 121);
            // 
            // HideShowVariableButton
            // 
            this.HideShowVariableButton.Location = new System.Drawing.Point(6, 540);
            // 
            // MoveToAxisButton
            // 
            this.MoveToAxisButton.Location = new System.Drawing.Point(109, 540);
            // 
            // RestoreAxisBoundsButton
            // 
            this.RestoreAxisBoundsButton.Location = new System.Drawing.Point(301, 402);
            // 
            // InfoButton
            // 
            this.InfoButton.Location = new System.Drawing.Point(1283, 362);
            // 
            // AxisMinTextBox
            // 
            this.AxisMinTextBox.Margin = new System.Windows.Forms.Padding(5);
            // 
            // ManuallyEditAxisMinCheckBox
            // 
            this.ManuallyEditAxisMinCheckBox.Location = new System.Drawing.Point(45, 342);
            // 
            // CollectHiddenDataCheckBox
            // 
            this.CollectHiddenDataCheckBox.Location = new System.Drawing.Point(255, 342);
            // 
            // DebugModeCheckBox
            // 
            this.DebugModeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DebugModeCheckBox.AutoSize = true;
            this.DebugModeCheckBox.Location = new System.Drawing.Point(305, 461);
            this.DebugModeCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.DebugModeCheckBox.Name = "DebugModeCheckBox";
            this.DebugModeCheckBox.Size = new System.Drawing.Size(107, 21);
            this.DebugModeCheckBox.TabIndex = 24;
            this.DebugModeCheckBox.Text = "Debug Mode";
            this.DebugModeCheckBox.UseVisualStyleBackColor = false;
            this.DebugModeCheckBox.CheckedChanged += new System.EventHandler(this.DebugModeCheckBox_CheckedChanged);
            // 
            // FastDAQDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 615);
            this.CloseBox = true;
            this.Controls.Add(this.DebugModeCheckBox);
            this.Margin = new System.Windows.Forms.Padding(12, 9, 12, 9);
            this.Name = "FastDAQDebugForm";
            this.Text = "FastDAQDebugForm";
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
            this.Controls.SetChildIndex(this.CollectHiddenDataCheckBox, 0);
            this.Controls.SetChildIndex(this.FastDAQParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.HorizontalChartScrollbar, 0);
            this.Controls.SetChildIndex(this.FastDAQProgressBar, 0);
            this.Controls.SetChildIndex(this.VariableListBox, 0);
            this.Controls.SetChildIndex(this.HideShowVariableButton, 0);
            this.Controls.SetChildIndex(this.MoveToAxisButton, 0);
            this.Controls.SetChildIndex(this.RestoreAxisBoundsButton, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.ReadLastCollectedDataButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.AxisMinTextBox, 0);
            this.Controls.SetChildIndex(this.ManuallyEditAxisMinCheckBox, 0);
            this.Controls.SetChildIndex(this.DebugModeCheckBox, 0);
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

    /// <summary>
    /// Variable that belongs to normal capture or, with Debug set, to debug capture on
    /// DebugChannel, readable only while that channel is set to ChannelValue.
    /// </summary>
    public class FastDAQDebugVariable : FastDAQVariable
    {
        public ushort DebugChannel { get; protected set; }

        public bool Debug { get; protected set; }

        public ushort ChannelValue { get; protected set; }

        public FastDAQDebugVariable(string _name, string _unit, bool _debug, ushort _debugChannel, ushort _channelValue, double _minimum, int _zoomLevel, 
            FastDAQGetDataFunction _getDataFunction, Type _dataType, System.Drawing.Color _color, AxisSelection _axis, int _zoomLevelMin = 0, int _zoomLevelMax = 20, int _hardMin = 0, int _hardMax = Int32.MaxValue) 
            : base(_name, _unit, _minimum, _zoomLevel, _getDataFunction, _dataType, _color, _axis, _zoomLevelMin, _zoomLevelMax, _hardMin, _hardMax)
        {
            Debug = _debug;
            DebugChannel = _debugChannel;
            ChannelValue = _channelValue;
        }
    }
}
