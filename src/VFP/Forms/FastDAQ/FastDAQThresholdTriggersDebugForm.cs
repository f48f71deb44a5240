/*
 * Extends the threshold-trigger capture form with the device's debug mode. Debug variables are
 * added to or removed from the variable list according to the mode, and they are disabled when
 * their channel value differs from the value selected on the device. A capture fetches data page
 * by page for the variables that apply, while holding DisplayLock, which the chart display thread
 * also uses. It then sets the scroll range and flags a redraw. The debug mode and channel values
 * in force at the start of a capture are saved as last-run settings, and ReadFlag keeps UI events
 * from writing back to the device while it is being read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using VFP.Forms.BaseControls;

namespace VFP.Forms.FastDAQ
{
    public partial class FastDAQThresholdTriggersDebugForm : FastDAQThresholdTriggersForm
    {
        /// <summary>
        /// Kept as the debug interface so the debug-mode and channel calls are available without a
        /// cast.
        /// </summary>
        IFastDAQThresholdTriggersDebug device;
        //properties
        protected ushort LastRunDebugMode
        {
            get
            {
                return lastRunDebugMode;
            }
            // Each write is also stored in lastRunSettings as text, so the last run's debug
            // settings are persisted with the other last-run values.
            set
            {
                lastRunDebugMode = value;
                lastRunSettings.SetValue("DebugMode", value.ToString());
            }
        }
        /// <summary>
        /// Follows the same pattern as LastRunDebugMode, storing the value under "Channel2".
        /// </summary>
        protected ushort LastRunChannel2
        {
            get
            {
                return lastRunChannel2;
            }
            set
            {
                lastRunChannel2 = value;
                lastRunSettings.SetValue("Channel2", value.ToString());
            }
        }
        /// <summary>
        /// Follows the same pattern, storing the value under "Channel1".
        /// </summary>
        protected ushort LastRunChannel1
        {
            get
            {
                return lastRunChannel1;
            }
            set
            {
                lastRunChannel1 = value;
                lastRunSettings.SetValue("Channel1", value.ToString());
            }
        }

        /// <summary>
        /// Filled once in the constructor with every debug variable of the device.
        /// </summary>
        protected List<FastDAQDebugVariable> debugVariables { get; } = new List<FastDAQDebugVariable>();
        /// <summary>
        /// Remembers each debug variable's Enabled state when it is removed from the list, so the
        /// state can be restored when the mode switches back.
        /// </summary>
        protected Dictionary<FastDAQDebugVariable, bool> lastEnabled { get; } = new Dictionary<FastDAQDebugVariable, bool>();

        //class variables
        ushort currentDebugMode = 0;
        /// <summary>
        /// These hold the values last read from the device; ReadDebugConfiguration fills them by
        /// reference.
        /// </summary>
        ushort currentChannel1 = 0;
        ushort currentChannel2 = 0;
        private ushort lastRunDebugMode;
        private ushort lastRunChannel2;
        private ushort lastRunChannel1;

        /// <summary>
        /// The error flag makes any code that calls this constructor fail to compile, while the
        /// designer can still create the form.
        /// </summary>
        [Obsolete("Designer only", true)]
        public FastDAQThresholdTriggersDebugForm()
        {
            InitializeComponent();
        }

        public FastDAQThresholdTriggersDebugForm(IFastDAQThresholdTriggersDebug _device) : base(_device)
        {
            InitializeComponent();
            device = _device;

            foreach (FastDAQVariable variable in device.FastDAQVariables)
            {
                if (variable is FastDAQDebugVariable)
                {
                    debugVariables.Add(variable as FastDAQDebugVariable);
                    // Debug-mode variables start disabled and the others start enabled, until the
                    // device mode has been read.
                    variable.Enabled = !(variable as FastDAQDebugVariable).Debug;
                }
            }
        }

        protected override void Read()
        {
            base.Read();
            ReadDebugConfiguration();
        }

        protected override void ReadFastDAQData()
        {
            // Resets the time span to a small floor; the loop near the end raises it to the
            // longest captured column.
            MaxNanoSeconds = 10;
            ushort page = 0;
            byte[] tempData = new byte[] { };
            ushort dataPages = 0;
            int functionResult = 0;
            string status = "Complete";

            // A zero rate would make the interval calculation divide by zero, so nothing is
            // captured.
            if (currentSampleRate == 0)
                return;

            // Integer division: 4000000 samples per second gives 250 ns, and 3000000 gives 333 ns.
            LastRunSampleInterval = (UInt32)1000000000 / currentSampleRate;
            LastRunTriggerPosition = currentTriggerPosition;
            LastRunTrigger = currentTrigger;
            LastRunTimestamp = DateTime.Now;
            LastRunMemoryType = currentMemoryType;
            LastRunTriggerMode = currentTriggerMode;
            // The filter below and the CSV export use these snapshots, so later changes on the
            // device do not affect this run.
            LastRunDebugMode = currentDebugMode;
            LastRunChannel1 = currentChannel1;
            LastRunChannel2 = currentChannel2;
            LastRunTriggerThreshold = currentTriggerThreshold;
            // Posted so that the button is changed on its own UI thread, and only then.
            this.LoadLastRunSettingsButton.BeginInvoke((MethodInvoker)delegate ()
            {
                this.LoadLastRunSettingsButton.Enabled = true;
            });

            // Held until the end of the method so the display thread never reads currentData while
            // it is cleared or part-filled. The early break paths also reach the release.
            DisplayLock.WaitOne();

            // Every variable gets an empty list. Variables skipped in this run keep an empty list,
            // which the CSV export leaves out and which adds nothing to MaxNanoSeconds.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                    currentData[variable.Name].Clear();
                else
                    currentData[variable.Name] = new List<byte>();
            }

            // Pages are fetched in rounds: page k of every variable before page k+1. The loop ends
            // after page number dataPages, so a dataPages of 3 fetches pages 0 to 3.
            while (true)
            {
                foreach (FastDAQVariable variable in variables.Values)
                {
                    // Without hidden data, only enabled variables in the list box are fetched.
                    // With it, every variable is fetched except debug variables that do not match
                    // the run's settings.
                    if (CollectHiddenDataCheckBox.Checked == false) // Then we should exclude any Variables that aren't visible
                    {
                        if (!variable.Enabled)
                            continue;
                        if (!VariableListBox.Items.Contains(variable))
                            continue;
                    }
                    else
                    {
                        if (variable is FastDAQDebugVariable) // Then we should exclude debug variables if they don't correspond to the FastDAQ data
                        {
                            FastDAQDebugVariable debugVaraible = variable as FastDAQDebugVariable;

                            // Exclude them if correct debug mode isn't selected, or if the channel values don't match.
                            if (debugVaraible.Debug != (LastRunDebugMode == 1) || (debugVaraible.Debug && ((debugVaraible.DebugChannel == 1 && debugVaraible.ChannelValue != LastRunChannel1) || (debugVaraible.DebugChannel == 2 && debugVaraible.ChannelValue != LastRunChannel2))))
                                continue;
                        }
                    }

                    string pageText = variable.Name + string.Format(" Page {0}", page);
                    StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = pageText; });

                    // Fills tempData with one page and updates dataPages with the page count the
                    // device reports, which the outer loop then uses as its end.
                    functionResult = variable.GetDataFunction(page, ref tempData, ref dataPages);

                    // On a non-zero result the inner loop stops, and the outer loop then ends
                    // through the functionResult check.
                    if (functionResult != 0)
                    {
                        status = "Error";
                        break;
                    }

                    currentData[variable.Name].AddRange(tempData);

                    if (dataPages != 0)
                    {
                        // Example: page 2 of 8 gives 25%. Page number dataPages gives 100%, and
                        // Min caps the result.
                        int progress = Math.Min(100, (100 * (int)page / (int)dataPages));
                        FastDAQProgressBar.BeginInvoke((MethodInvoker)delegate () { FastDAQProgressBar.Value = progress; });
                    }

                    // A stop request is acted on only when this code runs off the UI thread.
                    if (!FastDAQRunFlag && this.InvokeRequired)
                        break;
                }

                if (!FastDAQRunFlag && this.InvokeRequired)
                {
                    status = "Stopped";
                    break;
                }

                page++;
                if (page > dataPages || functionResult != 0)
                    break;
            }

            StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = status; });

            foreach (List<byte> varData in currentData.Values)
            {
                // The element count is bytes divided by 4. Example: 4000 bytes at 250 ns is 1000
                // samples, a span of 250000 ns.
                ulong length = (ulong)LastRunSampleInterval * (ulong)varData.Count / sizeof(float);
                if (length > MaxNanoSeconds)
                    MaxNanoSeconds = length;
            }

            // The scrollbar must be changed on the UI thread, so the call is posted there when
            // this method runs elsewhere.
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    UpdateScrollbar();
                });
            else
                UpdateScrollbar();

            if (AutoSaveCSVCheckBox.Checked)
                AutoSaveCSV();

            // Makes the display thread redraw even though the axis bounds have not moved.
            ChartUpdateFlag = true;

            DisplayLock.ReleaseMutex();
        }

        /// <summary>
        /// Loads the debug mode into the checkbox and adds or removes debug variables in the list
        /// box to match it. It then disables debug variables whose ChannelValue differs from each
        /// channel's selected value. It only disables variables; it never enables ones that match.
        /// </summary>
        protected virtual void ReadDebugConfiguration()
        {
            // Setting Checked and Enabled below raises the change handlers, and ReadFlag stops
            // them from writing those values back to the device.
            ReadFlag = true;
            if (device.GetFastDAQDebugMode(ref currentDebugMode) == 0)
            {
                DebugModeCheckBox.Checked = currentDebugMode == 1;  // 1 = True, 0 = False

                foreach (FastDAQDebugVariable debugVariable in debugVariables)
                {
                    if (debugVariable.Debug == DebugModeCheckBox.Checked && !VariableListBox.Items.Contains(debugVariable))
                    {
                        VariableListBox.Items.Add(debugVariable);
                        if (lastEnabled.Keys.Contains(debugVariable))
                            debugVariable.Enabled = lastEnabled[debugVariable];
                    }
                    else if (debugVariable.Debug != DebugModeCheckBox.Checked && VariableListBox.Items.Contains(debugVariable))
                    {
                        lastEnabled[debugVariable] = debugVariable.Enabled;
                        debugVariable.Enabled = false;
                        VariableListBox.Items.Remove(debugVariable);
                    }
                }
            }

            // Uses the checkbox state, so if the mode read failed, the channel checks follow the
            // earlier state.
            if (DebugModeCheckBox.Checked)
            {
                if (device.GetFastDAQDebugChannelVariable(1, ref currentChannel1) == 0)
                {
                    foreach (FastDAQDebugVariable debugVariable in debugVariables)
                    {
                        if (debugVariable.Debug && debugVariable.DebugChannel == 1 && debugVariable.ChannelValue != currentChannel1)
                            debugVariable.Enabled = false;
                    }
                }

                if (device.GetFastDAQDebugChannelVariable(2, ref currentChannel2) == 0)
                {
                    foreach (FastDAQDebugVariable debugVariable in debugVariables)
                    {
                        if (debugVariable.Debug && debugVariable.DebugChannel == 2 && debugVariable.ChannelValue != currentChannel2)
                            debugVariable.Enabled = false;
                    }
                }
            }
            ReadFlag = false;
        }

        protected override void SaveCSVFile(string fileName)
        {
            int Position = 0;
            List<string> csvList = new List<string>();

            int triggerSourceIndex = triggerSourceIndeces[LastRunTrigger];

            csvList.Add(String.Format("Date,{0:MM/dd/yyyy HH:mm:ss}", LastRunTimestamp));
            csvList.Add(String.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[triggerSourceIndex]));
            csvList.Add(String.Format("Sample Interval,{0}", LastRunSampleInterval));
            csvList.Add(String.Format("Trigger Position,{0}", LastRunTriggerPosition));
            if (thresholdTriggers.Contains(LastRunTrigger))
                csvList.Add(String.Format("Trigger Threshold, {0}", LastRunTriggerThreshold));
            if (DebugModeCheckBox.Checked)
            {
                UInt16 register = new UInt16();
                if (device.GetMemoryAddressValue(0x60000200, 512, ref register) == 0)
                    csvList.Add(String.Format("FastDAQ Register,0x{0:X4}", register));
            }
            csvList.Add("");

            StringBuilder format = new StringBuilder("Time (ms),Time (µs),Time (ns)");

            List<byte[]> Data = new List<byte[]>();
            List<Type> DataTypes = new List<Type>();

            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.ContainsKey(variable.Name) && currentData[variable.Name].Count > 0)
                {
                    format.Append("," + variable.Name);
                    Data.Add(currentData[variable.Name].ToArray());
                    DataTypes.Add(variable.DataType);
                }
            }
            csvList.Add(format.ToString());

            while (true)
            {
                long timeNanosec = (long)LastRunSampleInterval * Position;

                long timeMillisec = (long)timeNanosec / 1000000;
                timeNanosec = timeNanosec % 1000000;

                long timeUSec = (long)timeNanosec / 1000;
                timeNanosec = timeNanosec % 1000;

                StringBuilder temptext = new StringBuilder(string.Format("{0}, {1}, {2}", timeMillisec, timeUSec, timeNanosec));

                bool passFlag = true;
                for (int j = 0; j < Data.Count; j++)
                {
                    if (Data[j].Length - 4 > 4 * Position)
                    {
                        passFlag = false;
                        if (DataTypes[j] == typeof(UInt32))
                        {
                            uint variable = BitConverter.ToUInt32(Data[j], 4 * Position);
                            temptext.Append(string.Format(",{0}", variable));
                        }
                        if (DataTypes[j] == typeof(int))
                        {
                            int variable = BitConverter.ToInt32(Data[j], 4 * Position);
                            temptext.Append(string.Format(",{0}", variable));
                        }
                        if (DataTypes[j] == typeof(float))
                        {
                            float variable = BitConverter.ToSingle(Data[j], 4 * Position);
                            temptext.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, ",{0}", variable));
                        }
                    }
                }

                if (passFlag) break;
                else csvList.Add(temptext.ToString());

                Position++;
            }

            File.WriteAllLines(fileName, csvList, Encoding.UTF8);
            Settings.SetValue("Directory", Path.GetDirectoryName(fileName));
        }
        /// <summary>
        /// When the user enables a debug variable in debug mode, its channel is set to that
        /// variable's value. The reread then disables the other variables on that channel, so only
        /// one stays enabled per channel. Those disable events arrive while ReadFlag is set, so
        /// they do not write to the device again. The base handler runs in every case.
        /// </summary>
        protected override void FastDAQVariable_EnabledChanged(object sender, EventArgs e)
        {
            if (sender is FastDAQDebugVariable)
            {
                if (ReadFlag == false)
                {
                    FastDAQDebugVariable fastDAQDebugVariable = (sender as FastDAQDebugVariable);

                    if (fastDAQDebugVariable.Enabled == true && fastDAQDebugVariable.Debug == true && DebugModeCheckBox.Checked)
                    {
                        if (((IFastDAQThresholdTriggersDebug)device).SetFastDAQDebugChannelVariable(fastDAQDebugVariable.DebugChannel, fastDAQDebugVariable.ChannelValue) != 0)
                            AEMessageBox.Show("Failed to set Debug Variable");

                        ReadDebugConfiguration();
                    }
                    
                }
            }
            base.FastDAQVariable_EnabledChanged(sender, e);
        }
        #region Button Callbacks
        /// <summary>
        /// Writes 1 or 0 to the device, then rereads the configuration. On failure, the reread sets
        /// the checkbox back to the device's actual mode without raising another write, because
        /// ReadFlag is set during the reread.
        /// </summary>
        protected virtual void DebugModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag == false)
            {
                int functionResult = 0;
                if(DebugModeCheckBox.Checked)
                    functionResult = ((IFastDAQThresholdTriggersDebug)device).SetFastDAQDebugMode(1);
                else
                    functionResult = ((IFastDAQThresholdTriggersDebug)device).SetFastDAQDebugMode(0);

                if (functionResult != 0)
                    AEMessageBox.Show("Failed to change Debug Mode");

                ReadDebugConfiguration();
            }
        }
        #endregion
    }
}
