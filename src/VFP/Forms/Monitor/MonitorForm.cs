/*
 * Shows a device's monitor variables as scrolling line traces on a two-area chart. The constructor
 * builds one selector control, chart series, raw-value list and settings node for each variable.
 * UpdateForm runs on each timed update. It reads every enabled variable, keeps the raw value,
 * shifts the existing points left and appends a scaled point, and it uses BeginInvoke to queue the
 * chart edits. Raw values are kept so that a change of offset, units per division or samples per
 * division can rebuild a series through AdjustVariableSeries. Dragging and wheeling on the chart
 * change the selected variable's offset and scale, and updateLock guards the shared dictionaries
 * and lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Workspace;

namespace VFP.Forms.Monitor
{
    /// <summary>
    /// Class for a monitor waveform display
    /// </summary>
    public class MonitorForm : DeviceBaseForm, ITimedUpdateForm
    {
        #region Components

        /// <summary>
        /// Reference to the monitored device
        /// </summary>
        private IMonitor device;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Chart, panels, buttons and combo box are created in InitializeComponent, so they are
        /// null until it has run.
        /// </summary>
        protected AEChart MonitorChart;
        protected AEFlowLayoutPanel LeftVariablesFlowLayoutPanel;
        protected AEFlowLayoutPanel RightVariablesFlowLayoutPanel;
        protected AEButton SettingsButton;
        protected AEButton PlayPauseButton;
        /// <summary>
        /// Its items are the integer strings 1 to 100, parsed into currentSamplesPerDivX.
        /// </summary>
        protected AEComboBox SamplesPerDivComboBox;
        protected AELabel SamplesPerDivLabel;

        #endregion
        #region Properties

        /// <summary>
        /// Variable for handling pausing monitor updates
        /// </summary>
        protected bool pauseFlag { get; set; } = false;

        /// <summary>
        /// X axis scaling set by combo box
        /// </summary>
        protected int currentSamplesPerDivX { get; set; } = 1;

        /// <summary>
        /// Variable that is reference to chart series. Used for determining selected series for chart interaction
        /// </summary>
        protected Dictionary<MonitorVariable, Series> seriesDictionary { get; } = new Dictionary<MonitorVariable, Series>();

        /// <summary>
        /// Variable that contains the colletion of data points for each monitor variable. 
        /// </summary>
        protected Dictionary<MonitorVariable, List<float>> data { get; } = new Dictionary<MonitorVariable, List<float>>();

        /// <summary>
        /// List of all the monitor variable controls in order to access the currently selected variable. 
        /// </summary>
        protected List<MonitorVariableControl> variableControls { get; } = new List<MonitorVariableControl>();

        /// <summary>
        /// Reference to the currently selected variable
        /// </summary>
        protected MonitorVariable SelectedVariable { get; set; } = null;

        /// <summary>
        /// Variable that contains the settings for all the variables.
        /// </summary>
        protected WorkspaceDynamicSettings variableSettings { get; } = new WorkspaceDynamicSettings();

        /// <summary>
        /// Reference to the right Y axis chart area
        /// </summary>
        protected ChartArea SelectedChartArea { get; set; }

        /// <summary>
        /// mutex for locking shared resources
        /// </summary>
        protected Mutex updateLock { get; set; } = new Mutex();

        /// <summary>
        /// Flag indicating if a drag is in progress on the chart
        /// </summary>
        protected bool GraphDragFlag { get; set; } = false;

        /// <summary>
        /// Starting mouse location of the drag, converted to the device offset value
        /// </summary>
        protected double DragStartOffset { get; set; }

        /// <summary>
        /// Starting mouse location of the drag, converted to the device Y axis value
        /// </summary>
        protected double DragStartYVal { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public MonitorForm()
        {
            // Without a device this constructor builds only the layout: no variables, series or
            // settings are set up, and device stays null.
            InitializeComponent();
        }



        /// <summary>
        /// constructor
        /// </summary>
        public MonitorForm(IMonitor _device)
        {
            device = _device;

            InitializeComponent();

            // Selecting index 1 ("2") raises SelectedIndexChanged, which sets
            // currentSamplesPerDivX to 2 and stores XAxisUnitsPerDivision. It runs before
            // SetupVariables, so its rebuild loop finds no series yet.
            SamplesPerDivComboBox.SelectedIndex = 1;
            SetupVariables();
            // Nesting the per-variable settings under "Variables" is what
            // ParseWorkspaceDynamicSettings later looks for.
            Settings.SetChild("Variables", variableSettings);

            // The wheel handler is attached here rather than in InitializeComponent.
            MonitorChart.MouseWheel += MonitorChart_MouseWheel;
        }

        #endregion
        #region VariableMethods

        /// <summary>
        /// Copy the variable property list from the device and make them visible in teh form. 
        /// </summary>
        protected virtual void SetupVariables()
        {
            // seriesDictionary, data and the settings children all use the same variable keys.
            // Handlers look entries up by indexer, so each variable must go through this loop.
            foreach (MonitorVariable mv in device.MonitorVariables)
            {
                MonitorVariableControl control = new MonitorVariableControl(mv);

                // add the monitor variable control for the added variable
                LeftVariablesFlowLayoutPanel.AddControl(control); 
                // Selecting a control makes its variable the target of chart drag and wheel
                // actions.
                control.Selected += new EventHandler(MonitorVariableControl_Selected);
                variableControls.Add(control);

                // create a chart series for the new variable
                Series newSeries = new Series(mv.Name);
                newSeries.ChartType = SeriesChartType.Line;

                // apply axis and add the new object
                if (mv.Axis == MonitorAxis.Left)
                {
                    LeftVariablesFlowLayoutPanel.AddControl(control);
                    // These area names must match the names given to the chart areas in
                    // InitializeComponent.
                    newSeries.ChartArea = "LeftChartArea";
                }
                else
                {
                    RightVariablesFlowLayoutPanel.AddControl(control);
                    // RightChartArea is the area whose secondary Y axis is shown with a -5 to 5
                    // range.
                    newSeries.ChartArea = "RightChartArea";

                }

                // add the series to the chart
                MonitorChart.Series.Add(newSeries);
                newSeries.Color = mv.VariableColor;
                // Width 2 is the unselected width; MonitorVariableControl_Selected raises it to 4
                // for the chosen series.
                newSeries.BorderWidth = 2;

                // add reference to the new series to the dictionary
                seriesDictionary[mv] = newSeries;

                // add empty data containers to the variable data collection
                data.Add(mv, new List<float>());

                // register form events for changes in MonitorVariable properties
                mv.OffsetChanged += MonitorVariable_ParametersChanged;
                // Offset and scale changes share one handler because both require a full rescale
                // of the stored data.
                mv.UnitsPerDivisionChanged += MonitorVariable_ParametersChanged;
                mv.EnabledChanged += MonitorVariable_EnabledChanged;
                mv.VariableColorChanged += MonitorVariable_VariableColorChanged;

                // The empty node lets the change handlers write into Children[mv.Name] without a
                // missing-key check. data.Add throws if the same variable object appears twice in
                // the device list.
                variableSettings.SetChild(mv.Name, new WorkspaceDynamicSettings());
            }

            MonitorChart.ApplyPaletteColors();
        }

        #endregion
        #region WorkspaceMethods

        /// <summary>
        /// Parse the settings from the workspace
        /// </summary>
        /// <param name="settings"></param>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Base settings are parsed first; the X axis and per-variable values follow.
            base.ParseWorkspaceDynamicSettings(settings);

            // parse the x axis settings
            if (settings.ValueKeys.Contains("XAxisUnitsPerDivision"))
            {
                // IndexOf matches the stored string against the string items, so a value not in
                // the list leaves the current selection unchanged.
                int index = SamplesPerDivComboBox.Items.IndexOf(settings.Values["XAxisUnitsPerDivision"]);
                if (index >= 0) SamplesPerDivComboBox.SelectedIndex = index;
            }

            // parse the variable settings
            if (settings.ChildrenKeys.Contains("Variables"))
            {
                WorkspaceDynamicSettings childSettings = settings.Children["Variables"];
                // Only variables already set up from the device are restored; stored names with no
                // matching variable are ignored.
                foreach (MonitorVariable mv in seriesDictionary.Keys)
                {
                    if (childSettings.ChildrenKeys.Contains(mv.Name))
                    {
                        var variableSettings = childSettings.Children[mv.Name];

                        // Each value is applied only if present and parseable, so a corrupt entry
                        // leaves that property as it was.
                        if (variableSettings.ValueKeys.Contains("Offset") && double.TryParse(variableSettings.Values["Offset"], out double offset))
                        {
                            // Assigning through the property lets any OffsetChanged handler
                            // registered in SetupVariables rescale and re-save.
                            mv.Offset = offset;
                        }

                        if (variableSettings.ValueKeys.Contains("UnitsPerDivision") && double.TryParse(variableSettings.Values["UnitsPerDivision"], out double unitsPerDiv))
                        {
                            mv.UnitsPerDivision = unitsPerDiv;
                        }

                        if (variableSettings.ValueKeys.Contains("Enabled") && bool.TryParse(variableSettings.Values["Enabled"], out bool enabled))
                        {
                            mv.Enabled = enabled;
                        }

                        // The color is stored as the integer from ToArgb in
                        // MonitorVariable_VariableColorChanged, so FromArgb restores it.
                        if (variableSettings.ValueKeys.Contains("Color") && int.TryParse(variableSettings.Values["Color"], out int color))
                        {
                            mv.VariableColor = System.Drawing.Color.FromArgb(color);
                        }
                    }
                }
            }
        }

        #endregion
        #region ChartMethods

        /// <summary>
        /// Update the chart with the latest 
        /// </summary>
        public override void UpdateForm()
        {
            base.UpdateForm();

            // While paused no samples are read, so the data lists keep what they had and there is
            // no gap backfill on resume.
            if (pauseFlag) return;

            // Held across the loop so handlers that clear or rebuild data lists cannot interleave
            // with additions.
            updateLock.WaitOne();
            // loop through each series adding the new point and deleting the out of range, and set the Y axis range
            foreach (MonitorVariable mv in seriesDictionary.Keys)
            {
                // Disabled variables get neither a shift nor a new point.
                if (mv.Enabled)
                {
                    // advance each value in the array by one. Deleting out of bounds points. 
                    Series series = seriesDictionary[mv];
                    // The series is captured from a loop-local variable, so each queued delegate
                    // shifts its own series on the UI thread.
                    this.BeginInvoke((MethodInvoker)delegate { AdjustPointsLeft(series); });

                    // add a new x/y value to the chart
                    float newVal = 0; // new value
                    // Only a zero result from GetValue adds a sample; otherwise the shift still
                    // happens but nothing is appended.
                    if (mv.GetValue(ref newVal) == 0)
                    {
                        // add point to data array
                        List<float> varData = data[mv];
                        varData.Add(newVal);
                        // if the data object is dangerously close to memory overflow, chew a bite out of it
                        if (varData.Count > 10000)
                        {
                            // Caps memory: when the list reaches 10001 entries the oldest 1000 are
                            // dropped, leaving 9001.
                            varData.RemoveRange(0, 1000);
                        }

                        // Scales to divisions: value 3.5, offset 1, 0.5 units per division gives
                        // (3.5 - 1) / 0.5 = 5.
                        double newYVal = (newVal - mv.Offset) / mv.UnitsPerDivision;
                        // New points enter at X = 10, the right edge of the 0 to 10 X axis. They
                        // are queued after the shift, so the fresh point is not moved on this
                        // update.
                        this.BeginInvoke((MethodInvoker)delegate { series.Points.AddXY(10, newYVal); });
                    }
                }
            }
            // The queued BeginInvoke work can run after the mutex is released.
            updateLock.ReleaseMutex();
        }

        /// <summary>
        /// Move all points in a series to the left by one update
        /// </summary>
        /// <param name="series">the chart series to modify</param>
        protected virtual void AdjustPointsLeft(Series series)
        {
            int i = 0;
            // The index advances only when a point is kept, because Remove shifts later points
            // down into the current slot.
            while (i < series.Points.Count)
            {
                DataPoint point = series.Points[i];
                // With 5 samples per division each update moves a point 0.2 left, so a point added
                // at 10 falls below 0 and is removed after about 50 updates.
                point.XValue -= 1.0 / currentSamplesPerDivX;

                // delete points outside the out of range
                if (point.XValue < 0) series.Points.Remove(point);
                else i++;
            }
        }

        /// <summary>
        /// Recalculate the Y values for a Chart series. 
        /// </summary>
        /// <param name="variable">the monitor variable series to re-render</param>
        protected virtual void AdjustVariableSeries(MonitorVariable variable)
        {
            // redo the scaling on the series
            Series series = seriesDictionary[variable];
            // Rebuilds from raw values, so rescaling never compounds rounding from earlier scaled
            // points.
            series.Points.Clear();
            List<float> varData = data[variable];
            for (int i = 0; i < varData.Count; i++)
            {
                // The newest sample sits at X = 10 and older ones step back by 1/samplesPerDiv.
                // With 4 samples at 2 per division, the X values are 8.5, 9, 9.5 and 10.
                double xVal = 10.0 - (varData.Count - 1 - i) / (double)currentSamplesPerDivX;
                // Samples older than ten divisions would plot left of the axis and are skipped,
                // though they stay in the data list.
                if (xVal < 0) continue;
                // Same scaling as UpdateForm, so rebuilt and live points line up.
                double yVal = (varData[i] - variable.Offset) / variable.UnitsPerDivision;
                series.Points.AddXY(xVal, yVal);
            }
        }

        #endregion
        #region EventHandlers

        /// <summary>
        /// Event handler for any change in a variable that would require a rescale
        /// </summary>
        protected virtual void MonitorVariable_ParametersChanged(object sender, EventArgs e)
        {
            // Drag and wheel changes arrive here, so the rebuild is serialized with UpdateForm
            // through the shared mutex.
            updateLock.WaitOne();

            MonitorVariable mv = (MonitorVariable)sender;

            AdjustVariableSeries(mv);

            // save the settings
            var variableSettings = this.variableSettings.Children[mv.Name];
            // Saving on every change keeps the workspace values in step with the ones shown.
            variableSettings.SetValue("Offset", mv.Offset.ToString());
            variableSettings.SetValue("UnitsPerDivision", mv.UnitsPerDivision.ToString());

            updateLock.ReleaseMutex();
        }

        /// <summary>
        /// Event handler for enabling or disabling a variable
        /// </summary>
        protected virtual void MonitorVariable_EnabledChanged(object sender, EventArgs e)
        {
            updateLock.WaitOne();
            MonitorVariable mv = (MonitorVariable)sender;

            // Both the shown points and the raw history are dropped, so a re-enabled trace starts
            // empty instead of joining over a gap.
            seriesDictionary[mv].Points.Clear();
            data[mv].Clear();

            variableSettings.Children[mv.Name].SetValue("Enabled", mv.Enabled.ToString());
            updateLock.ReleaseMutex();
        }

        /// <summary>
        /// Event handler that gets called when a variables color is changed to match the palette mode
        /// </summary>
        protected virtual void MonitorVariable_VariableColorChanged(object sender, EventArgs e)
        {
            // Unlike the other variable handlers, this one touches no shared data list and takes
            // no lock.
            MonitorVariable variable = (MonitorVariable)sender;
            seriesDictionary[variable].Color = variable.VariableColor;

            variableSettings.Children[variable.Name].SetValue("Color", variable.VariableColor.ToArgb().ToString());
        }

        /// <summary>
        /// Called when the X axis sampling is changed
        /// </summary>
        protected virtual void SamplesPerDivComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and SelectedItem would be null.
            if (SamplesPerDivComboBox.SelectedIndex < 0) return;

            currentSamplesPerDivX = int.Parse(SamplesPerDivComboBox.SelectedItem.ToString());

            // adjust the series
            updateLock.WaitOne();
            // Every series is rebuilt because the X spacing of all stored samples depends on the
            // new value.
            foreach (MonitorVariable variable in seriesDictionary.Keys)
            {
                AdjustVariableSeries(variable);
            }
            updateLock.ReleaseMutex();

            // Stored outside the lock; this is the key ParseWorkspaceDynamicSettings reads back.
            Settings.SetValue("XAxisUnitsPerDivision", currentSamplesPerDivX.ToString());
        }

        /// <summary>
        /// Called when the settings button is clicked to open the popup variables dialog
        /// </summary>
        protected virtual void SettingsButton_Click(object sender, EventArgs e)
        {
            MonitorVariableSelectionForm varSelect = new MonitorVariableSelectionForm(device.MonitorVariables);
            // Runs modally and receives the device's variable list directly, so edits made there
            // apply to the same variable objects this form subscribes to.
            varSelect.ShowDialog();
        }

        /// <summary>
        /// Called when the pause/play button is clicked
        /// </summary>
        protected virtual void PlayPauseButton_Click(object sender, EventArgs e)
        {
            // Toggles pauseFlag and shows the icon for the action the next click will perform.
            if (pauseFlag)
            {
                pauseFlag = false;
                PlayPauseButton.BackgroundImage = Properties.Resources.Pause;
            }
            else
            {
                pauseFlag = true;
                PlayPauseButton.BackgroundImage = Properties.Resources.Play;
            }
        }

        /// <summary>
        /// Core function called when the form is closed
        /// </summary>
        protected virtual void MonitorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
           // Removes the four variable handlers added in SetupVariables, so later variable changes
           // no longer reach this closed form.
           foreach(MonitorVariable mv in seriesDictionary.Keys)
            {
                mv.OffsetChanged -= MonitorVariable_ParametersChanged;
                mv.UnitsPerDivisionChanged -= MonitorVariable_ParametersChanged;
                mv.EnabledChanged -= MonitorVariable_EnabledChanged;
                mv.VariableColorChanged -= MonitorVariable_VariableColorChanged;
            }
        }

        /// <summary>
        /// Called when a user clicks a MonitorVariableControl 
        /// </summary>
        protected virtual void MonitorVariableControl_Selected(object sender, EventArgs e)
        {
            // Exactly one series, the sender's, is drawn at width 4; all others are reset to 2 and
            // marked unselected.
            foreach(MonitorVariableControl control in variableControls)
            {
                if(control == sender)
                {
                    SelectedVariable = control.Variable;
                    seriesDictionary[SelectedVariable].BorderWidth = 4;
                }
                else
                {
                    seriesDictionary[control.Variable].BorderWidth = 2;
                    control.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Code to track drag and move the offset
        /// </summary>
        protected virtual void MonitorChart_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag and wheel both act on the selected variable, so nothing happens until one is
            // chosen.
            if(SelectedVariable == null)
            {
                return;
            }

            // Focus is taken so that later wheel events are delivered to the chart.
            MonitorChart.Focus();

            var hitTest = MonitorChart.HitTest(e.X, e.Y);
            // Only a left click on the plot area, grid, a series or a point starts a drag; clicks
            // on other chart elements are ignored.
            if (e.Button == MouseButtons.Left &&
               hitTest != null && hitTest.Object != null &&
               (hitTest.Object is ChartArea ||
               hitTest.Object is Grid ||
               hitTest.Object is Series ||
               hitTest.Object is DataPoint))
            {
                GraphDragFlag = true;
                DragStartOffset = SelectedVariable.Offset;
                // ChartAreas[0] is RightChartArea, the first area added, so drag distances are
                // always measured on its Y axis scale whichever area the selected variable uses.
                DragStartYVal = MonitorChart.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
            }
        }

        /// <summary>
        /// Code used to move the device offset while the chart is being dragged
        /// </summary>
        protected virtual void MonitorChart_MouseMove(object sender, MouseEventArgs e)
        {
           if(!GraphDragFlag)
            {
                return;
            }

            double curMouseY;
            try
            {
                // Converts the pointer's pixel row into axis units on the same axis as
                // DragStartYVal.
                curMouseY = MonitorChart.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
            }
            catch
            {
                // sometimes when the mouse is really close to the axis it will incorrectly average and be off the 
                // scale. Just catch any times that happens and ignore the move
                return;
            }
            
            // The change in divisions is turned into variable units. Dragging up 2 divisions at
            // 0.5 units per division gives 1.
            double axisOffset = (curMouseY - DragStartYVal) * SelectedVariable.UnitsPerDivision;

            // Lowering the offset by that amount raises the trace by the same 2 divisions, so it
            // follows the pointer; the setter's change event then rescales the series.
            SelectedVariable.Offset = DragStartOffset - axisOffset;
        }

        /// <summary>
        /// Handles ending the drag
        /// </summary>
        protected virtual void MonitorChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on any button release, ending the offset changes made in MouseMove.
            GraphDragFlag = false;
        }

        /// <summary>
        /// Handles scaling the selected axis
        /// </summary>
        protected virtual void MonitorChart_MouseWheel(object sender, MouseEventArgs e)
        {
            if (SelectedVariable == null)
            {
                return;
            }

            // Each wheel notch changes the scale by 10 percent, but by no less than MinimumScale.
            // At 2 units per division with minimum 0.05 the step is 0.2.
            double minStep = Math.Max(SelectedVariable.MinimumScale, SelectedVariable.UnitsPerDivision * 0.1);
            if (e.Delta < 0)
            {
                // Wheeling down adds units per division, which compresses the trace.
                SelectedVariable.UnitsPerDivision += minStep;
            }
            else if (e.Delta > 0)
            {
                // Wheeling up removes units per division, which stretches the trace. No lower
                // bound is applied here.
                SelectedVariable.UnitsPerDivision -= minStep;
            }
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.MonitorChart = new VFP.Forms.BaseControls.AEChart();
            this.LeftVariablesFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.RightVariablesFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.SettingsButton = new VFP.Forms.BaseControls.AEButton();
            this.PlayPauseButton = new VFP.Forms.BaseControls.AEButton();
            this.SamplesPerDivComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SamplesPerDivLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorChart)).BeginInit();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 516);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(1137, 24);
            // 
            // MonitorChart
            // 
            this.MonitorChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MonitorChart.BorderlineColor = System.Drawing.Color.Transparent;
            this.MonitorChart.BorderSkin.BackColor = System.Drawing.Color.Transparent;
            this.MonitorChart.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.Maximum = 10D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX2.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Interval = 1D;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Maximum = 5D;
            chartArea1.AxisY.Minimum = -5D;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.Interval = 1D;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.Maximum = 5D;
            chartArea1.AxisY2.Minimum = -5D;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "RightChartArea";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 3F;
            chartArea2.AlignmentOrientation = ((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations)((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Vertical | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Horizontal)));
            chartArea2.AlignWithChartArea = "RightChartArea";
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisX.Maximum = 10D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisY.Interval = 1D;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisY.Maximum = 10D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea2.Name = "LeftChartArea";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 94F;
            chartArea2.Position.Width = 94F;
            chartArea2.Position.X = 3F;
            chartArea2.Position.Y = 3F;
            this.MonitorChart.ChartAreas.Add(chartArea1);
            this.MonitorChart.ChartAreas.Add(chartArea2);
            this.MonitorChart.Location = new System.Drawing.Point(175, 26);
            this.MonitorChart.Name = "MonitorChart";
            this.MonitorChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SeaGreen;
            this.MonitorChart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            series1.ChartArea = "LeftChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Name = "Series1";
            series2.ChartArea = "RightChartArea";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Name = "Series2";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.MonitorChart.Series.Add(series1);
            this.MonitorChart.Series.Add(series2);
            this.MonitorChart.Size = new System.Drawing.Size(756, 438);
            this.MonitorChart.TabIndex = 2;
            this.MonitorChart.Text = "MonitorChart";
            this.MonitorChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorChart_MouseDown);
            this.MonitorChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorChart_MouseMove);
            this.MonitorChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorChart_MouseUp);
            // 
            // LeftVariablesFlowLayoutPanel
            // 
            this.LeftVariablesFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.LeftVariablesFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftVariablesFlowLayoutPanel.AutoScroll = true;
            this.LeftVariablesFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftVariablesFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.LeftVariablesFlowLayoutPanel.Location = new System.Drawing.Point(6, 26);
            this.LeftVariablesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.LeftVariablesFlowLayoutPanel.Name = "LeftVariablesFlowLayoutPanel";
            this.LeftVariablesFlowLayoutPanel.Size = new System.Drawing.Size(203, 484);
            this.LeftVariablesFlowLayoutPanel.TabIndex = 3;
            this.LeftVariablesFlowLayoutPanel.WrapContents = false;
            // 
            // RightVariablesFlowLayoutPanel
            // 
            this.RightVariablesFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.RightVariablesFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RightVariablesFlowLayoutPanel.AutoScroll = true;
            this.RightVariablesFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightVariablesFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.RightVariablesFlowLayoutPanel.Location = new System.Drawing.Point(926, 26);
            this.RightVariablesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.RightVariablesFlowLayoutPanel.Name = "RightVariablesFlowLayoutPanel";
            this.RightVariablesFlowLayoutPanel.Size = new System.Drawing.Size(211, 484);
            this.RightVariablesFlowLayoutPanel.TabIndex = 4;
            this.RightVariablesFlowLayoutPanel.WrapContents = false;
            // 
            // SettingsButton
            // 
            this.SettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SettingsButton.BackgroundImage = global::VFP.Properties.Resources.Settings2;
            this.SettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SettingsButton.Location = new System.Drawing.Point(239, 459);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new System.Drawing.Size(40, 40);
            this.SettingsButton.TabIndex = 5;
            this.SettingsButton.UseVisualStyleBackColor = false;
            this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
            // 
            // PlayPauseButton
            // 
            this.PlayPauseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PlayPauseButton.BackgroundImage = global::VFP.Properties.Resources.Pause;
            this.PlayPauseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PlayPauseButton.Location = new System.Drawing.Point(285, 459);
            this.PlayPauseButton.Name = "PlayPauseButton";
            this.PlayPauseButton.Size = new System.Drawing.Size(40, 40);
            this.PlayPauseButton.TabIndex = 6;
            this.PlayPauseButton.UseVisualStyleBackColor = false;
            this.PlayPauseButton.Click += new System.EventHandler(this.PlayPauseButton_Click);
            // 
            // SamplesPerDivComboBox
            // 
            this.SamplesPerDivComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SamplesPerDivComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SamplesPerDivComboBox.FormattingEnabled = true;
            this.SamplesPerDivComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100"});
            this.SamplesPerDivComboBox.Location = new System.Drawing.Point(794, 470);
            this.SamplesPerDivComboBox.Name = "SamplesPerDivComboBox";
            this.SamplesPerDivComboBox.Size = new System.Drawing.Size(121, 21);
            this.SamplesPerDivComboBox.TabIndex = 0;
            this.SamplesPerDivComboBox.SelectedIndexChanged += new System.EventHandler(this.SamplesPerDivComboBox_SelectedIndexChanged);
            // 
            // SamplesPerDivLabel
            // 
            this.SamplesPerDivLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SamplesPerDivLabel.AutoSize = true;
            this.SamplesPerDivLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SamplesPerDivLabel.Location = new System.Drawing.Point(714, 473);
            this.SamplesPerDivLabel.Name = "SamplesPerDivLabel";
            this.SamplesPerDivLabel.Size = new System.Drawing.Size(74, 13);
            this.SamplesPerDivLabel.TabIndex = 7;
            this.SamplesPerDivLabel.Text = "Samples / Div";
            // 
            // MonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1143, 543);
            this.CloseBox = true;
            this.Controls.Add(this.RightVariablesFlowLayoutPanel);
            this.Controls.Add(this.SamplesPerDivLabel);
            this.Controls.Add(this.SamplesPerDivComboBox);
            this.Controls.Add(this.PlayPauseButton);
            this.Controls.Add(this.SettingsButton);
            this.Controls.Add(this.LeftVariablesFlowLayoutPanel);
            this.Controls.Add(this.MonitorChart);
            this.DisabledIconImage = global::VFP.Properties.Resources.Monitor_Disabled;
            this.FormName = "Monitor";
            this.IconImage = global::VFP.Properties.Resources.Monitor;
            this.MinimumSize = new System.Drawing.Size(1100, 500);
            this.Name = "MonitorForm";
            this.Resizable = true;
            this.Text = "MonitorForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MonitorForm_FormClosed);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.MonitorChart, 0);
            this.Controls.SetChildIndex(this.LeftVariablesFlowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.SettingsButton, 0);
            this.Controls.SetChildIndex(this.PlayPauseButton, 0);
            this.Controls.SetChildIndex(this.SamplesPerDivComboBox, 0);
            this.Controls.SetChildIndex(this.SamplesPerDivLabel, 0);
            this.Controls.SetChildIndex(this.RightVariablesFlowLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MonitorChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
