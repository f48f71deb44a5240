/*
 * Adds an "active state indicator" option to the debug capture form and decodes captured data with
 * it. The checkbox state is read from and written to the device, and it is copied into
 * LastRunActiveStateIndicatorEnabled each time a capture starts. When that copy is set, float
 * samples of debug variables carry a flag in the lowest bit of their first byte. The chart display
 * thread clears that bit before plotting, and the CSV export writes the flag as an extra
 * True/False column. ReadFlag stops checkbox events from writing back to the device while values
 * are being loaded from it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.IO;
using VFP.Forms.BaseControls;

namespace VFP.Forms.FastDAQ
{
    public partial class FastDAQDebugActiveStateForm : FastDAQDebugForm
    {
        //Interfaces
        IFastDAQDebugActiveState device;

        //properties
        protected bool LastRunActiveStateIndicatorEnabled { get; set; }
        /// <summary>
        /// Filled by reference from the device in Read, then copied into the checkbox.
        /// </summary>
        protected bool currentActiveStateIndicatorEnabled;

        public FastDAQDebugActiveStateForm(IFastDAQDebugActiveState _device) : base(_device)
        {
            // Must run before device is assigned, because the base constructor and the designer
            // code have already set up the shared controls that this form adds to.
            InitializeComponent();
            device = _device;
        }

        protected override void Read()
        {
            base.Read();
            // Raising ReadFlag makes ActiveStateIndicatorCheckBox_CheckedChanged return early, so
            // setting Checked below does not send the same value back to the device.
            ReadFlag = true;
            // A non-zero result leaves the checkbox as it was; only a zero result copies the
            // device value into it.
            if (device.GetFastDAQActiveStateIndicator(ref currentActiveStateIndicatorEnabled) == 0)
                ActiveStateIndicatorCheckBox.Checked = currentActiveStateIndicatorEnabled;

            ReadFlag = false;
        }

        protected override void ReadFastDAQData()
        {
            // Takes a snapshot before collecting, so the plot and the CSV decode this capture with
            // the setting it was taken under, even if the box is toggled afterwards.
            LastRunActiveStateIndicatorEnabled = ActiveStateIndicatorCheckBox.Checked;
            base.ReadFastDAQData();
        }

        #region Button Callbacks

        protected virtual void ActiveStateIndicatorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The event was raised by Read loading the device value, not by the user.
            if (ReadFlag)
                return;

            // If the device rejects the new state, Read reloads the real value into the checkbox.
            // ReadFlag is raised during that reload, so it does not call back into this handler.
            if (device.SetFastDAQActiveStateIndicator(ActiveStateIndicatorCheckBox.Checked) != 0)
                Read();
        }
        #endregion

        /// <summary>
        /// Runs on its own thread until ChartDisplayRunFlag is cleared, and polls every 50 ms. It
        /// redraws when either x-axis bound has moved by at least one axis Interval or
        /// ChartUpdateFlag is set. For each series it plots the minimum and maximum of each small
        /// slice of samples, which keeps the number of points low.
        /// </summary>
        protected override void ChartDisplayThreadRun()
        {
            // Allows handling in Visual Studio debugging. Has no impace on actual performance.
            Thread.CurrentThread.Name = "FastDAQDisplayThread";
            Console.WriteLine("FastDAQ Chart Display Thread running");

            Axis XAxis = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX;

            // The loop never exits between passes while the flag is set; each pass either sleeps
            // or redraws once.
            while (ChartDisplayRunFlag)
            {
                double minChange = Math.Abs(LastDisplayedMinimum - XAxis.Minimum);
                if (Math.Abs(LastDisplayedMaximum - XAxis.Maximum) < XAxis.Interval && minChange < XAxis.Interval && !ChartUpdateFlag)
                {
                    Thread.Sleep(50);
                    continue;
                }
                // Without a sample interval the axis values cannot be turned into sample indices,
                // and the division below would have no meaning, so the update request is dropped.
                if (LastRunSampleInterval == 0)
                {
                    ChartUpdateFlag = false;
                    Thread.Sleep(50);
                    continue;
                }

                // Held for the whole redraw so that collection code taking the same mutex cannot
                // change currentData while it is being read here.
                DisplayLock.WaitOne();

                // We've now applied the change so don't need to redo
                ChartUpdateFlag = false;

                // Recording the drawn bounds here is what stops the check above from redrawing the
                // same view again.
                LastDisplayedMinimum = XAxis.Minimum;
                LastDisplayedMaximum = XAxis.Maximum;

                // Lets add a small buffer around just for a better experience whilst scrolling around
                int minimumDataPosition = (int)((double)XAxis.Minimum / LastRunSampleInterval) - 100;
                // Axis values are times, so dividing by the sample interval gives sample indices,
                // and 100 samples are added on each side.
                int maximumDataPosition = (int)((double)XAxis.Maximum / LastRunSampleInterval) + 100;

                // limit buffer to 1/1000 of displayed data
                double buffer = (double)(maximumDataPosition - minimumDataPosition) / 1000;
                // Example: Minimum 0, Maximum 100000 and interval 100 give indices -100 and 1100.
                // The buffer is 1200/1000 = 1.2, so the range becomes 0 to 1101 after clamping at
                // zero.
                minimumDataPosition = Math.Max(minimumDataPosition - (int)buffer, 0);
                maximumDataPosition += (int)buffer;

                // Lets plot the data for each variable
                foreach (Series series in FastDAQChart.Series)
                {
                    // Each chart series is matched to its variable by name, so every series name
                    // must be a key in variables.
                    FastDAQVariable variable = variables[series.Name];
                    Type dataType = variable.DataType;
                    // Gives the size in bytes of one sample, which is used to step through the raw
                    // byte array.
                    int dataElementSize = Marshal.SizeOf(variable.DataType);

                    byte[] Data = new byte[] { };
                    if (currentData.Keys.Contains(series.Name) && currentData[series.Name] != null)
                        Data = currentData[series.Name].ToArray();
                    else
                    {
                        // With no data the series gets the widest possible range, and its existing
                        // points are left untouched.
                        dataMinMaxValues[series.Name] = new Tuple<double, double>(double.MinValue, double.MaxValue);
                        continue;
                    }

                    List<DataPoint> datapoints = new List<DataPoint>();

                    // Marks the end of the current slice in sample indices. It moves on by buffer
                    // (1.2 in the example above), so most slices cover one or two samples.
                    double nextPosition = minimumDataPosition;

                    double min = double.MaxValue; double max = double.MinValue;
                    double temp_max = double.MinValue; double temp_min = double.MaxValue;
                    double position_min = 0; double position_max = 0;

                    double Variable = 0;

                    for (int i = minimumDataPosition; i <= maximumDataPosition; i++)
                    {
                        // Closes the current slice and emits its points before sample i starts the
                        // next one.
                        if (i > nextPosition)
                        {
                            // Only push max AND min value (so we get full vertical lines), if both have changed
                            if ((temp_max == double.MinValue || temp_max == double.MaxValue))
                                continue;

                            // We don't draw horizontal lines if only one point in period

                            datapoints.Add(new DataPoint(position_min, temp_min)); // Minimum comes first
                            // A slice whose minimum and maximum came from the same sample gives a
                            // single point.
                            if (position_max != position_min)
                                datapoints.Add(new DataPoint(position_max, temp_max));

                            temp_max = double.MinValue;
                            temp_min = double.MaxValue;

                            nextPosition += buffer;
                        }

                        int Position = i * dataElementSize;
                        // Ends this series' loop at the end of its data.
                        if (Position >= Data.Length - dataElementSize) break;

                        if (dataType == typeof(UInt32))
                        {
                            Variable = BitConverter.ToUInt32(Data, Position);
                        }
                        else if (dataType == typeof(Int32))
                        {
                            Variable = BitConverter.ToInt32(Data, Position);
                        }
                        else if (dataType == typeof(float))
                        {
                            // Only debug variables captured with the indicator enabled have the
                            // flag bit, and it is cleared so the bit does not alter the plotted
                            // value.
                            if (variable is FastDAQDebugVariable && LastRunActiveStateIndicatorEnabled)
                            {
                                byte[] tempData = new byte[4];
                                Array.Copy(Data, Position, tempData, 0, 4);

                                tempData[0] = (byte)(tempData[0] & ~1);

                                Variable = BitConverter.ToSingle(tempData, 0);
                            }
                            else
                            {
                                Variable = BitConverter.ToSingle(Data, Position);
                            }
                        }
                        else
                        {
                            // Other element types are not decoded, so the sample is skipped.
                            continue;
                        }

                        // min and max cover the whole visible range for dataMinMaxValues. temp_min
                        // and temp_max cover only the current slice, together with the times at
                        // which they occurred.
                        if (Variable < min)
                            min = (double)Variable;
                        if (Variable > max)
                            max = (double)Variable;

                        if (Variable < temp_min)
                        {
                            temp_min = (double)Variable;
                            position_min = i * LastRunSampleInterval;
                        }
                        if (Variable > temp_max)
                        {
                            temp_max = (double)Variable;
                            position_max = i * LastRunSampleInterval;
                        }
                    }

                    // max is at least min only if at least one sample was decoded; otherwise the
                    // widest-range marker is stored, as in the no-data case.
                    if (max >= min)
                        dataMinMaxValues[series.Name] = new Tuple<double, double>(min, max);
                    else
                        dataMinMaxValues[series.Name] = new Tuple<double, double>(double.MinValue, double.MaxValue);

                    // Chart points must be set on the UI thread, so the update is posted there and
                    // this thread does not wait for it.
                    FastDAQChart.BeginInvoke((MethodInvoker)delegate ()
                    {
                        this.SetSeriesPoints(series, datapoints);
                    });
                }

                DisplayLock.ReleaseMutex();
            }

            Console.WriteLine("FastDAQ Chart Display Thread complete");
        }

        /// <summary>
        /// Writes header rows (date, trigger, interval, position and, if the read succeeds, a
        /// register value), then a column-name row. It then writes one row per sample index until
        /// every column has run out. Each column is read as 4-byte elements.
        /// </summary>
        protected override void SaveCSVFile(string fileName)
        {
            int Position = 0;
            List<string> csvList = new List<string>();

            // Turns the stored trigger into the combo box index so the header shows the trigger's
            // display text.
            int triggerSourceIndex = triggerSourceIndeces[LastRunTrigger];

            csvList.Add(String.Format("Date,{0:MM/dd/yyyy HH:mm:ss}", LastRunTimestamp));
            csvList.Add(String.Format("Trigger Source,{0}", TriggerSourceComboBox.Items[triggerSourceIndex]));
            csvList.Add(String.Format("Sample Interval,{0}", LastRunSampleInterval));
            csvList.Add(String.Format("Trigger Position,{0}", LastRunTriggerPosition));
            UInt16 register = new UInt16();
            // The register row is written only when the device read returns zero.
            if (device.GetMemoryAddressValue(0x60000200, 512, ref register) == 0)
                csvList.Add(String.Format("FastDAQ Register,0x{0:X4}", register));
            csvList.Add("");

            StringBuilder format = new StringBuilder("Time (ms),Time (µs),Time (ns)");

            List<byte[]> Data = new List<byte[]>();
            List<Type> DataTypes = new List<Type>();
            List<FastDAQVariable> DataFastDAQVariables = new List<FastDAQVariable>();

            foreach (FastDAQVariable variable in variables.Values)
            {
                // Variables that were not captured in the last run get no column.
                if (!currentData.ContainsKey(variable.Name) || currentData[variable.Name].Count <= 0)
                    continue;

                format.Append("," + variable.Name);

                // When the indicator was on, debug variables get an extra flag column after their
                // value, and the label depends on DebugChannel.
                if (LastRunActiveStateIndicatorEnabled && variable is FastDAQDebugVariable)
                    if ((variable as FastDAQDebugVariable).DebugChannel == 0)
                        format.Append(", State 1 Active");
                    else if ((variable as FastDAQDebugVariable).DebugChannel == 1)
                        format.Append(", State 0 Active");

                Data.Add(currentData[variable.Name].ToArray());
                DataTypes.Add(variable.DataType);
                DataFastDAQVariables.Add(variable);
            }

            csvList.Add(format.ToString());

            while (true)
            {
                // Example: interval 250 and Position 5003 give 1250750 ns, which splits into 1 ms,
                // 250 µs and 750 ns in the three time columns.
                long timeNanosec = (long)LastRunSampleInterval * Position;

                long timeMillisec = (long)timeNanosec / 1000000;
                timeNanosec = timeNanosec % 1000000;

                long timeUSec = (long)timeNanosec / 1000;
                timeNanosec = timeNanosec % 1000;

                StringBuilder temptext = new StringBuilder(String.Format("{0}, {1}, {2}", timeMillisec, timeUSec, timeNanosec));

                bool passFlag = true;
                for (int j = 0; j < Data.Count; j++)
                {
                    // Each column ends on its own. passFlag stays true only when no column had a
                    // value at this index, and that ends the loop.
                    if (Data[j].Length - 4 > 4 * Position)
                    {
                        passFlag = false;
                        if (DataTypes[j] == typeof(UInt32))
                        {
                            uint variable = BitConverter.ToUInt32(Data[j], 4 * Position);
                            temptext.Append(String.Format(",{0}", variable));
                        }
                        if (DataTypes[j] == typeof(int))
                        {
                            int variable = BitConverter.ToInt32(Data[j], 4 * Position);
                            temptext.Append(String.Format(",{0}", variable));
                        }
                        if (DataTypes[j] == typeof(float))
                        {
                            if (LastRunActiveStateIndicatorEnabled && DataFastDAQVariables[j] is FastDAQDebugVariable) {
                                byte[] tempData = new byte[4];
                                Array.Copy(Data[j], 4 * Position, tempData, 0, 4);

                                // Reads the flag bit before clearing it, so the value column shows
                                // the float without the bit.
                                bool flag = ((tempData[0] & 1) == 1);
                                tempData[0] = (byte)(tempData[0] & ~1);

                                float variable = BitConverter.ToSingle(tempData, 0);
                                // Invariant culture keeps a '.' decimal point, so values never
                                // contain the comma used as the CSV separator.
                                temptext.Append(String.Format(System.Globalization.CultureInfo.InvariantCulture, ",{0},{1}", variable, flag));
                            }
                            else {
                                float variable = BitConverter.ToSingle(Data[j], 4 * Position);
                                temptext.Append(String.Format(System.Globalization.CultureInfo.InvariantCulture, ",{0}", variable));
                            }
                        }
                    }
                }

                if (passFlag) break;
                else csvList.Add(temptext.ToString());

                Position++;
            }

            File.WriteAllLines(fileName, csvList, System.Text.Encoding.UTF8);
            // Stores the folder so the next file dialog can start there.
            Settings.SetValue("Directory", Path.GetDirectoryName(fileName));
        }
    }
}
