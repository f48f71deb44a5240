/*
 * Drives a fast data-acquisition device through IFastDAQ and plots what it captures. The form
 * sends trigger source, trigger position, sample interval and memory type to the device as the
 * controls change. Read pulls those values back with ReadFlag set, so the change handlers stay
 * quiet. Run starts FastDAQThreadRun, which arms the device, polls its status and calls
 * ReadFastDAQData to copy each variable's pages into currentData; a second thread,
 * ChartDisplayThreadRun, reduces the bytes in the visible X range to min/max points and posts them
 * to the chart. The capture thread, the display thread and LoadCSVFile share currentData under the
 * DisplayLock mutex, and ChartUpdateFlag asks for a redraw.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Lib;
using VFP.Forms.BaseControls;
using VFP.Tools;
using VFP.Workspace;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace VFP.Forms.FastDAQ
{
    /// <summary>
    /// Chart form for one IFastDAQ device. Nearly every step is a protected virtual method, so a
    /// derived form can replace any part of the capture, display or axis handling.
    /// </summary>
    public class FastDAQForm : DeviceBaseForm
    {
        /// <summary>
        /// Every hardware call goes through this object. The code treats a return of 0 as success
        /// and any other value as failure.
        /// </summary>
        private IFastDAQ device;
        /// <summary>
        /// Cached copies of the values last read from the device or accepted by it. The change
        /// handlers put a control back to these values when the device rejects a new one.
        /// </summary>
        protected ushort currentTrigger;
        protected uint currentSampleRate;
        protected ushort currentTriggerPosition;
        protected ushort currentMemoryType;
        /// <summary>
        /// Holds the TriggerModeComboBox index, which is never sent to the device. Index 0 ("Single
        /// Sequence") makes the capture thread stop after one capture; any other index re-arms
        /// after each capture.
        /// </summary>
        protected int currentTriggerMode;
        private IContainer components;
        protected static int ChartSampleNum = 1000;
        protected AELabel SampleIntervalLabel;
        protected AELabel MemoryLabel;
        protected AEGroupBox FastDAQParametersGroupBox;
        protected AENumericUpDown TriggerPositionNumUpDown;
        protected AENumericUpDown SampleIntervalNumUpDown;
        protected AEComboBox TriggerSourceComboBox;
        protected AELabel StatusLabel;
        protected AEButton ForceTriggerButton;
        protected AEComboBox TriggerMemoryModeComboBox;
        protected AEComboBox TriggerModeComboBox;
        protected AEChart FastDAQChart;
        protected AEButton SaveCSVButton;
        protected AEButton RunStopButton;
        protected AEScrollBar HorizontalChartScrollbar;
        protected AEProgressBar FastDAQProgressBar;
        protected AEButton ReadButton;
        protected AEButton ReadLastCollectedDataButton;
        protected ToolTip InfoToolTip;
        protected AEButton LoadCSVButton;
        protected SaveFileDialog SaveCSVFileDialog;
        protected OpenFileDialog OpenCSVFileDialog;
        protected AELabel TriggerSourceLabel;
        protected AELabel TriggerPositionLabel;
        protected AELabel TriggerModeLabel;
        protected AEListBox VariableListBox;
        protected AEButton HideShowVariableButton;
        protected AEButton MoveToAxisButton;
        protected AEButton RestoreAxisBoundsButton;
        protected AEButton InfoButton;
        protected AETextBox AxisMinTextBox;
        protected AECheckBox ManuallyEditAxisMinCheckBox;
        /// <summary>
        /// Holds one child per variable name, and each child stores that variable's Axis and
        /// Enabled values as strings. The constructor registers it under "Variables".
        /// </summary>
        protected WorkspaceDynamicSettings variableSettings { get; set; } = new WorkspaceDynamicSettings();
        /// <summary>
        /// Holds the values written by the LastRun* property setters. The constructor registers it
        /// under "LastRun".
        /// </summary>
        protected WorkspaceDynamicSettings lastRunSettings { get; set; } = new WorkspaceDynamicSettings();
        protected AEButton LoadLastRunSettingsButton;
        protected AEButton OpenFastDAQFolderButton;
        protected AECheckBox AutoSaveCSVCheckBox;
        private FolderBrowserDialog AutoSaveFolderDialog;
        protected AECheckBox CollectHiddenDataCheckBox;
        protected FastDAQVariable LeftSelectedVariable { get; set; }
        protected FastDAQVariable RightSelectedVariable { get; set; }
        /// <summary>
        /// Guards currentData, MaxNanoSeconds and the rebuild of the series between the capture,
        /// CSV and display code. A Mutex belongs to the thread that waited on it, so each WaitOne
        /// is released on that same thread.
        /// </summary>
        protected Mutex DisplayLock { get; set; } = new Mutex();
        protected Thread FastDAQThread { get; set; }
        /// <summary>
        /// Polled by the capture loop, and by ReadFastDAQData between pages. Clearing it ends a run
        /// at the next check, not at once.
        /// </summary>
        protected bool FastDAQRunFlag { get; set; }
        protected Thread ChartDisplayThread { get; set; }
        /// <summary>
        /// The display loop tests this once per pass. StopChartDisplayThread clears it and then
        /// waits for the loop to leave.
        /// </summary>
        protected bool ChartDisplayRunFlag { get; set; }
        /// <summary>
        /// RestoreAxisBoundsButton returns the X axis to this level. SetFullXAxisBounds overwrites
        /// it with the level it computes.
        /// </summary>
        protected int defaultXAxisScopeLevel { get; set; } = 18;
        /// <summary>
        /// Links each TriggerSourceComboBox index to a device trigger code. The constructor fills
        /// it in ascending code order.
        /// </summary>
        protected Map<int, ushort> triggerSourceIndeces { get; set; } = new Map<int, ushort>();
        /// <summary>
        /// Keyed by variable name. The chart series and chart area for a variable carry the same
        /// name, so one name finds all three.
        /// </summary>
        protected Dictionary<string, FastDAQVariable> variables { get; set; } = new Dictionary<string, FastDAQVariable>();
        /// <summary>
        /// Raw sample bytes per variable name, with the pages appended in order. Each sample is
        /// Marshal.SizeOf(DataType) bytes, which the display and CSV code read back with
        /// BitConverter.
        /// </summary>
        protected Dictionary<string, List<byte>> currentData { get; set; } = new Dictionary<string, List<byte>>();
        /// <summary>
        /// Smallest and largest decoded value per series in the last drawn range. ZoomVertical uses
        /// it; (MinValue, MaxValue) means no data.
        /// </summary>
        protected Dictionary<string, Tuple<double, double>> dataMinMaxValues { get; set; } = new Dictionary<string, Tuple<double, double>>();
        /// <summary>
        /// Set after new data is loaded, so the display thread redraws even when the view has not
        /// moved.
        /// </summary>
        protected bool ChartUpdateFlag { get; set; }
        /// <summary>
        /// True only while Read copies device values into the controls. The change handlers return
        /// early, so those values are not written straight back to the device.
        /// </summary>
        protected bool ReadFlag { get; set; }
        /// <summary>
        /// GraphDragFlag and ZoomFlag stop the scrollbar handler while a drag or zoom is setting
        /// the axis. ScrollFlag stops SetXAxisBounds from writing back to the scrollbar when the
        /// scrollbar started the change.
        /// </summary>
        protected bool GraphDragFlag { get; set; }
        protected bool ZoomFlag { get; set; }
        protected bool ScrollFlag { get; set; }
        /// <summary>
        /// The current X zoom step. ScopeTools.ScopeLevelToValue turns it into nanoseconds per
        /// division, and the view always spans ten divisions.
        /// </summary>
        protected int XAxisScopeLevel { get; set; }
        /// <summary>
        /// Length in nanoseconds of the longest variable buffer, set by ReadFastDAQData and
        /// LoadCSVFile. It clamps zooming, dragging and scrolling.
        /// </summary>
        protected ulong MaxNanoSeconds { get; set; }

        /// <summary>
        /// The nanosecond time interval that each data point represents from the last data collection run
        /// Setting this value will save it to the last run settings so that the value is retained on application close.
        /// </summary>
        protected uint LastRunSampleInterval {
            get => this.lastRunSampleInterval;
            set {
                this.lastRunSampleInterval = value;
                // Stored as a decimal string. ParseWorkspaceDynamicSettings reads it back with
                // TryParse, so a stored value that does not parse is not restored.
                lastRunSettings.SetValue("SampleInterval", value.ToString());
            }
        }
        /// <summary>
        /// The last trigger source set for data collection
        /// Setting this value will save it to the last run settings so that the value is retained on application close.
        /// </summary>
        protected ushort LastRunTrigger {
            get => this.lastRunTrigger;
            set {
                this.lastRunTrigger = value;
                lastRunSettings.SetValue("Trigger", value.ToString());
            }
        }
        /// <summary>
        /// The last trigger position (in percentage of full duration) set for data collection
        /// Setting this value will save it to the last run settings so that the value is retained on application close.
        /// </summary>
        protected ushort LastRunTriggerPosition {
            get => this.lastRunTriggerPosition;
            set {
                this.lastRunTriggerPosition = value;
                lastRunSettings.SetValue("TriggerPosition", value.ToString());
            }
        }
        /// <summary>
        /// The last memory type set for data collection
        /// Setting this value will save it to the last run settings so that the value is retained on application close.
        /// </summary>
        protected ushort LastRunMemoryType {
            get => this.lastRunMemoryType;
            set {
                this.lastRunMemoryType = value;
                lastRunSettings.SetValue("MemoryType", value.ToString());
            }
        }
        /// <summary>
        /// The last trigger mode (Normal/SingleSequence) set for data collection
        /// Setting this value will save it to the last run settings so that the value is retained on application close.
        /// </summary>
        protected int LastRunTriggerMode {
            get => this.lastRunTriggerMode;
            set {
                this.lastRunTriggerMode = value;
                lastRunSettings.SetValue("TriggerMode", value.ToString());
            }
        }
        /// <summary>
        /// The time stamp of the last run of FastDAQ
        /// This value is not saved as it is not needed for LoadLastRunSettings, and will be overwritten with the current value when FastDAQ run
        /// </summary>
        protected DateTime LastRunTimestamp { get; set; }
        // Last run parameters that will be saved on closing so that they can be loaded later
        private uint lastRunSampleInterval;
        private ushort lastRunTrigger;
        private ushort lastRunTriggerPosition;
        private ushort lastRunMemoryType;
        private int lastRunTriggerMode;
        // The position of the mouse when a graph drag starts
        protected Point? prevMousePosition { get; set; }
        // The start position of the graph when a graph drag starts
        protected double GraphDragMinStart { get; set; }
        // The bounds of the graph when the last chart display refresh occurred
        protected double LastDisplayedMinimum { get; set; }
        protected double LastDisplayedMaximum { get; set; }
        // The x-axis postion on the graph that matches the mouse position when a graph drag starts
        protected double GraphDragCurrentX { get; set; }
        // The y-axis postion on the graph that matches the mouse position when a graph drag starts
        protected double GraphDragCurrentY { get; set; }
        // The graph x,y position on the monitor of the last mouse position when a graph drag start occurs
        protected Point LastMousePoint { get; set; }
        // The last axis that was clicked or zoomed on
        protected AxisName ManipulatingAxis { get; set; }

        /// <summary>
        /// Template for designer use only
        /// </summary>
        [Obsolete("Designer only", true)]
        public FastDAQForm()
        {
            InitializeComponent();
        }
        public FastDAQForm(IFastDAQ _device)
        {
            // The device must be set before SetupVariables and the trigger loop below, because
            // both read their lists from it.
            device = _device;
            InitializeComponent();

            // Selecting index 0 ("Single Sequence") raises
            // TriggerModeComboBox_SelectedIndexChanged. That handler sets currentTriggerMode to 0
            // and saves the item text in Settings.
            TriggerModeComboBox.SelectedIndex = 0;

            // MaxNanoSeconds starts at 10, so any ten-division span longer than 10 ns makes
            // SetXAxisBounds pin the minimum to 0 until a capture or file sets a real length.
            XAxisScopeLevel = 18; // start zoomed-out
            MaxNanoSeconds = 10;
            // A nonzero interval lets the display thread divide by LastRunSampleInterval before
            // any capture. The value is written to the field, not the property, so this default
            // never reaches lastRunSettings.
            lastRunSampleInterval = 1;
            // Runs after InitializeComponent because it adds areas and series to FastDAQChart and
            // aligns them with the designer's XAxisChartArea.
            SetupVariables();

            // Add in trigger options dynamically
            foreach (KeyValuePair<ushort, string> trigger in device.FastDAQTriggers.OrderBy(x => x.Key)) {
                int index = TriggerSourceComboBox.Items.Add(trigger.Value);
                triggerSourceIndeces[index] = trigger.Key;
            }

            // Places both setting groups in this form's Settings tree under the keys that
            // ParseWorkspaceDynamicSettings looks for.
            Settings.SetChild("Variables", variableSettings);
            Settings.SetChild("LastRun", lastRunSettings);

            // The default capture folder is created if missing, and both file dialogs open there.
            // A saved "Directory" setting overrides this in the button handlers.
            string fastDAQFolderPath = AppConstants.DOCUMENTS_DIRECTORY + "FastDAQ";

            // Make directory if not already exists
            if (!Directory.Exists(fastDAQFolderPath)) {
                Directory.CreateDirectory(fastDAQFolderPath);
            }

            OpenCSVFileDialog.InitialDirectory = fastDAQFolderPath;
            SaveCSVFileDialog.InitialDirectory = fastDAQFolderPath;
        }

        /// <summary>
        /// When form loads
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer-only constructor leaves device null, so nothing that talks to the
            // device may run in that case.
            if (device == null) {
                return;
            }
            // Device values are read before the display thread starts, so the controls show the
            // device's state from the first frame.
            Read();

            // The display thread only starts for a visible form outside the designer.
            // FastDAQForm_VisibleChanged starts it later when the form becomes visible.
            if (Visible && !DesignMode) {
                StartChartDisplayThread();
            }
        }

        /// <summary>
        /// Builds one overlaid chart area and one FastLine series per device variable, both named
        /// after the variable, and hooks up its enable and axis handlers. Variable names must be
        /// unique, because variables.Add throws on a repeated key.
        /// </summary>
        public void SetupVariables()
        {
            foreach (FastDAQVariable variable in device.FastDAQVariables) {
                variables.Add(variable.Name, variable);
                variable.EnabledChanged += FastDAQVariable_EnabledChanged;
                variable.AxisChanged += FastDAQVariable_AxisChanged;

                // Each Y axis spans ten divisions from the variable's default minimum. For
                // example, a minimum of -5 with an interval of 1 gives -5 to 5.
                ChartArea area = new ChartArea(variable.Name);
                area.AxisY.Minimum = variable.DefaultMinimum;
                area.AxisY.Interval = ScopeTools.ScopeLevelToValue(variable.DefaultZoomLevel);
                area.AxisY.Maximum = variable.DefaultMinimum + 10.0 * area.AxisY.Interval;

                // Y2 copies Y's range and interval, so a variable reads the same whether it sits
                // on the left or the right.
                area.AxisY2.Minimum = variable.DefaultMinimum;
                area.AxisY2.Interval = area.AxisY.Interval;
                area.AxisY2.Maximum = variable.DefaultMinimum + 10.0 * area.AxisY.Interval;
                area.AxisY2.Enabled = AxisEnabled.True;

                area.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                area.AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

                area.BackColor = Color.Transparent;
                area.BackSecondaryColor = Color.Transparent;

                string axisTitle = variable.Name;
                if (!string.IsNullOrWhiteSpace(variable.Unit)) {
                    axisTitle += " (" + variable.Unit + ")";
                }
                area.AxisY.Title = axisTitle;
                area.AxisY2.Title = axisTitle;

                area.AxisX.TitleFont = new Font(area.AxisX.TitleFont.Name, 10, FontStyle.Regular);
                area.AxisY.TitleFont = new Font(area.AxisY.TitleFont.Name, 12, FontStyle.Regular);
                area.AxisY2.TitleFont = new Font(area.AxisY2.TitleFont.Name, 12, FontStyle.Regular);

                // Turn off auto-fit for labels
                area.AxisX.IsLabelAutoFit = false;
                area.AxisY.IsLabelAutoFit = false;
                area.AxisY2.IsLabelAutoFit = false;
                // Set the axis color and the label color to transparent to keep them hidden until the axis is selected
                area.AxisY.LabelStyle.ForeColor = Color.Transparent;
                area.AxisY.LineColor = Color.Transparent;
                area.AxisY.LabelStyle.ForeColor = Color.Transparent;
                area.AxisY.TitleForeColor = Color.Transparent;

                area.AxisY2.LabelStyle.ForeColor = Color.Transparent;
                area.AxisY2.LineColor = Color.Transparent;
                area.AxisY2.LabelStyle.ForeColor = Color.Transparent;
                area.AxisY2.TitleForeColor = Color.Transparent;

                area.AxisX.LabelStyle.ForeColor = Color.Transparent;
                area.AxisX.LineColor = Color.Transparent;
                area.AxisX.LabelStyle.ForeColor = Color.Transparent;
                area.AxisX.TitleForeColor = Color.Transparent;
                // Hide the axis lines themselves
                area.AxisX.MajorGrid.LineColor = Color.Transparent;
                area.AxisX.MinorGrid.LineColor = Color.Transparent;
                area.AxisX.MajorTickMark.LineColor = Color.Transparent;
                area.AxisX.MinorTickMark.LineColor = Color.Transparent;

                var series = new Series(variable.Name);
                series.ChartArea = variable.Name;
                series.ChartType = SeriesChartType.FastLine;
                series.Color = variable.Color;
                // Each series starts with one empty placeholder point, the same state that
                // ClearCharts and SetSeriesPoints restore when there is no data.
                series.Points.Add(new double[] { });

                FastDAQChart.Series.Add(series);
                // Inserting at index 0 keeps XAxisChartArea last in the collection. After the
                // loop, ChartAreas[0] is the last variable's area, which
                // SetManualAxisBoundsLocations uses for the X case.
                FastDAQChart.ChartAreas.Insert(0, area);
                // Every area gets the same outer position (0, 3, 94, 94) and inner plot position
                // (12, 0, 80, 85) as the designer's XAxisChartArea, so the transparent overlays
                // draw on top of each other exactly.
                area.Position = new ElementPosition(0, 3, 94, 94);
                area.Position.Auto = false;
                area.InnerPlotPosition = new ElementPosition(12, 0, 80, 85); // X, Y, Width, Height as percentages
                area.InnerPlotPosition.Auto = false;

                area.AlignWithChartArea = FastDAQChart.ChartAreas["XAxisChartArea"].Name;
                area.AlignmentStyle =
                    AreaAlignmentStyles.PlotPosition | //This is required for horizontally scrollign to work
                    AreaAlignmentStyles.AxesView |
                    AreaAlignmentStyles.Cursor;

                VariableListBox.Items.Add(variable);
                // The first variable found on each side becomes that side's selection.
                // SetSelectedVariable also turns its axis colors on.
                if (LeftSelectedVariable == null && variable.Axis == AxisSelection.Left) {
                    SetSelectedVariable(variable);
                }
                else if (RightSelectedVariable == null && variable.Axis == AxisSelection.Right) {
                    SetSelectedVariable(variable);
                }

                // An empty child is created now so the Enabled and Axis handlers can later write
                // to variableSettings.Children[name] without checking for it.
                WorkspaceDynamicSettings variableSetting = new WorkspaceDynamicSettings();
                variableSettings.SetChild(variable.Name, variableSetting);
            }
            FastDAQChart.ApplyPaletteColors();
            // Starts with X as the manipulated axis and the view at 0 on the current level.
            // SetManipulatingAxis also places the manual minimum box.
            SetManipulatingAxis(AxisName.X);
            SetXAxisBounds(0, XAxisScopeLevel);
        }
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Applies a saved workspace: per-variable axis and visibility, last-run capture
            // values, the left and right selections, the trigger mode and the save folder.
            base.ParseWorkspaceDynamicSettings(settings);
            if (settings.ChildrenKeys.Contains("Variables") ){
                WorkspaceDynamicSettings variableSettingsConfig = settings.Children["Variables"];
                // Get selected axes and active status for each variable
                foreach (string variableName in variableSettingsConfig.ChildrenKeys)
                {
                    // Only names that still exist among the device's variables are applied; stale
                    // entries are ignored.
                    if (variables.ContainsKey(variableName))
                    {
                        WorkspaceDynamicSettings variableSetting = variableSettingsConfig.Children[variableName];
                        var variable = variables[variableName];

                        // Setting Axis raises AxisChanged, which saves the value again and may
                        // move the left or right selection.
                        if (variableSetting.ValueKeys.Contains(nameof(variable.Axis)) && Enum.TryParse(variableSetting.Values[nameof(variable.Axis)], out AxisSelection axis))
                        {
                            variable.Axis = axis;
                        }

                        // Only a stored false is acted on; a stored true leaves the variable as it
                        // is. Setting Enabled raises EnabledChanged, which hides the series and
                        // hands its side to another variable.
                        if (variableSetting.ValueKeys.Contains(nameof(variable.Enabled)) && Boolean.TryParse(variableSetting.Values[nameof(variable.Enabled)], out bool isActive) && !isActive)
                        {
                            variable.Enabled = false;
                        }
                    }
                }
            }

            if (settings.ChildrenKeys.Contains("LastRun"))
            {
                // This local hides the property of the same name. The LastRun* setters below still
                // write into the form's own lastRunSettings, so the loaded values are stored there
                // again.
                WorkspaceDynamicSettings lastRunSettings = settings.Children["LastRun"];
                // Any stored value enables the button, even if none of the keys below parse.
                if (lastRunSettings.Values.Count > 0) {
                    LoadLastRunSettingsButton.Enabled = true;
                }
                if (lastRunSettings.ValueKeys.Contains("SampleInterval") && uint.TryParse(lastRunSettings.Values["SampleInterval"], out uint lastRunSampleIntervalLoad)) {
                    LastRunSampleInterval = lastRunSampleIntervalLoad;
                }
                if (lastRunSettings.ValueKeys.Contains("Trigger") && ushort.TryParse(lastRunSettings.Values["Trigger"], out ushort lastRunTriggerLoad)) {
                    LastRunTrigger = lastRunTriggerLoad;
                }
                if (lastRunSettings.ValueKeys.Contains("TriggerPosition") && ushort.TryParse(lastRunSettings.Values["TriggerPosition"], out ushort lastRunTriggerPositionLoad)) {
                    LastRunTriggerPosition = lastRunTriggerPositionLoad;
                }
                if (lastRunSettings.ValueKeys.Contains("MemoryType") && ushort.TryParse(lastRunSettings.Values["MemoryType"], out ushort lastRunMemoryTypeLoad)) {
                    LastRunMemoryType = lastRunMemoryTypeLoad;
                }
                if (lastRunSettings.ValueKeys.Contains("TriggerMode") && Int32.TryParse(lastRunSettings.Values["TriggerMode"], out int lastRunTriggerModeLoad)) {
                    lastRunTriggerMode = lastRunTriggerModeLoad;
                }
            }
            
            // A saved selection is used only if that variable still exists, is on that side and is
            // enabled. Otherwise the selection made in SetupVariables stays.
            if (settings.ValueKeys.Contains("LeftSelected"))
            {
                string leftSelected = settings.Values["LeftSelected"];
                if (variables.ContainsKey(leftSelected) && variables[leftSelected].Axis == AxisSelection.Left && variables[leftSelected].Enabled)
                {
                    SetSelectedVariable(variables[leftSelected]);
                }
            }
            if (settings.ValueKeys.Contains("RightSelected"))
            {
                string rightSelected = settings.Values["RightSelected"];
                if (variables.ContainsKey(rightSelected) && variables[rightSelected].Axis == AxisSelection.Right && variables[rightSelected].Enabled)
                {
                    SetSelectedVariable(variables[rightSelected]);
                }
            }
            if (settings.ValueKeys.Contains("TriggerMode"))
            {
                // The combo item is matched by text, which is what
                // TriggerModeComboBox_SelectedIndexChanged stores. Selecting it raises that
                // handler again.
                int index = TriggerModeComboBox.Items.IndexOf(settings.Values["TriggerMode"]);
                if (index >= 0)
                {
                    TriggerModeComboBox.SelectedIndex = index;
                }
            }
            if (settings.ValueKeys.Contains("Directory"))
            {
                // Copied into this form's Settings, where the CSV dialogs, auto-save and the
                // folder button read it.
                Settings.SetValue("Directory", settings.Values["Directory"]);
            }
        }

        /// <summary>
        /// Enable/disable controls
        /// </summary>
        /// <param name="enabled"></param>
        public override void SetControlsEnabled(bool enabled)
        {
            // Disabling stops the capture loop and waits for the display thread to end.
            // StopFastDAQ only clears a flag, so a running capture finishes its current step
            // first. Re-enabling a visible form reads the device again and restarts the display
            // thread.
            base.SetControlsEnabled(enabled);

            FastDAQParametersGroupBox.Enabled = enabled;
            ReadLastCollectedDataButton.Enabled = enabled;
            if (!enabled)
            {
                StopFastDAQ();
                StopChartDisplayThread();
            }
            else
            {
                if (Visible)
                {
                    Read();
                    StartChartDisplayThread();
                }
            }
        }

        /// <summary>
        /// Sets the selected variable to the selected axis, adding the variable to the axis
        /// </summary>
        /// <param name="variable"></param>
        protected virtual void SetSelectedVariable(FastDAQVariable variable)
        {
            // Selecting always shows the series and turns its Y2 axis on, even after
            // EnabledChanged had turned them off.
            FastDAQChart.Series[variable.Name].Enabled = true;
            FastDAQChart.ChartAreas[variable.Name].AxisY2.Enabled = AxisEnabled.True;
            // A variable fills only the slot for its own Axis. If it still held the other slot,
            // because it has just changed side, that slot is emptied.
            if (variable.Axis == AxisSelection.Left) {
                if (variable == RightSelectedVariable) {
                    RightSelectedVariable = null;
                }
                LeftSelectedVariable = variable;
                Settings.SetValue("LeftSelected", variable.Name);
                // The bold "manipulated" marker only moves to the new variable's side when a Y
                // axis was already being manipulated; an X selection stays X.
                if (ManipulatingAxis != AxisName.X) {
                    SetManipulatingAxis(AxisName.Y);
                }
            }
            else {
                if (variable == LeftSelectedVariable) {
                    LeftSelectedVariable = null;
                }
                RightSelectedVariable = variable;
                Settings.SetValue("RightSelected", variable.Name);
                if (ManipulatingAxis != AxisName.X) {
                    SetManipulatingAxis(AxisName.Y2);
                }
            }
            FastDAQChart.ApplyPaletteColors();

            // Setup the axes colors
            foreach (FastDAQVariable graphedVariable in variables.Values) {
                ChartArea area = FastDAQChart.ChartAreas[graphedVariable.Name];
                Series series = FastDAQChart.Series[graphedVariable.Name];
                if (graphedVariable == RightSelectedVariable) { // For the selected right axis -> Right axis active, no left axis for this variable
                    // Set the axis colors
                    // Left axis
                    area.AxisY.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY.LineColor = Color.Transparent;
                    area.AxisY.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY.TitleForeColor = Color.Transparent;
                    area.AxisY.MajorGrid.LineColor = Color.Transparent;
                    area.AxisY.MinorGrid.LineColor = Color.Transparent;
                    area.AxisY.MajorTickMark.LineColor = Color.Transparent;
                    area.AxisY.MinorTickMark.LineColor = Color.Transparent;
                    // Right axis
                    area.AxisY2.LabelStyle.ForeColor = graphedVariable.Color;
                    area.AxisY2.LineColor = graphedVariable.Color;
                    area.AxisY2.LabelStyle.ForeColor = graphedVariable.Color;
                    area.AxisY2.TitleForeColor = graphedVariable.Color;
                    area.AxisY2.MajorGrid.LineColor = graphedVariable.Color;
                    area.AxisY2.MinorGrid.LineColor = graphedVariable.Color;
                    area.AxisY2.MajorTickMark.LineColor = graphedVariable.Color;
                    area.AxisY2.MinorTickMark.LineColor = graphedVariable.Color;

                }
                else if (graphedVariable == LeftSelectedVariable) { // For the selected left axis variable -> Left axis active, no right axis for this variable
                    // Set the axis colors
                    // Left axis
                    area.AxisY.LabelStyle.ForeColor = graphedVariable.Color;
                    area.AxisY.LineColor = graphedVariable.Color;
                    area.AxisY.LabelStyle.ForeColor = graphedVariable.Color;
                    area.AxisY.TitleForeColor = graphedVariable.Color;
                    area.AxisY.MajorGrid.LineColor = graphedVariable.Color;
                    area.AxisY.MinorGrid.LineColor = graphedVariable.Color;
                    area.AxisY.MajorTickMark.LineColor = graphedVariable.Color;
                    area.AxisY.MinorTickMark.LineColor = graphedVariable.Color;
                    // Right axis
                    area.AxisY2.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY2.LineColor = Color.Transparent;
                    area.AxisY2.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY2.TitleForeColor = Color.Transparent;
                    area.AxisY2.MajorGrid.LineColor = Color.Transparent;
                    area.AxisY2.MinorGrid.LineColor = Color.Transparent;
                    area.AxisY2.MajorTickMark.LineColor = Color.Transparent;
                    area.AxisY2.MinorTickMark.LineColor = Color.Transparent;
                }
                else { // For the unselected variables -> No axis, variable is hidden
                    // Set the axis colors
                    // Left axis
                    area.AxisY.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY.LineColor = Color.Transparent;
                    area.AxisY.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY.TitleForeColor = Color.Transparent;
                    area.AxisY.MajorGrid.LineColor = Color.Transparent;
                    area.AxisY.MinorGrid.LineColor = Color.Transparent;
                    area.AxisY.MajorTickMark.LineColor = Color.Transparent;
                    area.AxisY.MinorTickMark.LineColor = Color.Transparent;
                    // Right axis
                    area.AxisY2.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY2.LineColor = Color.Transparent;
                    area.AxisY2.LabelStyle.ForeColor = Color.Transparent;
                    area.AxisY2.TitleForeColor = Color.Transparent;
                    area.AxisY2.MajorGrid.LineColor = Color.Transparent;
                    area.AxisY2.MinorGrid.LineColor = Color.Transparent;
                    area.AxisY2.MajorTickMark.LineColor = Color.Transparent;
                    area.AxisY2.MinorTickMark.LineColor = Color.Transparent;
                }
            }
            // Redraws the list so the bold L/R markers in VariableListBox_DrawItem follow the new
            // selection.
            VariableListBox.Invalidate();
        }
        /// <summary>
        /// Sets the manipulating axis from a given axis, updating the fonts for each axis and the bounds controls
        /// </summary>
        /// <param name="axis"></param>
        protected virtual void SetManipulatingAxis(AxisName axis)
        {
            // Marks the chosen axis in every area with a bold, underlined title and bold labels.
            // While a Y axis is chosen, the series selected on that side is drawn 4 px wide and
            // all others 2 px.
            ManipulatingAxis = axis;
            foreach (ChartArea area in FastDAQChart.ChartAreas) {
                if (ManipulatingAxis == AxisName.X) {
                    // new Font(font, style) builds each font from the current one, so only the
                    // style changes and the size set in SetupVariables stays.
                    area.AxisX.TitleFont = new Font(area.AxisX.TitleFont, FontStyle.Bold | FontStyle.Underline);
                    area.AxisY.TitleFont = new Font(area.AxisY.TitleFont, FontStyle.Regular);
                    area.AxisY2.TitleFont = new Font(area.AxisY2.TitleFont, FontStyle.Regular);

                    area.AxisX.LabelStyle.Font = new Font(area.AxisX.LabelStyle.Font, FontStyle.Bold);
                    area.AxisY.LabelStyle.Font = new Font(area.AxisY.LabelStyle.Font, FontStyle.Regular);
                    area.AxisY2.LabelStyle.Font = new Font(area.AxisY2.LabelStyle.Font, FontStyle.Regular);
                    foreach (Series series in FastDAQChart.Series) {
                        series.BorderWidth = 2;
                    }
                }
                else if (ManipulatingAxis == AxisName.Y) {
                    area.AxisX.TitleFont = new Font(area.AxisX.TitleFont, FontStyle.Regular);
                    area.AxisY.TitleFont = new Font(area.AxisY.TitleFont, FontStyle.Bold | FontStyle.Underline);
                    area.AxisY2.TitleFont = new Font(area.AxisY2.TitleFont, FontStyle.Regular);

                    area.AxisX.LabelStyle.Font = new Font(area.AxisX.LabelStyle.Font, FontStyle.Regular);
                    area.AxisY.LabelStyle.Font = new Font(area.AxisY.LabelStyle.Font, FontStyle.Bold);
                    area.AxisY2.LabelStyle.Font = new Font(area.AxisY2.LabelStyle.Font, FontStyle.Regular);
                    foreach (Series series in FastDAQChart.Series) {
                        if (LeftSelectedVariable != null && series.Name == LeftSelectedVariable.Name) {
                            series.BorderWidth = 4;
                        }
                        else {
                            series.BorderWidth = 2;
                        }
                    }
                }
                else if (ManipulatingAxis == AxisName.Y2) {
                    area.AxisX.TitleFont = new Font(area.AxisX.TitleFont, FontStyle.Regular);
                    area.AxisY.TitleFont = new Font(area.AxisY.TitleFont, FontStyle.Regular);
                    area.AxisY2.TitleFont = new Font(area.AxisY2.TitleFont, FontStyle.Bold | FontStyle.Underline);

                    area.AxisX.LabelStyle.Font = new Font(area.AxisX.LabelStyle.Font, FontStyle.Regular);
                    area.AxisY.LabelStyle.Font = new Font(area.AxisY.LabelStyle.Font, FontStyle.Regular);
                    area.AxisY2.LabelStyle.Font = new Font(area.AxisY2.LabelStyle.Font, FontStyle.Bold);
                    foreach (Series series in FastDAQChart.Series) {
                        if (RightSelectedVariable != null && series.Name == RightSelectedVariable.Name) {
                            series.BorderWidth = 4;
                        }
                        else {
                            series.BorderWidth = 2;
                        }
                    }
                }
            }

            // The minimum box and the custom labels depend on which axis is chosen, so they are
            // rebuilt here.
            SetupManualBoundsControls();
        }

        protected virtual void SetupManualBoundsControls()
        {
            // Moves the minimum box and rebuilds both label sets. It runs when the chosen axis,
            // the chart size or the checkbox changes.
            SetManualAxisBoundsLocations();
            SetXAxisLabels();
            SetYAxisLabels();
        }
        protected virtual void SetManualAxisBoundsLocations()
        {
            // The box shows only while the checkbox is ticked. When unticked, the method returns
            // before any placement.
            if (ManuallyEditAxisMinCheckBox.Checked) {
                AxisMinTextBox.Show();
            }
            else {
                AxisMinTextBox.Hide();
                return;
            }
            Point textLocation = new Point();
            if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null) {

                ChartArea area = FastDAQChart.ChartAreas[LeftSelectedVariable.Name];

                // Pixel positions are relative to the chart, so the chart's Location is added to
                // place the box in form coordinates.
                textLocation.X = (int)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum) + FastDAQChart.Location.X;
                textLocation.Y = (int)area.AxisY.ValueToPixelPosition(area.AxisY.Minimum) + FastDAQChart.Location.Y;

                // Left axis: the box sits 8 px to the left of the plot's lower-left corner,
                // right-aligned and centred vertically on the minimum.
                textLocation.X -= (AxisMinTextBox.Width + 8);
                textLocation.Y -= AxisMinTextBox.Height / 2;

                AxisMinTextBox.Location = textLocation;
                AxisMinTextBox.TextAlign = HorizontalAlignment.Right;
                AxisMinTextBox.ForeColor = LeftSelectedVariable.Color;
                AxisMinTextBox.Text = area.AxisY.Minimum.ToString("0.##");
            }
            else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null) {
                ChartArea area = FastDAQChart.ChartAreas[RightSelectedVariable.Name];

                // Right axis: the box sits 8 px to the right of the plot's lower-right corner and
                // is left-aligned.
                textLocation.X = (int)area.AxisX.ValueToPixelPosition(area.AxisX.Maximum) + FastDAQChart.Location.X;
                textLocation.Y = (int)area.AxisY2.ValueToPixelPosition(area.AxisY2.Minimum) + FastDAQChart.Location.Y;

                textLocation.X += 8;
                textLocation.Y -= (AxisMinTextBox.Height / 2);

                AxisMinTextBox.Location = textLocation;
                AxisMinTextBox.TextAlign = HorizontalAlignment.Left;
                AxisMinTextBox.ForeColor = RightSelectedVariable.Color;
                AxisMinTextBox.Text = area.AxisY2.Minimum.ToString("0.##");
            }
            else if (ManipulatingAxis == AxisName.X) {
                // All areas share one X view through alignment, so the first area gives the same
                // pixel for the X minimum as any other.
                ChartArea area = FastDAQChart.ChartAreas[0];

                textLocation.X = (int)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum) + FastDAQChart.Location.X;
                textLocation.Y = (int)area.AxisY.ValueToPixelPosition(area.AxisY.Minimum) + FastDAQChart.Location.Y;

                // X axis: the box is centred under the start of the axis, 4 px below it.
                textLocation.X -= AxisMinTextBox.Width / 2;
                textLocation.Y += 4;

                AxisMinTextBox.Location = textLocation;
                AxisMinTextBox.TextAlign = HorizontalAlignment.Center;
                AxisMinTextBox.ForeColor = Color.Black;
                AxisMinTextBox.Text = area.AxisX.Minimum.ToString("0.##");
            }
            else{
                AxisMinTextBox.Hide();
            }
        }

        /// <summary>
        /// Reads the device's current settings and updates the UI to match
        /// </summary>
        protected virtual void Read()
        {
            ReadFlag = true;
            // Each getter returns 0 on success. A failed read leaves that control as it was.
            if (device.GetFastDAQTriggerSource(ref currentTrigger) == 0)
            {
                // A trigger code that is not in the map clears the selection to -1, and
                // TriggerSourceComboBox_SelectedIndexChanged ignores -1.
                if (triggerSourceIndeces.ContainsValue(currentTrigger))
                {
                    TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
                }
                else
                {
                    TriggerSourceComboBox.SelectedIndex = -1;
                }
            }
            // A zero rate is skipped so it is never divided by. Integer division turns rate into
            // interval: 200,000,000 gives 5 ns, and 300,000,000 gives 3, not 3.33.
            if (device.GetFastDAQSampleRate(ref currentSampleRate) == 0 && currentSampleRate != 0)
            {
                SampleIntervalNumUpDown.Value = (decimal)(1000000000 / currentSampleRate);
            }
            if (device.GetFastDAQTriggerPosition(ref currentTriggerPosition) == 0)
            {
                TriggerPositionNumUpDown.Value = currentTriggerPosition;
            }
            if (device.GetFastDAQMemoryType(ref currentMemoryType) == 0)
            {
                // The memory type code is used directly as the combo index: 0 is "FPGA RAM", 1 is
                // "External RAM".
                TriggerMemoryModeComboBox.SelectedIndex = currentMemoryType;
            }
            ReadFlag = false;
        }

        /// <summary>
        /// Starts the FastDAQ Thread
        /// </summary>
        protected virtual void RunFastDAQ()
        {
            Console.WriteLine("Starting FastDAQ");
            // Read refreshes currentSampleRate, which both the zero check below and
            // ReadFastDAQData rely on.
            Read(); // Make sure the values are updated
            ClearCharts(); // Clear the charts so that there is no residual data left if a new run has less data
            if (currentSampleRate == 0)
            {
                AEMessageBox.Show("Invalid sample rate. Unable to run FastDAQ", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }

            // The flag is raised before the alive check. If a capture thread is still alive, no
            // second one starts, and the raised flag keeps that thread's loop going if it has not
            // left it yet.
            FastDAQRunFlag = true;
            FastDAQProgressBar.Value = 0;
            if (FastDAQThread == null || !FastDAQThread.IsAlive)
            {
                FastDAQThread = new Thread(FastDAQThreadRun);
                // A background thread does not keep the process alive when the application exits
                // mid-capture.
                FastDAQThread.IsBackground = true;
                FastDAQThread.Start();
            }
        }
        /// <summary>
        /// Sets the horizontal graph axis bounds to the maximum available, with min at 0
        /// </summary>
        protected virtual void SetFullXAxisBounds()
        {
            // The spin-box value times 4096 points gives the run length in nanoseconds; for
            // example, 5 × 4096 = 20,480. The (uint) cast drops any fraction of the interval.
            uint pointsPerRun = (uint)SampleIntervalNumUpDown.Value * 4096u; // SampleInterval represents nanoseconds per point. 

            // Find smallest scope value that captures 9/10th of all data
            int scopeLevel = 0;
            // Steps up from level 0 until ten divisions cover 90% of the run. For 20,480 ns the
            // target is 18,432 ns, so the first level whose division is at least 1,843.2 ns is
            // chosen.
            while (ScopeTools.ScopeLevelToValue(scopeLevel) * 10 < pointsPerRun * .9)
            {
                scopeLevel++;
            }
            SetXAxisBounds(0, scopeLevel);
            // Remembered so RestoreAxisBoundsButton returns to the same full view.
            defaultXAxisScopeLevel = scopeLevel;
        }
        /// <summary>
        /// Tells the FastDAQ Thread to stop. This will trigger FastDAQ to stop on the next run data acquisition.
        /// May not stop immediately, as other ongoing operations for FastDAQ may still be in progress
        /// </summary>
        protected virtual void StopFastDAQ()
        {
            Console.WriteLine("Stopping FastDAQ Thread");
            FastDAQRunFlag = false;
        }
        /// <summary>
        /// The run thread for FastDAQ, starting FastDAQ and collecting the data collected until FastDAQ is stopped or a single run completes
        /// </summary>
        protected virtual void FastDAQThreadRun()
        {
            // Runs one capture session: arms the device, locks the capture controls, polls status
            // until data is ready, reads it, then either re-arms or ends, and finally sends the
            // end-of-run control and unlocks the controls.
            Console.WriteLine("FastDAQ Thread Running");
            Thread.CurrentThread.Name = "FastDAQThread";
            bool preDataCollected = false;
            bool triggerPositionReached = false;
            bool triggerDetected = false;
            bool dataCollected = false;
            bool updateComplete = false;
            bool armedSet = false;
            bool triggeredSet = false;

            LastRunTimestamp = DateTime.Now;
            // The first control call arms a capture. If the device refuses, the thread returns
            // before changing any control.
            if(device.SetFastDAQControl(true, false, false) != 0) {
                return;
            }
            // Each UI change from this thread goes through BeginInvoke, which queues it on the UI
            // thread without waiting. WinForms controls may only be changed from their own thread.
            RunStopButton.BeginInvoke((MethodInvoker)delegate () { RunStopButton.Text = "Stop"; });
            StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = "Unarmed"; });
            ForceTriggerButton.BeginInvoke((MethodInvoker)delegate () {
                ForceTriggerButton.Enabled = true;
            });
            // The capture parameters are locked while a capture runs, so they cannot be changed
            // mid-run; the same set is unlocked after the loop.
            ReadLastCollectedDataButton.BeginInvoke((MethodInvoker)delegate () {
                ReadLastCollectedDataButton.Enabled = false;
            });
            TriggerMemoryModeComboBox.BeginInvoke((MethodInvoker)delegate () {
                TriggerMemoryModeComboBox.Enabled = false;
            });
            TriggerModeComboBox.BeginInvoke((MethodInvoker)delegate () {
                TriggerModeComboBox.Enabled = false;
            });
            SampleIntervalNumUpDown.BeginInvoke((MethodInvoker)delegate () {
                SampleIntervalNumUpDown.Enabled = false;
            });
            TriggerPositionNumUpDown.BeginInvoke((MethodInvoker)delegate () {
                TriggerPositionNumUpDown.Enabled = false;
            });
            TriggerSourceComboBox.BeginInvoke((MethodInvoker)delegate () {
                TriggerSourceComboBox.Enabled = false;
            });
            LoadCSVButton.BeginInvoke((MethodInvoker)delegate () {
                LoadCSVButton.Enabled = false;
            });
            SaveCSVButton.BeginInvoke((MethodInvoker)delegate () {
                SaveCSVButton.Enabled = false;
            });
            // Polls every 100 ms. armedSet and triggeredSet make each status text appear once per
            // capture instead of on every poll.
            do
            {
                Thread.Sleep(100);
                device.GetFastDAQStatus(ref preDataCollected, ref triggerPositionReached, ref triggerDetected, ref dataCollected, ref updateComplete);
                if (triggerPositionReached && !armedSet)
                {
                    armedSet = true;
                    StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = "Armed"; });
                }
                if (triggerDetected && !triggeredSet)
                {
                    triggeredSet = true;
                    StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = "Triggered"; });
                }
                // Data is ready: read every page, then reset the once-per-capture markers for the
                // next capture.
                if (dataCollected)
                {
                    ReadFastDAQData();
                    armedSet = false;
                    triggeredSet = false;
                    // Index 0 ("Single Sequence") ends after one capture. Otherwise the third-flag
                    // call followed by the first-flag call re-arms, and a nonzero result from
                    // either also ends the loop. Short-circuiting skips both calls in
                    // single-sequence mode.
                    if(currentTriggerMode == 0 || device.SetFastDAQControl(false, false, true) != 0 || device.SetFastDAQControl(true, false, false) != 0) { // If not in repeat mode, break out.
                        break;
                    }
                    else{
                        StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = "Armed"; });
                    }
                }
            } while (FastDAQRunFlag);
            // Sent on every way out of the loop: Stop pressed, a single capture finished, or a
            // failed re-arm.
            device.SetFastDAQControl(false, false, true);
            RunStopButton.BeginInvoke((MethodInvoker)delegate () { RunStopButton.Text = "Run"; });
            ForceTriggerButton.BeginInvoke((MethodInvoker)delegate () {
                ForceTriggerButton.Enabled = false;
            });
            TriggerMemoryModeComboBox.BeginInvoke((MethodInvoker)delegate () {
                TriggerMemoryModeComboBox.Enabled = true;
            });
            TriggerModeComboBox.BeginInvoke((MethodInvoker)delegate () {
                TriggerModeComboBox.Enabled = true;
            });
            SampleIntervalNumUpDown.BeginInvoke((MethodInvoker)delegate () {
                SampleIntervalNumUpDown.Enabled = true;
            });
            TriggerPositionNumUpDown.BeginInvoke((MethodInvoker)delegate () {
                TriggerPositionNumUpDown.Enabled = true;
            });
            TriggerSourceComboBox.BeginInvoke((MethodInvoker)delegate () {
                TriggerSourceComboBox.Enabled = true;
            });
            ReadLastCollectedDataButton.BeginInvoke((MethodInvoker)delegate () {
                ReadLastCollectedDataButton.Enabled = true;
            });
            LoadCSVButton.BeginInvoke((MethodInvoker)delegate () {
                LoadCSVButton.Enabled = true;
            });
            SaveCSVButton.BeginInvoke((MethodInvoker)delegate () {
                SaveCSVButton.Enabled = true;
            });
            StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = "Stopped"; });
            // Cleared here too, so RunStopButton_Click starts a new run on the next click even
            // when the loop ended by itself.
            FastDAQRunFlag = false;
            Console.WriteLine("FastDAQ Thread Complete");
        }
        /// <summary>
        /// Collects all data from the current scope run of FastDAQ
        /// </summary>
        protected virtual void ReadFastDAQData()
        {
            // Copies every page of each collected variable into currentData under DisplayLock. It
            // also records the last-run values, computes MaxNanoSeconds and asks for a redraw. It
            // is called from worker threads.
            MaxNanoSeconds = 10; // reset the max nanoseconds so that the new run can adjust it appropriately
            ushort page = 0;
            byte[] pageData = new byte[] { };
            ushort pagesAvailable = 0;
            int status = 0;
            string statusText = "Complete";

            // A zero rate returns before the lock is taken or the last-run values are changed.
            if (currentSampleRate == 0)
            {
                return;
            }
            // Uses the same integer conversion as Read: 125,000,000 gives 8 ns per sample. Each
            // property setter also stores its value in lastRunSettings.
            LastRunSampleInterval = 1000000000u / currentSampleRate;
            LastRunTriggerPosition = currentTriggerPosition;
            LastRunTrigger = currentTrigger;
            LastRunTimestamp = DateTime.Now;
            LastRunMemoryType = currentMemoryType;
            LastRunTriggerMode = currentTriggerMode;
            LoadLastRunSettingsButton.BeginInvoke((MethodInvoker)delegate () {
                LoadLastRunSettingsButton.Enabled = true;
            });
            // Prepare the buffers for the new data
            DisplayLock.WaitOne();
            // Every buffer is emptied, including hidden variables' buffers, so no variable keeps
            // data from an earlier run.
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                {
                    currentData[variable.Name].Clear();
                }
                else
                {
                    currentData[variable.Name] = new List<byte>();
                }
            }
            do
            {
                // Get all enabled variable data
                foreach (FastDAQVariable variable in variables.Values)
                {
                    // With the checkbox ticked, which is the designer default, hidden variables
                    // are fetched too. Otherwise only enabled ones are fetched, and the rest keep
                    // empty buffers that SaveCSVFile skips.
                    if (CollectHiddenDataCheckBox.Checked || variable.Enabled)
                    {
                        string pageText = variable.Name + string.Format(" Page {0}", page);
                        StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = pageText; });
                        // Each call overwrites pagesAvailable, and the outer loop's exit test uses
                        // whatever the last call returned.
                        status = variable.GetDataFunction(page, ref pageData, ref pagesAvailable);
                        // A nonzero status ends this page's variable loop and, through the while
                        // condition, the page loop. statusText becomes Error, but the bytes
                        // already read are kept and drawn.
                        if (status != 0)
                        {
                            statusText = "Error";
                            break;
                        }
                        currentData[variable.Name].AddRange(pageData);
                        if (pagesAvailable != 0)
                        {
                            // Progress is an integer percent capped at 100: page 3 of 8 gives 300
                            // / 8 = 37.
                            int progress = Math.Min(100, 100 * page / pagesAvailable);
                            FastDAQProgressBar.BeginInvoke((MethodInvoker)delegate () { FastDAQProgressBar.Value = progress; });
                        }
                        if (!FastDAQRunFlag && InvokeRequired) // For some reason, the FastDAQ UI appears to survive as a instance of InfoDialog, without containing it. 
                                                               // by checking for InvokeRequired (which returns false for this instance of the UI, we can detect if the
                                                               // app is in an active form or not, allowing us to break out of this while loop if the Stop button is pressed.
                        {
                            break;
                        }
                    }
                }
                // Checked again after each page, so Stop ends the transfer with status Stopped.
                // The data read so far is still measured and drawn below.
                if (!FastDAQRunFlag && InvokeRequired)
                {
                    statusText = "Stopped";
                    break;
                }
                // Pages are read from 0 through pagesAvailable inclusive.
                page++;
            } while (page <= pagesAvailable && status == 0);
            StatusLabel.BeginInvoke((MethodInvoker)delegate () { StatusLabel.Text = statusText; });

            // Compute total time of collected data
            foreach (List<byte> data in currentData.Values)
            {
                ulong totalNanoSeconds = (ulong)LastRunSampleInterval * (ulong)data.Count / 4;
                if (totalNanoSeconds > MaxNanoSeconds)
                {
                    MaxNanoSeconds = totalNanoSeconds;
                }
            }
            // UpdateScrollbar changes a control, so from a worker thread it is posted with
            // BeginInvoke; on the UI thread it runs directly.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate ()
                {
                    UpdateScrollbar();
                });
            }
            else
            {
                UpdateScrollbar();
            }

            // Auto-save runs while the lock is still held, so the file matches the buffers that
            // were just read.
            if (AutoSaveCSVCheckBox.Checked)
            {
                AutoSaveCSV();
            }
            // Set before the lock is released. The display thread sees it on its next check and
            // redraws even if the view has not moved.
            ChartUpdateFlag = true;
            DisplayLock.ReleaseMutex();
        }
        /// <summary>
        /// Starts the FastDAQ Chart Display Thread
        /// </summary>
        protected virtual void StartChartDisplayThread()
        {
            Console.WriteLine("Starting FastDAQ Chart Display Thread");
            // An alive thread is reused; raising the flag alone keeps its loop running.
            ChartDisplayRunFlag = true;
            if (ChartDisplayThread == null || !ChartDisplayThread.IsAlive)
            {
                ChartDisplayThread = new Thread(ChartDisplayThreadRun);
                ChartDisplayThread.IsBackground = true;
                ChartDisplayThread.Start();
            }
        }
        /// <summary>
        /// Stops the FastDAQ Chart Display Thread, and waits for it to complete
        /// </summary>
        protected virtual void StopChartDisplayThread()
        {
            Console.WriteLine("Stopping FastDAQ Chart Display Thread");
            // Join blocks the caller until the loop sees the flag, which takes at most one 50 ms
            // sleep or one redraw pass. The loop's chart updates use BeginInvoke, which does not
            // wait for the UI thread.
            ChartDisplayRunFlag = false;
            if (ChartDisplayThread != null && ChartDisplayThread.IsAlive)
            {
                ChartDisplayThread.Join();
            }
        }
        /// <summary>
        /// The run thread for the chart display
        /// </summary>
        protected virtual void ChartDisplayThreadRun()
        {
            // Turns each series' raw bytes in the visible X range into chart points, reduced to
            // one minimum and one maximum per block of about 1/1000 of the range. It redraws when
            // either bound has moved at least one division or ChartUpdateFlag is set; otherwise it
            // sleeps 50 ms.
            Thread.CurrentThread.Name = "FastDAQDisplayThread";
            Console.WriteLine("FastDAQ Chart Display Thread running");
            // XAxisChartArea holds the reference X view; the variable areas are aligned to it.
            Axis xAxis = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX;
            while (ChartDisplayRunFlag)
            {
                double axisChangeX = Math.Abs((LastDisplayedMinimum - xAxis.Minimum));
                // Example: with 1,000 ns per division, moving the view by 600 ns does not redraw,
                // but moving it by 1,000 ns does.
                if (Math.Abs(LastDisplayedMaximum - xAxis.Maximum) < xAxis.Interval && axisChangeX < xAxis.Interval && !ChartUpdateFlag)
                {
                    Thread.Sleep(50);
                }
                else
                {
                    DisplayLock.WaitOne();
                    // Cleared inside the lock, so a capture that finishes during this pass sets it
                    // again and causes one more pass.
                    ChartUpdateFlag = false;

                    LastDisplayedMinimum = xAxis.Minimum;
                    LastDisplayedMaximum = xAxis.Maximum;

                    // Sample indices of the view, widened by 100 samples on each side. A 0–10,000
                    // ns view at 5 ns per sample gives start -100 and stop 2,100.
                    int start = (int)(xAxis.Minimum / LastRunSampleInterval) - 100;
                    int stop = (int)(xAxis.Maximum / LastRunSampleInterval) + 100;

                    // Reduce points collected so only about 1000 points per period (GraphScopeLevel.Interval-ScopeLevel.Interval) are returned
                    double reductionSize = (stop - start) / 1000.0;

                    // Lessen the range of data causing issues in the chart
                    start = Math.Max(start - (int)reductionSize, 0);
                    // With 2,200 samples in range, reductionSize is 2.2. start becomes max(-102,
                    // 0) = 0, so the index never goes negative, and stop becomes 2,102.
                    stop = stop + (int)reductionSize;

                    foreach (Series series in FastDAQChart.Series)
                    {
                        // Every series was created under a variable's name, so this lookup always
                        // finds the matching variable.
                        FastDAQVariable variable = variables[series.Name];
                        Type type = variable.DataType;
                        // The size of one sample in bytes, used as the stride into data.
                        int variableSize = Marshal.SizeOf(variable.DataType);
                        byte[] data = new byte[] { };
                        // A copy of the buffer is taken. A variable with no buffer gets the open
                        // (MinValue, MaxValue) range and keeps the points it already shows.
                        if (currentData.Keys.Contains(series.Name) && currentData[series.Name] != null)
                        {
                            data = currentData[series.Name].ToArray();
                        }
                        else
                        {
                            dataMinMaxValues[series.Name] = new Tuple<double, double>(double.MinValue, double.MaxValue);
                            continue;
                        }

                        List<DataPoint> datapoints = new List<DataPoint>();

                        // Blocks are reductionSize samples wide. Each block adds its minimum point
                        // and, when that is at a different time, its maximum point, so short
                        // spikes survive the reduction at about two points per block.
                        double nextBlockStart = start;

                        double currentMinimum = double.MaxValue;
                        double blockCurrentMinimum = double.MaxValue;
                        double currentMaximum = double.MinValue;
                        double blockCurrentMaximum = double.MinValue;

                        double blockCurrentMaximumX = 0;
                        double blockCurrentMinimumX = 0;
                        double value = 0;
                        for (int i = start; i <= stop; i++)
                        {
                            // If we're crossing a block boundary...
                            if (i > nextBlockStart)
                            {
                                if(blockCurrentMaximum == double.MinValue || blockCurrentMaximum == double.MaxValue)
                                {
                                    continue;
                                }
                                // Min point
                                datapoints.Add(new DataPoint(blockCurrentMinimumX, blockCurrentMinimum));
                                // Max point
                                if(blockCurrentMinimumX != blockCurrentMaximumX)
                                {
                                    datapoints.Add(new DataPoint(blockCurrentMaximumX, blockCurrentMaximum));
                                }

                                blockCurrentMaximum = double.MinValue;
                                blockCurrentMinimum = double.MaxValue;
                                // Boundaries advance by a fractional step. With 2.2, the first
                                // block holds only sample 0, and later blocks hold two or three
                                // samples: 1–2, 3–4, 5–6, 7–8, 9–11 and so on.
                                nextBlockStart += reductionSize;
                            }

                            // Samples are read at a fixed stride of the variable's marshalled
                            // size. The loop stops at the end of the buffer, so the last whole
                            // sample is drawn and a partial trailing sample is never read.
                            int nextItemIndex = i * variableSize;
                            if(nextItemIndex > data.Length - variableSize)
                            {
                                break;
                            }
                            // Only uint, int and float are decoded; a variable of any other type
                            // contributes no points.
                            if (type == typeof(uint))
                            {
                                value = BitConverter.ToUInt32(data, nextItemIndex);
                            }
                            else if (type == typeof(int))
                            {
                                value = BitConverter.ToInt32(data, nextItemIndex);
                            }
                            else if (type == typeof(float))
                            {
                                value = BitConverter.ToSingle(data, nextItemIndex);
                            }
                            else
                            {
                                continue;
                            }
                            // Set the total minimum and maximum points
                            if(value < currentMinimum)
                            {
                                // The overall extremes across the range feed dataMinMaxValues for
                                // ZoomVertical's focus snapping.
                                currentMinimum = value;
                            }
                            if(value > currentMaximum)
                            {
                                currentMaximum = value;
                            }

                            // Set the minimum or maximum datapoint for this block of data
                            if (value < blockCurrentMinimum)
                            {
                                blockCurrentMinimum = value;
                                // X values are the sample index times the interval, in
                                // nanoseconds, which is the X axis unit.
                                blockCurrentMinimumX = i * LastRunSampleInterval;
                            }
                            if(value > blockCurrentMaximum)
                            {
                                blockCurrentMaximum = value;
                                blockCurrentMaximumX = i * LastRunSampleInterval;
                            }
                        }
                        // If no values were decoded, the maximum stays below the minimum, and the
                        // open range is stored.
                        if(currentMaximum >= currentMinimum)
                        {
                            dataMinMaxValues[series.Name] = new Tuple<double, double>(currentMinimum, currentMaximum);
                        }
                        else
                        {
                            dataMinMaxValues[series.Name] = new Tuple<double, double>(double.MinValue, double.MaxValue);
                        }
                        // Update the series on the control's main thread
                        FastDAQChart.BeginInvoke((MethodInvoker)delegate ()
                        {
                            SetSeriesPoints(series, datapoints);
                        });
                    }
                    DisplayLock.ReleaseMutex();
                }
            }
            Console.WriteLine("FastDAQ Chart Display Thread complete");
        }

        protected void SetSeriesPoints(Series series, List<DataPoint> dataPoints)
        {
            // Runs on the UI thread. An empty list leaves the placeholder point instead of no
            // points at all.
            series.Points.Clear();
            if(dataPoints.Count == 0)
            {
                series.Points.Add(new double[] { });
            }
            else
            {
                foreach (var point in dataPoints)
                {
                    series.Points.Add(point);
                }
            }

            // Points are sorted by X so FastLine draws left to right, even when a block's maximum
            // comes before its minimum in time, which reverses the order the display thread added
            // them in.
            series.Sort(PointSortOrder.Ascending, "X");

            dataPoints.Clear();
        }

        /// <summary>
        /// Clears all displayed data in the chart
        /// </summary>
        protected virtual void ClearCharts()
        {
            // Empties every series back to its placeholder point while holding DisplayLock.
            // RunFastDAQ calls it from the UI thread before a new run.
            DisplayLock.WaitOne();
            foreach (Series series in FastDAQChart.Series)
            {
                series.Points.Clear();
                series.Points.Add(new double[] { });
            }
            DisplayLock.ReleaseMutex();
        }
        /// <summary>
        /// Zooms the graph horizontally, setting adjusting the x-axis bounds accordingly
        /// </summary>
        /// <param name="focusTime">The graph x-postion where the center of the zoom should be based on</param>
        /// <param name="newLevel">The new zoom level / scope level of the horizontal axis</param>
        protected virtual void ZoomHorizontal(double focusTime, int newLevel)
        {
            // ZoomFlag stops the scrollbar handler and further wheel events while the bounds
            // change.
            ZoomFlag = true;

            // Clamp the focus to be at or below the data max time
            focusTime = Math.Min(focusTime, MaxNanoSeconds);

            // Keeps the time under the cursor fixed on screen: new minimum = focus − (focus − old
            // minimum) × ratio. Focus 500 ns, minimum 0 and ratio 0.5 give 250, and 500 stays
            // halfway across.
            double currentValue = ScopeTools.ScopeLevelToValue(XAxisScopeLevel);
            double newValue = ScopeTools.ScopeLevelToValue(newLevel);
            double ratio = newValue / currentValue;
            double currentMinimumValue = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX.Minimum;

            // Find new bounds
            double newMinimumValue = focusTime - (focusTime - currentMinimumValue) * ratio;

            // SetXAxisBounds may still reset the minimum to 0 when the new span is negative or
            // longer than the data.
            SetXAxisBounds(newMinimumValue, newLevel);

            ZoomFlag = false;
        }
        /// <summary>
        /// Zooms the graph vertically, setting adjusting the y-axis bounds accordingly
        /// </summary>
        /// <param name="focusVal">The graph y-postion where the center of the zoom should be based on</param>
        /// <param name="newLevel">The new zoom level / scope level of the vertical axis</param>
        protected virtual void ZoomVertical(double focusVal, int newLevel)
        {
            // Uses the same focus-keeping formula as ZoomHorizontal, applied to the variable
            // selected on the chosen Y axis. With X chosen, or no variable on that side, there is
            // nothing to zoom.
            ZoomFlag = true;
            FastDAQVariable variable;
            Axis yAxis;
            if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
            {
                variable = variables[LeftSelectedVariable.Name];
                yAxis = FastDAQChart.ChartAreas[variable.Name].AxisY;
            }
            else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
            {
                variable = variables[RightSelectedVariable.Name];
                yAxis = FastDAQChart.ChartAreas[variable.Name].AxisY2;
            }
            else
            {
                return;
            }

            // If the axis is in full view, snap to the top. If the axis is in full minimum view, snap to the bottom.
            if (dataMinMaxValues.ContainsKey(variable.Name)) {
                Tuple<double, double> minMaxValue = dataMinMaxValues[variable.Name];
                if (focusVal < minMaxValue.Item1) {
                    focusVal = minMaxValue.Item2;
                }
                else if (focusVal > minMaxValue.Item2) {
                    focusVal = minMaxValue.Item1;
                }
            }

            // The variable's own ZoomLevel is the starting level, so each variable keeps its own
            // vertical zoom.
            double currentValue = ScopeTools.ScopeLevelToValue(variable.ZoomLevel);
            double newValue = ScopeTools.ScopeLevelToValue(newLevel);
            double ratio = newValue / currentValue;
            double currentMinimumValue = yAxis.Minimum;

            // Find new bounds
            double newMinimumValue = focusVal - (focusVal - currentMinimumValue) * ratio;

            SetYAxisBounds(newMinimumValue, newLevel, variable);
            ZoomFlag = false;
        }
        /// <summary>
        /// Changes the horizontal axis min and max
        /// </summary>
        /// <param name="minimum">The new minimum x-axis value the axis should be set to, updates the max to maximum = 10x</param>
        /// <param name="scopeLevel">The scope level leading to the interval, the scope level of the new axis</param>
        protected virtual void SetXAxisBounds(double minimum, int scopeLevel)
        {
            // Not enough points for full graph, return to graph start
            double interval = ScopeTools.ScopeLevelToValue(scopeLevel);
            // Example: with MaxNanoSeconds 20,480 and a 5,000 ns division, ten divisions are
            // 50,000 ns, which is more than 20,480, so the view starts at 0. A negative minimum
            // also becomes 0.
            if (minimum < 0 || interval * 10 > MaxNanoSeconds)
            {
                minimum = 0;
            }

            ChartArea primArea = FastDAQChart.ChartAreas["XAxisChartArea"];
            double oldMinX = primArea.AxisX.Minimum;
            primArea.AxisX.Interval = interval;
            // IntervalOffset puts gridlines on multiples of the interval. With interval 10 and
            // minimum 23, the remainder is 3, the offset is 7 and the first line is at 30. The "+
            // interval, % interval" step turns a negative remainder positive: minimum -23 gives
            // offset 3 and a line at -20.
            primArea.AxisX.IntervalOffset = interval - ((minimum % interval) + interval) % interval;
            // Every area gets the same X range, so the overlays stay aligned with XAxisChartArea.
            foreach (ChartArea area in FastDAQChart.ChartAreas)
            {
                area.AxisX.Minimum = minimum;
                area.AxisX.Maximum = minimum + 10 * interval;
            }

            int oldLevel = XAxisScopeLevel;
            XAxisScopeLevel = scopeLevel;

            // Labels are rebuilt when the level changed, when the title was never set, or when the
            // minimum moved. The title is rebuilt only in the first two cases, because only the
            // level can change its unit.
            if (oldLevel != XAxisScopeLevel || string.IsNullOrWhiteSpace(primArea.AxisX.Title))
            {
                SetXAxisLabels();
                SetXAxisTitle();
            }
            else if (primArea.AxisX.Minimum != oldMinX)
            {
                SetXAxisLabels();
            }

            // When the scrollbar caused this call, writing back to it is skipped.
            if (!ScrollFlag)
            {
                UpdateScrollbar();
            }
            if (ManipulatingAxis == AxisName.X)
            {
                // Shown in the unit chosen by GetXAxisUnitDivisor: 2,500 ns with a divisor of
                // 1,000 shows 2.5.
                AxisMinTextBox.Text = (minimum / GetXAxisUnitDivisor()).ToString("0.##");
            }
        }

        protected virtual void SetXAxisTitle()
        {
            // Chooses the unit by the largest power of 1,000 that divides the division size:
            // 2,000,000 ns gives Milliseconds, while 2,500 ns gives Nanoseconds.
            ChartArea area = FastDAQChart.ChartAreas["XAxisChartArea"];
            double interval = area.AxisX.Interval;
            if (interval % 1000000000 == 0)
            {
                area.AxisX.Title = "Time (Seconds)";
            }
            else if (interval % 1000000 == 0)
            {
                area.AxisX.Title = "Time (Milliseconds)";
            }
            else if (interval % 1000 == 0)
            {
                area.AxisX.Title = "Time (Microseconds)";
            }
            else
            {
                area.AxisX.Title = "Time (Nanoseconds)";
            }
        }
        protected virtual void SetXAxisLabels()
        {
            // Replaces the automatic labels with one label per division on multiples of the
            // interval, starting from the floored minimum. With interval 2,000 and minimum 3,000,
            // labels sit at 2,000, 4,000 and so on, shown as 2, 4 and so on with divisor 1,000 and
            // no decimals.
            uint divisor = GetXAxisUnitDivisor();

            ChartArea area = FastDAQChart.ChartAreas["XAxisChartArea"];
            double interval = area.AxisX.Interval;

            area.AxisX.CustomLabels.Clear();
            double start = Math.Floor(area.AxisX.Minimum / interval) * interval;
            double stop = area.AxisX.Maximum;

            for (double pos = start; pos <= stop; pos += interval)
            {
                double p = pos / divisor;
                // Each label's range reaches one interval either side of pos, so the chart centres
                // the text on pos.
                area.AxisX.CustomLabels.Add(pos - interval, pos + interval, p.ToString("0"), 0, LabelMarkStyle.None);
            }
        }
        protected virtual void SetYAxisLabels()
        {
            // Labels only the left and right selected variables, each on the axis of its side.
            // decimal keeps repeated steps exact, so ten steps of 0.1 land on 1.0 and the stop
            // test behaves.
            foreach (FastDAQVariable variable in variables.Values)
            {
                Axis yAxis;
                if (LeftSelectedVariable == variable)
                {
                    yAxis = FastDAQChart.ChartAreas[variable.Name].AxisY;
                }
                else if (RightSelectedVariable == variable)
                {
                    yAxis = FastDAQChart.ChartAreas[variable.Name].AxisY2;
                }
                else
                {
                    continue;
                }

                decimal d_interval = (decimal)yAxis.Interval;

                decimal start = Math.Floor((decimal)yAxis.Minimum / d_interval) * d_interval;
                decimal stop = (decimal)yAxis.Maximum;

                // Clear out and set the canned labels on the y-axis
                yAxis.CustomLabels.Clear();
                for (decimal pos = start; pos <= stop; pos = pos + d_interval)
                {
                    yAxis.CustomLabels.Add((double)(pos - d_interval), (double)(pos + d_interval), pos.ToString("0.##"), 0, LabelMarkStyle.None);
                }
            }
        }
        protected virtual void UpdateScrollbar()
        {
            // Update scrollbars
            double oneDivValue = ScopeTools.ScopeLevelToValue(XAxisScopeLevel);
            double oldMinX = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX.Minimum;
            if ((int)(MaxNanoSeconds / (ulong)oneDivValue) + 3 <= 10) // Plus three for padding
            {
                HorizontalChartScrollbar.Enabled = false;
            }
            else
            {
                HorizontalChartScrollbar.Enabled = true;
                HorizontalChartScrollbar.Maximum = Math.Max(0, (int)(MaxNanoSeconds / (ulong)oneDivValue) - 7);
                HorizontalChartScrollbar.Value = Math.Max(0, (int)Math.Round((oldMinX / oneDivValue)));
            }
        }
        /// <summary>
        /// Changes the vertical axis min and max
        /// </summary>
        /// <param name="minimum">The new minimum y-axis value the axis should be set to, updates the max to maximum = 10x</param>
        /// <param name="scopeLevel">The scope level leading to the interval, the scope level of the new axis</param>
        /// <param name="variable">The axis variable to update the axis of</param>
        protected virtual void SetYAxisBounds(double minimum, int scopeLevel, FastDAQVariable variable)
        {
            // Clamps the minimum so the ten-division window stays inside HardMinimum..HardMaximum.
            // HardMaximum 100 with interval 5 allows a minimum of at most 50. HardMinimum is
            // applied last, so it wins when the window is wider than the hard range.
            ChartArea area = FastDAQChart.ChartAreas[variable.Name];
            double interval = ScopeTools.ScopeLevelToValue(scopeLevel);

            minimum = Math.Min(minimum, (variable.HardMaximum - (interval * 10))); // Do not exceed max
            minimum = Math.Max(minimum, variable.HardMinimum);               // dont go below min

            area.AxisY.Minimum = minimum;
            area.AxisY.Maximum = minimum + 10 * interval;
            area.AxisY.Interval = interval;
            // Uses the same gridline-offset formula as SetXAxisBounds.
            area.AxisY.IntervalOffset = interval - ((minimum % interval) + interval) % interval;

            // Y2 copies Y, so the bounds hold whichever side the variable is on.
            area.AxisY2.Minimum = minimum;
            area.AxisY2.Maximum = area.AxisY.Maximum;
            area.AxisY2.Interval = interval;
            area.AxisY2.IntervalOffset = area.AxisY.IntervalOffset;

            // Stored on the variable, so later wheel steps and manual minimum entries start from
            // this level.
            variable.ZoomLevel = scopeLevel;

            SetYAxisLabels();
            // The minimum box is updated only for the variable whose axis is currently being
            // edited.
            if ((variable == LeftSelectedVariable && ManipulatingAxis == AxisName.Y) || (variable == RightSelectedVariable && ManipulatingAxis == AxisName.Y2))
            {
                AxisMinTextBox.Text = minimum.ToString("0.##");
            }
        }
        /// <summary>
        /// Gets the x-axis unit divisor based on the current interval unit
        /// </summary>
        /// <returns></returns>
        protected virtual uint GetXAxisUnitDivisor()
        {
            uint divisor;
            // Uses the same divisibility test as SetXAxisTitle, but on XAxisScopeLevel rather than
            // the axis interval. The two agree once SetXAxisBounds has applied the level.
            double interval = ScopeTools.ScopeLevelToValue(XAxisScopeLevel);

            if (interval % 1000000000 == 0)
            {
                divisor = uint.Parse("1000000000");
            }
            else if (interval % 1000000 == 0)
            {
                divisor = uint.Parse("1000000");
            }
            else if (interval % 1000 == 0)
            {
                divisor = uint.Parse("1000");
            }
            else
            {
                divisor = uint.Parse("1");
            }

            return divisor;
        }
        /// <summary>
        /// Sets the minimum value based on the entered minimum, adjusting the x or y axis based on which axis is being edited.
        ///  If no minimum is entered, the value is set equal to the current minimum
        /// </summary>
        protected virtual void SetManualMinimum()
        {
            // Parsed with the current culture. For X the entry is in displayed units, so 2.5 with
            // divisor 1,000 sets 2,500 ns. Y entries are in the variable's own units. Text that
            // does not parse is replaced with the current minimum.
            if (double.TryParse(AxisMinTextBox.Text, out double val))
            {
                if (ManipulatingAxis == AxisName.X)
                {
                    uint unitDiv = GetXAxisUnitDivisor();
                    SetXAxisBounds(val * unitDiv, XAxisScopeLevel);
                }
                else if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
                {
                    SetYAxisBounds(val, LeftSelectedVariable.ZoomLevel, LeftSelectedVariable);
                }
                else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
                {
                    SetYAxisBounds(val, RightSelectedVariable.ZoomLevel, RightSelectedVariable);
                }
            }
            else
            {
                if (ManipulatingAxis == AxisName.X)
                {
                    Axis xAxis = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX;
                    uint unitDiv = GetXAxisUnitDivisor();
                    double interval = xAxis.Interval;
                    AxisMinTextBox.Text = (xAxis.Minimum / unitDiv).ToString("0.##");
                }
                else if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
                {
                    Axis yAxis = FastDAQChart.ChartAreas[LeftSelectedVariable.Name].AxisY;
                    AxisMinTextBox.Text = yAxis.Minimum.ToString("0.##");
                }
                else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
                {
                    Axis yAxis = FastDAQChart.ChartAreas[RightSelectedVariable.Name].AxisY2;
                    AxisMinTextBox.Text = yAxis.Minimum.ToString("0.##");
                }
                else
                {
                    AxisMinTextBox.Text = "";
                }
            }
        }
        protected virtual void SaveCSVFile(string fileName)
        {
            // Writes a header block, a blank line, a column title row and one row per sample
            // index, stopping at the first index where no column has a value. Only variables with
            // bytes in currentData get a column, in variables order. Each value is read as 4 bytes
            // at index × 4.
            int index = 0;
            List<string> fileLines = new List<string>();

            // Setup headers
            int triggerSourceIndex = triggerSourceIndeces[LastRunTrigger];
            // The date uses a 24-hour clock, in the same format that LoadCSVFile parses.
            fileLines.Add($"Date,{LastRunTimestamp:MM/dd/yyyy HH:mm:ss}");
            fileLines.Add($"Trigger Source,{TriggerSourceComboBox.Items[triggerSourceIndex]}");
            fileLines.Add($"Sample Interval,{LastRunSampleInterval}");
            fileLines.Add($"Trigger Position,{LastRunTriggerPosition}");
            fileLines.Add("");

            // Setup time axes (fileLines + units)
            StringBuilder title = new StringBuilder("Time (ms),Time (µs),Time (ns)");
            List<byte[]> fileBytes = new List<byte[]>();
            List<Type> variableTypes = new List<Type>();
            foreach (FastDAQVariable variable in variables.Values)
            {
                if(currentData.ContainsKey(variable.Name) && currentData[variable.Name].Count > 0)
                {
                    title.Append($",{variable.Name}");
                    fileBytes.Add(currentData[variable.Name].ToArray());
                    variableTypes.Add(variable.DataType);
                }
            }
            fileLines.Add(title.ToString());
            while (index >= 0)
            {
                // Calculate number of ms, us, and ns
                long totalTime = (uint)LastRunSampleInterval * index;
                // The sample time is split into whole ms, µs and ns: 5 ns × 250,000 = 1,250,000 ns
                // gives 1 ms, 250 µs and 0 ns.
                long totalMs = totalTime / 1000000;
                totalTime = totalTime % 1000000;
                long totalUs = totalTime / 1000;
                totalTime = totalTime % 1000;

                // Setup line with units
                StringBuilder line = new StringBuilder($"{totalMs}, {totalUs}, {totalTime}");
                // Starts true and is cleared by any column that has a value at this index; a row
                // with no values ends the file.
                bool allLinesIncomplete = true;
                for (int i = 0; i < fileBytes.Count; i++)
                {
                    if (fileBytes[i].Length - 4 > index * 4)
                    {
                        allLinesIncomplete = false;
                        if (variableTypes[i] == typeof(uint))
                        {
                            uint value = BitConverter.ToUInt32(fileBytes[i], index * 4);
                            line.Append($",{value}");
                        }
                        if (variableTypes[i] == typeof(int))
                        {
                            int value = BitConverter.ToInt32(fileBytes[i], index * 4);
                            line.Append($",{value}");
                        }
                        if (variableTypes[i] == typeof(float))
                        {
                            float value = BitConverter.ToSingle(fileBytes[i], index * 4);
                            // Floats are written with the invariant culture, so the decimal point
                            // is always '.' and cannot split a CSV field. LoadCSVFile parses them
                            // back with the same culture.
                            line.Append($",{value.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
                        }
                    }
                }
                if (allLinesIncomplete) {
                    // All lines are now incomplete, break out of loop
                    break;
                }
                fileLines.Add(line.ToString());
                index++;
            } // End of writerows for
                // Write the file
            File.WriteAllLines(fileName, fileLines, Encoding.UTF8);
            // The folder of the last saved file becomes the default for the dialogs, auto-save and
            // the folder button.
            Settings.SetValue("Directory", Path.GetDirectoryName(fileName));
        }

        /// <summary>
        /// Reads a file back in the SaveCSVFile format. Header lines restore last-run values and
        /// push them to the controls, the title row maps columns to variables, and every other line
        /// is parsed into bytes. Lines are sorted by substring checks in order, so any line
        /// matching none of the header keys is treated as data.
        /// </summary>
        protected virtual void LoadCSVFile(string fileName)
        {
            List<string> lines;
            try{
                lines = File.ReadAllLines(fileName).ToList();
            } catch {
                AEMessageBox.Show("Failed to open file", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }
            int lineIndex = 0;
            // Used for MaxNanoSeconds when no Sample Interval line is seen. A Sample Interval line
            // that fails to parse sets it to 0, because TryParse always assigns its out argument.
            uint interval = 5;

            Dictionary<int, FastDAQVariable> variableIndeces = new Dictionary<int, FastDAQVariable>();
            // The lock is held for all parsing. The catch below releases it and rethrows any
            // exception.
            DisplayLock.WaitOne();
            try
            {

            // Prepare the buffers for the new data
            foreach (FastDAQVariable variable in variables.Values)
            {
                if (currentData.Keys.Contains(variable.Name))
                {
                    currentData[variable.Name].Clear();
                }
                else
                {
                    currentData[variable.Name] = new List<byte>();
                }
                // Every variable is disabled first. Each change raises EnabledChanged, which hides
                // the series, and the title row enables only the variables present in the file.
                variable.Enabled = false;
            }

            foreach (string line in lines)
            {
                if (line.Contains("Date"))
                {
                    string[] dateString = line.Split(',');
                    if (dateString.Length == 2)
                    {
                        DateTime date;
                        // Parsed with the same pattern SaveCSVFile writes. A date that does not
                        // match leaves LastRunTimestamp unchanged.
                        if (DateTime.TryParseExact(dateString[1], "MM/dd/yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out date))
                        {
                            LastRunTimestamp = date;
                        }
                    }
                }
                else if (line.Contains("Trigger Source"))
                {
                    string[] triggerSourceString = line.Split(',');
                    if (triggerSourceString.Length == 2)
                    {
                        int index = TriggerSourceComboBox.Items.IndexOf(triggerSourceString[1]);
                        if (index >= 0 && index < TriggerSourceComboBox.Items.Count)
                        {
                            // Setting SelectedIndex raises
                            // TriggerSourceComboBox_SelectedIndexChanged, which sends this trigger
                            // to the device.
                            LastRunTrigger = triggerSourceIndeces[index];
                            TriggerSourceComboBox.SelectedIndex = index;
                        }
                    }
                }
                else if (line.Contains("Sample Interval"))
                {
                    string[] intervalString = line.Split(',');
                    if (intervalString.Length == 2 && uint.TryParse(intervalString[1], out interval))
                    {
                        LastRunSampleInterval = interval;
                        // Setting Value raises SampleIntervalNumUpDown_ValueChanged, which sends
                        // the matching rate to the device.
                        SampleIntervalNumUpDown.Value = interval;
                    }
                }
                else if (line.Contains("Trigger Position"))
                {
                    string[] triggerPosString = line.Split(',');
                    if (triggerPosString.Length == 2 && ushort.TryParse(triggerPosString[1], out ushort triggerPos))
                    {
                        LastRunTriggerPosition = triggerPos;
                        // Setting Value raises TriggerPositionNumUpDown_ValueChanged, which sends
                        // the position to the device.
                        TriggerPositionNumUpDown.Value = triggerPos;
                    }
                }
                else if (line.Contains("Time (ms)"))
                {
                    string[] variableNames = line.Split(',');
                    // Columns 0–2 hold the time values. From column 3 on, each title that names a
                    // known variable is bound to its column index and enabled; unknown names leave
                    // their columns unread.
                    for (int i = 3; i < variableNames.Length; i++)
                    {
                        string variableName = variableNames[i].Trim();
                        if (variables.ContainsKey(variableName))
                        {
                            variableIndeces[i] = variables[variableName];
                            variables[variableName].Enabled = true;
                        }
                    }
                }
                else
                {
                    // Parse value line
                    string[] valuesString = line.Split(',');
                    // Each bound column's text is parsed with the variable's DataType and appended
                    // as 4 bytes, the layout ReadFastDAQData produces.
                    for (int i = 3; i < valuesString.Length; i++)
                    {
                        if (variableIndeces.ContainsKey(i))
                        {
                            FastDAQVariable variable = variableIndeces[i];
                            if (variable.DataType == typeof(float))
                            {
                                if(!float.TryParse(valuesString[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float floatValue))
                                {
                                    // On a bad value the lock is released before returning. The
                                    // buffers keep what was parsed up to that point.
                                    AEMessageBox.Show("Failed to parse string: \"" + valuesString[i] + "\" to float", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return; 
                                }
                                currentData[variable.Name].AddRange(BitConverter.GetBytes(floatValue));
                            }
                            if (variable.DataType == typeof(uint))
                            {
                                if(!uint.TryParse(valuesString[i], out uint uintValue))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + valuesString[i] + "\" to unsigned int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return; 

                                }
                                currentData[variable.Name].AddRange(BitConverter.GetBytes(uintValue));
                            }
                            if (variable.DataType == typeof(int))
                            {
                                if(!int.TryParse(valuesString[i], out int intValue))
                                {
                                    AEMessageBox.Show("Failed to parse string: \"" + valuesString[i] + "\" to int", MessageButtons.OK, MessageBoxIcon.None);
                                    DisplayLock.ReleaseMutex();
                                    return; 

                                }
                                currentData[variable.Name].AddRange(BitConverter.GetBytes(intValue));
                            }
                        }
                        
                    }
                    // Each line that reaches this branch adds one interval to the loaded length;
                    // for example, 4,096 such lines at 5 ns give 20,480 ns.
                    lineIndex++;
                }
            }

            MaxNanoSeconds = (ulong)lineIndex * interval;
            UpdateScrollbar();
            // Asks the display thread to draw the loaded data.
            ChartUpdateFlag = true;
            }
            catch
            {
                DisplayLock.ReleaseMutex();
                throw;
            }
            DisplayLock.ReleaseMutex();
        }
        protected virtual void AutoSaveCSV()
        {
            // Builds <folder>\FastDAQCapture_MM_dd_yyyy_HH_mm_ss.csv from the saved Directory or
            // the default FastDAQ folder. Two captures in the same second get the same name, and
            // File.WriteAllLines replaces the earlier file.
            StringBuilder fileName = new StringBuilder();
            if (Settings.ValueKeys.Contains("Directory"))
            {
                fileName.Append(Settings.Values["Directory"]);
            }
            else
            {
                fileName.Append(AppConstants.DOCUMENTS_DIRECTORY);
                fileName.Append("FastDAQ");
            }
            fileName.Append("\\FastDAQCapture");
            fileName.Append(DateTime.Now.ToString("_MM_dd_yyyy_HH_mm_ss"));
            fileName.Append(".csv");

            SaveCSVFile(fileName.ToString());
        }

        protected virtual void FastDAQChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging keeps the value grabbed at mouse-down under the cursor. If the pointer now
            // reads 600 ns where 500 ns was grabbed, the minimum drops by 100 and the pointer
            // reads 500 again. That is why GraphDragCurrentX and GraphDragCurrentY stay fixed for
            // the whole drag.
            if (GraphDragFlag)
            {
                if (ManipulatingAxis == AxisName.X)
                {
                    Axis xAxis = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX;

                    double x = 0;
                    try
                    {
                        // A failed pixel-to-value conversion skips this move instead of shifting
                        // the axis.
                        x = xAxis.PixelPositionToValue(e.X);
                    }
                    catch
                    {
                        return;
                    }
                    double distX = x - GraphDragCurrentX;

                    if (Math.Abs(distX) > 0)
                    {
                        double newMinX = xAxis.Minimum - distX;
                        // Do not allow setting the bounds any greater than MaxNanoSeconds
                        if (newMinX > MaxNanoSeconds)
                        {
                            newMinX = MaxNanoSeconds;
                        }
                        SetXAxisBounds(newMinX, XAxisScopeLevel);
                    }
                }
                else if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
                {
                    ChartArea area = FastDAQChart.ChartAreas[LeftSelectedVariable.Name];
                    Axis yAxis = area.AxisY;

                    FastDAQVariable variable = variables[area.Name];

                    double y = 0;
                    try
                    {
                        y = yAxis.PixelPositionToValue(e.Y);
                    }
                    catch
                    {
                        return;
                    }
                    double distY = y - GraphDragCurrentY;

                    if (Math.Abs(distY) > 0)
                    {
                        double newMinY = yAxis.Minimum - distY;
                        // SetYAxisBounds keeps the dragged window inside the variable's hard
                        // limits.
                        SetYAxisBounds(newMinY, variable.ZoomLevel, variable);
                    }
                }
                else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
                {
                    ChartArea area = FastDAQChart.ChartAreas[RightSelectedVariable.Name];
                    Axis yAxis = area.AxisY2;

                    FastDAQVariable variable = variables[area.Name];

                    double y = 0;
                    try
                    {
                        y = yAxis.PixelPositionToValue(e.Y);
                    }
                    catch
                    {
                        return;
                    }
                    double distY = y - GraphDragCurrentY;

                    if (Math.Abs(distY) > 0)
                    {
                        double newMinY = yAxis.Minimum - distY;
                        SetYAxisBounds(newMinY, variable.ZoomLevel, variable);
                    }
                }
            }
        }
        protected virtual void FastDAQChart_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel up (positive Delta) lowers the level to zoom in, and wheel down raises it. X
            // levels stay within 0..28; Y levels stay within the variable's
            // ZoomLevelMinimum..ZoomLevelMaximum.
            FastDAQChart.Focus();
            // Zoom
            if (e.Button == MouseButtons.None)
            {
                // If inside chart area (Not outer area or legend
                if (e.X < 0 || e.Y < 0 || e.X > FastDAQChart.Width || e.Y > FastDAQChart.Height)
                {
                    return;
                }
                // Wheel events that arrive while a zoom is still applying are dropped.
                if (ZoomFlag)
                {
                    return;
                }
                try
                {
                    // Is within x-axis
                    if (ManipulatingAxis == AxisName.X)
                    {
                        Axis xAxis = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX;
                        double x = xAxis.PixelPositionToValue(e.X);
                        // Zooms only when the pointer is inside the current X range.
                        if (x < xAxis.Minimum || x > xAxis.Maximum)
                        {
                            return;
                        }
                        if (e.Delta > 0 && XAxisScopeLevel > 0)
                        {
                            ZoomHorizontal(x, XAxisScopeLevel - 1);
                        }
                        else if (e.Delta < 0 && XAxisScopeLevel <= 27)
                        {
                            ZoomHorizontal(x, XAxisScopeLevel + 1);
                        }
                        return;
                    }

                    // Is within a y-axis
                    Axis yAxis;
                    FastDAQVariable variable;
                    if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
                    {
                        variable = variables[LeftSelectedVariable.Name];
                        yAxis = FastDAQChart.ChartAreas[variable.Name].AxisY;
                    }
                    else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
                    {
                        variable = variables[RightSelectedVariable.Name];
                        yAxis = FastDAQChart.ChartAreas[variable.Name].AxisY2;
                    }
                    else
                    {
                        return;
                    }
                    double y = yAxis.PixelPositionToValue(e.Y);
                    if (y < yAxis.Minimum || y > yAxis.Maximum)
                    {
                        return;
                    }
                    if (e.Delta > 0 && variable.ZoomLevel > variable.ZoomLevelMinimum)
                    {
                        ZoomVertical(y, variable.ZoomLevel - 1);
                    }
                    else if (e.Delta < 0 && variable.ZoomLevel < variable.ZoomLevelMaximum)
                    {
                        ZoomVertical(y, variable.ZoomLevel + 1);
                    }
                }
                catch
                { //This is to prevent an exception thrown if the cursor scrolls over a non-axis while still in one of the axis areas.
                }
            }
        }
        /// <summary>
        /// Device reads the data from the Read button and updates the UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }
        /// <summary>
        /// Set the Force Trigger bit of FastDAQ to on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ForceTriggerButton_Click(object sender, EventArgs e)
        {
            // Sends only the second control flag, which this form uses for Force Trigger.
            device.SetFastDAQControl(false, true, false);
        }
        /// <summary>
        /// Starts or stops the FastDAQ Thread, per the state of the button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RunStopButton_Click(object sender, EventArgs e)
        {
            // The same flag the capture loop polls decides whether this click stops or starts.
            if (FastDAQRunFlag)
            {
                StopFastDAQ();
            }
            else
            {
                RunFastDAQ();
            }
        }
        /// <summary>
        /// Sets the Trigger Source / triggering control bit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void TriggerSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while Read fills the control, and when the selection is cleared to -1.
            if (ReadFlag || TriggerSourceComboBox.SelectedIndex < 0)
            {
                return;
            }

            ushort selectedTrigger = triggerSourceIndeces[TriggerSourceComboBox.SelectedIndex];
            // On success, the cached code follows the selection. On failure, the selection goes
            // back to the cached code, which raises this handler again and sends that code.
            if (device.SetFastDAQTriggerSource(selectedTrigger) == 0)
            {
                currentTrigger = selectedTrigger;
            }
            else
            {
                TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[currentTrigger];
            }
        }
        /// <summary>
        /// Sets the trigger position, in percentage, sets the trigger position control bits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void TriggerPositionNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ReadFlag)
            {
                return;
            }

            // The designer limits this control to 0..65535, so the ushort cast keeps the value.
            if (device.SetFastDAQTriggerPosition((ushort)TriggerPositionNumUpDown.Value) == 0)
            {
                currentTriggerPosition = (ushort)TriggerPositionNumUpDown.Value;
            }
            else
            {
                TriggerPositionNumUpDown.Value = currentTriggerPosition;
            }
        }
        /// <summary>
        /// Sets the sample rate (entered in ns, set in MHz)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SampleIntervalNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // A zero interval is ignored, so nothing is divided by it.
            if (ReadFlag || SampleIntervalNumUpDown.Value == 0)
            {
                return;
            }

            // Decimal division, then truncation: 8 ns gives 125,000,000, and 3 ns gives
            // 333,333,333.
            uint period = (uint)(1000000000 / SampleIntervalNumUpDown.Value);
            if (device.SetFastDAQSampleRate(period) == 0)
            {
                currentSampleRate = period;
            }
            else if (currentSampleRate != 0)
            {
                // The control is put back only when a previous rate is known.
                SampleIntervalNumUpDown.Value = 1000000000 / currentSampleRate;
            }
        }
        protected virtual void TriggerModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is sent to the device. FastDAQThreadRun reads currentTriggerMode after each
            // capture to decide whether to re-arm. The item text, not the index, is saved.
            if(TriggerModeComboBox.SelectedIndex >= 0)
            {
                currentTriggerMode = TriggerModeComboBox.SelectedIndex;
                Settings.SetValue("TriggerMode", TriggerModeComboBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Sets the trigger memory mode, changes the trigger source control bits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void TriggerMemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReadFlag)
            {
                return;
            }
            if (TriggerMemoryModeComboBox.SelectedIndex < 0)
            {
                return;
            }

            // The combo index is the memory type code sent to the device.
            if (device.SetFastDAQMemoryType((ushort)TriggerMemoryModeComboBox.SelectedIndex) == 0)
            {
                currentMemoryType = (ushort)TriggerMemoryModeComboBox.SelectedIndex;
            }
            else
            {
                TriggerMemoryModeComboBox.SelectedIndex = currentMemoryType;
            }
        }
        protected virtual void FastDAQForm_VisibleChanged(object sender, EventArgs e)
        {
            if (device == null)
            {
                return;
            }
            // Becoming visible reads the device and starts drawing. Becoming hidden stops the
            // display thread and asks the capture loop to end.
            if (Visible)
            {
                Read();
                StartChartDisplayThread();
            }
            else
            {
                StopChartDisplayThread();
                StopFastDAQ();
            }
        }
        protected virtual void HorizontalChartScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while a drag or zoom is setting the axis, because SetXAxisBounds itself
            // updates the bar then.
            if (!GraphDragFlag && !ZoomFlag)
            {
                ScrollFlag = true;
                // The bar value counts divisions: value 7 at 1,000 ns per division starts the view
                // at 7,000 ns.
                double scopeIntervalValue = ScopeTools.ScopeLevelToValue(XAxisScopeLevel);
                SetXAxisBounds(HorizontalChartScrollbar.Value * scopeIntervalValue, XAxisScopeLevel);
                ScrollFlag = false;
            }
        }
        protected virtual void FastDAQForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handlers are removed so later changes to the device's variables no longer call
            // into this form.
            StopChartDisplayThread();
            StopFastDAQ();
            foreach (FastDAQVariable variable in variables.Values)
            {
                variable.AxisChanged -= FastDAQVariable_AxisChanged;
                variable.EnabledChanged -= FastDAQVariable_EnabledChanged;
            }
        }
        protected virtual void FastDAQChart_MouseEnter(object sender, EventArgs e)
        {
        }
        protected virtual void FastDAQChart_MouseLeave(object sender, EventArgs e)
        {
            // Moves focus from the chart to its parent when the pointer leaves.
            FastDAQChart.Parent.Select();
        }
        protected virtual void FastDAQChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any drag; MouseMove stops moving the axes.
            GraphDragFlag = false;
        }
        protected virtual void SaveCSVButton_Click(object sender, EventArgs e)
        {
            // Refused during a run, because the capture thread is still filling currentData.
            if (FastDAQRunFlag)
            {
                AEMessageBox.Show("Cannot save file while FastDAQ is running", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }
            // In auto-save mode this button only chooses the folder. The file itself is written by
            // ReadFastDAQData after each capture.
            if (AutoSaveCSVCheckBox.Checked)
            {
                if(Settings.ValueKeys.Contains("Directory"))
                {
                    AutoSaveFolderDialog.SelectedPath = Settings.Values["Directory"];
                }
                if (AutoSaveFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    Settings.SetValue("Directory", AutoSaveFolderDialog.SelectedPath);
                }
            }
            else
            {
                if (Settings.ValueKeys.Contains("Directory"))
                {
                    SaveCSVFileDialog.InitialDirectory = Settings.Values["Directory"]; ;
                }
                if (SaveCSVFileDialog.ShowDialog() == DialogResult.OK)
                {
                    SaveCSVFile(SaveCSVFileDialog.FileName);
                }
            }
        }
        protected virtual void LoadCSVButton_Click(object sender, EventArgs e)
        {
            // Refused during a run, because loading would replace the buffers the capture thread
            // is writing.
            if (FastDAQRunFlag)
            {
                AEMessageBox.Show("Cannot load file while FastDAQ is running", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }
            if (Settings.ValueKeys.Contains("Directory"))
            {
                OpenCSVFileDialog.InitialDirectory = Settings.Values["Directory"];
            }
            if (OpenCSVFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The folder is saved before loading, so it is kept even if the file fails to
                // parse.
                Settings.SetValue("Directory", Path.GetDirectoryName(OpenCSVFileDialog.FileName));
                LoadCSVFile(OpenCSVFileDialog.FileName);
            }
        }
        protected virtual void VariableListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking an enabled variable makes it the selection on its own side. A disabled
            // variable only updates the button texts.
            if (VariableListBox.SelectedIndex >= 0)
            {
                HideShowVariableButton.Enabled = true;
                MoveToAxisButton.Enabled = true;
                FastDAQVariable variable = VariableListBox.SelectedItem as FastDAQVariable;
                if (variable.Enabled)
                {
                    HideShowVariableButton.Text = "Hide";
                    SetSelectedVariable(variable);
                }
                else
                {
                    HideShowVariableButton.Text = "Show";
                }
                if (variable.Axis == AxisSelection.Left)
                {
                    MoveToAxisButton.Text = "Move To Right Axis";
                }
                else
                {
                    MoveToAxisButton.Text = "Move To Left Axis";
                }
            }
            else
            {
                HideShowVariableButton.Enabled = false;
                MoveToAxisButton.Enabled = false;
            }
        } // End of VariableListBox_SelectedIndexChanged

        protected virtual void VariableListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-drawn row: the name in black, or gray when disabled. An enabled row also gets
            // a 20×6 swatch of the series color at x 160 and an L or R at x 185, bold black when
            // it is that side's selection and dark gray otherwise.
            e.DrawBackground();
            if (e.Index >= 0 && VariableListBox.Items.Count > 0) {
                FastDAQVariable variable = VariableListBox.Items[e.Index] as FastDAQVariable;
                var state = e.State;
                Color textColor = Color.Black;

                e.DrawBackground();
                Graphics g = e.Graphics;
                if(!variable.Enabled)
                {
                    textColor = Color.Gray;
                }
                else
                {
                    var textWidth = g.MeasureString(variable.Name, VariableListBox.Font).Width;

                    // Vertical middle of the row minus 3, so the 6 px swatch is centred.
                    int yMiddle = e.Bounds.Y + e.Bounds.Height / 2 - 3;
                    g.FillRectangle(new SolidBrush(variable.Color), 160, yMiddle, 20, 6);

                    if (variable.Axis == AxisSelection.Right)
                    {
                        if (RightSelectedVariable != null && RightSelectedVariable.Name == variable.Name)
                        {
                            g.DrawString("R", new Font(VariableListBox.Font, FontStyle.Bold), new SolidBrush(Color.Black), 185, yMiddle-2);
                        }
                        else
                        {
                            g.DrawString("R", VariableListBox.Font, new SolidBrush(Color.DarkGray), 185, yMiddle-2);
                        }
                    }
                    else
                    {
                        if (LeftSelectedVariable != null && LeftSelectedVariable.Name == variable.Name)
                        {
                            g.DrawString("L", new Font(VariableListBox.Font, FontStyle.Bold), new SolidBrush(Color.Black), 185, yMiddle-2);
                        }
                        else
                        {
                            g.DrawString("L", VariableListBox.Font, new SolidBrush(Color.DarkGray), 185, yMiddle-2);
                        }
                    }
                }

                // Draw the current item text
                g.DrawString(VariableListBox.Items[e.Index].ToString(), VariableListBox.Font, new SolidBrush(textColor), VariableListBox.GetItemRectangle(e.Index).Location);
            }

            // If the ListBox has focus, draw a focus rectangle around the selected item.
            e.DrawFocusRectangle();
        } // End of VariableListBox_DrawItem
        protected virtual void HideShowVariableButton_Click(object sender, EventArgs e)
        {
            FastDAQVariable variable = VariableListBox.SelectedItem as FastDAQVariable;
            // Only flips the flag; FastDAQVariable_EnabledChanged updates the chart, the selection
            // and the settings.
            variable.Enabled = !variable.Enabled;
        }
        protected virtual void FastDAQVariable_EnabledChanged(object sender, EventArgs e)
        {
            // The sender must be a FastDAQVariable whose series and area carry its name.
            FastDAQVariable variable = sender as FastDAQVariable;

            // Disable/enable the series
            Series series = FastDAQChart.Series[variable.Name];
            if (variable.Enabled)
            {
                series.Enabled = true;
                // Enabling shows the series and makes it the selection on its side.
                FastDAQChart.ChartAreas[series.Name].AxisY2.Enabled = AxisEnabled.True;

                // Set the variable to be selected (show on screen, etc)
                SetSelectedVariable(variable);
            }
            else
            {
                series.Enabled = false;
                FastDAQChart.ChartAreas[series.Name].AxisY2.Enabled = AxisEnabled.False;

                // Deactivated -> if was left or right, change left/right to first item of opposite type
                if (LeftSelectedVariable == variable || RightSelectedVariable == variable)
                {
                    // The first enabled variable on the same side, in dictionary order, takes
                    // over. If none is enabled, the slot keeps pointing at the variable that was
                    // just disabled.
                    foreach (FastDAQVariable newVariable in variables.Values)
                    {
                        if (newVariable.Enabled && newVariable.Axis == variable.Axis)
                        {
                            SetSelectedVariable(newVariable);
                            break;
                        }
                    }
                }
            }

            // Update the variables list UI / buttons
            VariableListBox.Invalidate();
            if (VariableListBox.SelectedItem == variable)
            {
                if(variable.Enabled)
                {
                    HideShowVariableButton.Text = "Hide";
                }
                else
                {
                    HideShowVariableButton.Text = "Show";
                }
            }
            // Saved as "True" or "False", which ParseWorkspaceDynamicSettings reads with
            // Boolean.TryParse.
            variableSettings.Children[variable.Name].SetValue(nameof(variable.Enabled), variable.Enabled.ToString());
        }
        protected virtual void FastDAQVariable_AxisChanged(object sender, EventArgs e)
        {
            FastDAQVariable variable = sender as FastDAQVariable;
            // Saved even for a disabled variable, so the side is kept for when it is shown again.
            variableSettings.Children[variable.Name].SetValue(nameof(variable.Axis), variable.Axis.ToString());
            if (!variable.Enabled) {
                return;
            }
            // If newly selected axis is the selected axis for that axis type, change the selected axis variable to something else
            if (variable == RightSelectedVariable || variable == LeftSelectedVariable) {
                // Axis already holds the new side, so this picks a variable on the old side to
                // fill the gap. Example: A was left-selected and moves right; enabled B on the
                // left becomes the left selection, and the call below makes A the right selection.
                foreach (FastDAQVariable newVariable in variables.Values) {
                    if (newVariable.Enabled && newVariable.Axis != variable.Axis) {
                        SetSelectedVariable(newVariable);
                        break;
                    }
                }
            }

            // Update the variable list UI and buttons
            if (VariableListBox.SelectedItem == variable)
            {
                if (variable.Axis == AxisSelection.Left)
                {
                    MoveToAxisButton.Text = "Move To Right Axis";
                }
                else
                {
                    MoveToAxisButton.Text = "Move To Left Axis";
                }
            }

            // Set the newly selected variable
            SetSelectedVariable(variable);
        }
        protected virtual void VariableListBox_DoubleClick(object sender, EventArgs e)
        {
            FastDAQVariable variable = VariableListBox.SelectedItem as FastDAQVariable;
            if(variable == null)
            {
                return;
            }
            // A double-click toggles visibility, the same as the Hide/Show button.
            variable.Enabled = !variable.Enabled;
        }
        protected virtual void MoveToAxisButton_Click(object sender, EventArgs e)
        {
            if (VariableListBox.SelectedItem != null)
            {
                FastDAQVariable variable = VariableListBox.SelectedItem as FastDAQVariable;
                // Setting Axis raises AxisChanged, which updates the selection, the button text
                // and the settings.
                if (variable.Axis == AxisSelection.Left)
                {
                    variable.Axis = AxisSelection.Right;
                }
                else
                {
                    variable.Axis = AxisSelection.Left;
                }
            }
        }
        protected virtual void FastDAQChart_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on an axis makes it the chosen axis. A left click on the plot, grid or a
            // series starts a drag and records the values under the pointer for MouseMove.
            FastDAQChart.Focus();
            HitTestResult result = FastDAQChart.HitTest(e.X, e.Y);
            if (result != null && result.Object != null && result.Object is Axis) // Dragged on chart axis
            {
                Axis axis = (Axis)result.Object;
                SetManipulatingAxis(axis.AxisName);
            }
            else if (e.Button == MouseButtons.Left && result != null && result.Object != null && result.Object is ChartArea || (result.Object is Grid || result.Object is Series))
            {
                GraphDragFlag = true;
                GraphDragCurrentX = FastDAQChart.ChartAreas["XAxisChartArea"].AxisX.PixelPositionToValue(e.X);
                if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
                {
                    ChartArea area = FastDAQChart.ChartAreas[LeftSelectedVariable.Name];
                    GraphDragCurrentY = area.AxisY.PixelPositionToValue(e.Y);
                }
                else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
                {
                    ChartArea area = FastDAQChart.ChartAreas[RightSelectedVariable.Name];
                    GraphDragCurrentY = area.AxisY2.PixelPositionToValue(e.Y);
                }
            }
        }
        protected virtual void RestoreAxisBoundsButton_Click(object sender, EventArgs e)
        {
            // Returns X to 0 at the default level and every variable's Y axis to its defaults,
            // hidden variables included.
            SetXAxisBounds(0, defaultXAxisScopeLevel);
            foreach (FastDAQVariable variable in variables.Values)
            {
                SetYAxisBounds(variable.DefaultMinimum, variable.DefaultZoomLevel, variable);
            }
        }
        protected virtual void ReadLastCollectedDataButton_Click(object sender, EventArgs e)
        {
            // In case just data being read then resend info
            if (currentSampleRate != 0)
            {
                LastRunSampleInterval = 1000000000u / currentSampleRate;
            }
            // Check for data
            bool preDataCollected = false;
            bool triggerPositionReached = false;
            bool triggerDetected = false;
            bool dataCollected = false;
            bool updateComplete = false;
            // A nonzero status returns silently. The message appears only when the status call
            // succeeds but no data is ready.
            int status = device.GetFastDAQStatus(ref preDataCollected, ref triggerPositionReached, ref triggerDetected, ref dataCollected, ref updateComplete);

            if (status != 0)
                return;

            if (!dataCollected)
            {
                AEMessageBox.Show("No FastDAQ Data Available", MessageButtons.OK, MessageBoxIcon.None);
                return;
            }
            // Runs ReadFastDAQData off the UI thread. FastDAQRunFlag is raised because, on a
            // worker thread, ReadFastDAQData stops between pages when the flag is false. Pressing
            // the button that now reads Stop clears it and ends the read.
            Thread t = new Thread(() => {
                RunStopButton.BeginInvoke((MethodInvoker)delegate () { RunStopButton.Text = "Stop"; });
                FastDAQRunFlag = true;
                ReadFastDAQData();
                FastDAQRunFlag = false;
                RunStopButton.BeginInvoke((MethodInvoker)delegate () { RunStopButton.Text = "Run"; });
            });
            t.Start();
        }

        protected virtual void InfoButton_Click(object sender, EventArgs e)
        {
            InfoToolTip.Show("Click an axis title to\nmanipulate that axis.\n\nUse the mousewheel to\nzoom on the axis\n\nClick and drag to move\nalong the axis.", InfoButton);
        }
        protected virtual void AxisMinTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the minimum. SuppressKeyPress keeps the key from reaching the text
            // box.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SetManualMinimum();
            }
        }
        protected virtual void AxisMinTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box applies whatever was typed, the same as pressing Enter.
            SetManualMinimum();
        }
        protected virtual void FastDAQChart_Paint(object sender, PaintEventArgs e)
        {
            // Draws a short tick at the start of the chosen axis: 5 px down from the X minimum, 8
            // px left of the left axis, or 8 px right of the right axis. In the designer,
            // XAxisChartArea's Y axis spans 0 to 10, so value 0 is the bottom of the plot.
            if (FastDAQChart.ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea area = FastDAQChart.ChartAreas["XAxisChartArea"];
            try
            {
                if (ManipulatingAxis == AxisName.X)
                {
                    Point start = new Point((int)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum), (int)area.AxisY.ValueToPixelPosition(0));
                    Point end = new Point(start.X, start.Y + 5);

                    e.Graphics.DrawLine(new Pen(Color.Black), start, end);
                }
                else if (ManipulatingAxis == AxisName.Y && LeftSelectedVariable != null)
                {
                    Point start = new Point((int)area.AxisX.ValueToPixelPosition(area.AxisX.Minimum), (int)area.AxisY.ValueToPixelPosition(0));
                    Point end = new Point(start.X - 8, start.Y);

                    e.Graphics.DrawLine(new Pen(LeftSelectedVariable.Color), start, end);
                }
                else if (ManipulatingAxis == AxisName.Y2 && RightSelectedVariable != null)
                {
                    Point start = new Point((int)area.AxisX.ValueToPixelPosition(area.AxisX.Maximum), (int)area.AxisY.ValueToPixelPosition(area.AxisY.Minimum));
                    Point end = new Point(start.X + 8, start.Y);

                    e.Graphics.DrawLine(new Pen(RightSelectedVariable.Color), start, end);
                }
            }
            catch // this function is called pretty rapidly and ChartAreas[variable.Name] might point to an area that is actively being deleted. Subsequently, catch and skip failed iteration.
            { }
        }
        protected virtual void FastDAQChart_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                // Runs on every chart layout so the minimum box follows the axis.
                SetManualAxisBoundsLocations();
            }
            catch { } // The sender object didn't have chart bounds when this was called, so do nothing and move on
        }
        protected virtual void ManuallyEditAxisMinCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Showing or hiding the box changes whether it is placed, so the controls are set up
            // again.
            SetupManualBoundsControls();
        }
        protected virtual void FastDAQChart_SizeChanged(object sender, EventArgs e)
        {
            // Axis pixel positions change with the chart size, so the minimum box is moved again.
            SetupManualBoundsControls();
        }
        protected virtual void LoadLastRunSettingsButton_Click(object sender, EventArgs e)
        {
            // ReadFlag is false here, so each assignment raises its change handler and sends the
            // value to the device. Trigger mode is restored by combo index.
            SampleIntervalNumUpDown.Value = LastRunSampleInterval;
            TriggerSourceComboBox.SelectedIndex = triggerSourceIndeces[LastRunTrigger];
            TriggerPositionNumUpDown.Value = LastRunTriggerPosition;
            TriggerMemoryModeComboBox.SelectedIndex = LastRunMemoryType;
            TriggerModeComboBox.SelectedIndex = LastRunTriggerMode;
        }
        protected virtual void OpenFastDAQFolderButton_Click(object sender, EventArgs e)
        {
            string directory;
            // Uses the last save or load folder, or the default FastDAQ folder when none is saved.
            if (Settings.ValueKeys.Contains("Directory")) {
                directory = Settings.Values["Directory"];
            }
            else {
                directory = AppConstants.DOCUMENTS_DIRECTORY + "FastDAQ";
            }

            if (Directory.Exists(directory)) {
                // Process.Start with a folder path opens it in the shell; a missing folder opens
                // nothing.
                Process.Start(directory); // Open's explorer at the specified directory.
            }
        }
        protected virtual void AutoSaveCSVCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The button text shows whether it picks a folder (auto-save) or saves one file.
            if (AutoSaveCSVCheckBox.Checked)
            {
                SaveCSVButton.Text = "Set Path";
            }
            else
            {
                SaveCSVButton.Text = "Save CSV";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it releases
            // the tooltip too.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.FastDAQParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.OpenFastDAQFolderButton = new VFP.Forms.BaseControls.AEButton();
            this.AutoSaveCSVCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.LoadLastRunSettingsButton = new VFP.Forms.BaseControls.AEButton();
            this.LoadCSVButton = new VFP.Forms.BaseControls.AEButton();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SaveCSVButton = new VFP.Forms.BaseControls.AEButton();
            this.RunStopButton = new VFP.Forms.BaseControls.AEButton();
            this.ForceTriggerButton = new VFP.Forms.BaseControls.AEButton();
            this.TriggerMemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.MemoryLabel = new VFP.Forms.BaseControls.AELabel();
            this.TriggerModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.TriggerModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.TriggerPositionLabel = new VFP.Forms.BaseControls.AELabel();
            this.TriggerPositionNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleIntervalNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SampleIntervalLabel = new VFP.Forms.BaseControls.AELabel();
            this.TriggerSourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.TriggerSourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatusLabel = new VFP.Forms.BaseControls.AELabel();
            this.FastDAQChart = new VFP.Forms.BaseControls.AEChart();
            this.HorizontalChartScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
            this.FastDAQProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.SaveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.VariableListBox = new VFP.Forms.BaseControls.AEListBox();
            this.HideShowVariableButton = new VFP.Forms.BaseControls.AEButton();
            this.MoveToAxisButton = new VFP.Forms.BaseControls.AEButton();
            this.RestoreAxisBoundsButton = new VFP.Forms.BaseControls.AEButton();
            this.ReadLastCollectedDataButton = new VFP.Forms.BaseControls.AEButton();
            this.InfoButton = new VFP.Forms.BaseControls.AEButton();
            this.InfoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.OpenCSVFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.AxisMinTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ManuallyEditAxisMinCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.AutoSaveFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.CollectHiddenDataCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 473);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(994, 24);
            // 
            // FastDAQParametersGroupBox
            // 
            this.FastDAQParametersGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FastDAQParametersGroupBox.BorderWidth = 1F;
            this.FastDAQParametersGroupBox.Controls.Add(this.OpenFastDAQFolderButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.AutoSaveCSVCheckBox);
            this.FastDAQParametersGroupBox.Controls.Add(this.LoadLastRunSettingsButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.LoadCSVButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.ReadButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.SaveCSVButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.RunStopButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.ForceTriggerButton);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerMemoryModeComboBox);
            this.FastDAQParametersGroupBox.Controls.Add(this.MemoryLabel);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerModeComboBox);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerModeLabel);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerPositionLabel);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerPositionNumUpDown);
            this.FastDAQParametersGroupBox.Controls.Add(this.SampleIntervalNumUpDown);
            this.FastDAQParametersGroupBox.Controls.Add(this.SampleIntervalLabel);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerSourceComboBox);
            this.FastDAQParametersGroupBox.Controls.Add(this.TriggerSourceLabel);
            this.FastDAQParametersGroupBox.Location = new System.Drawing.Point(477, 325);
            this.FastDAQParametersGroupBox.Name = "FastDAQParametersGroupBox";
            this.FastDAQParametersGroupBox.Size = new System.Drawing.Size(517, 142);
            this.FastDAQParametersGroupBox.TabIndex = 3;
            this.FastDAQParametersGroupBox.TabStop = false;
            // 
            // OpenFastDAQFolderButton
            // 
            this.OpenFastDAQFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenFastDAQFolderButton.BackgroundImage = global::VFP.Properties.Resources.Open;
            this.OpenFastDAQFolderButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OpenFastDAQFolderButton.Location = new System.Drawing.Point(491, 87);
            this.OpenFastDAQFolderButton.Name = "OpenFastDAQFolderButton";
            this.OpenFastDAQFolderButton.Size = new System.Drawing.Size(20, 20);
            this.OpenFastDAQFolderButton.TabIndex = 26;
            this.OpenFastDAQFolderButton.UseVisualStyleBackColor = false;
            this.OpenFastDAQFolderButton.Click += new System.EventHandler(this.OpenFastDAQFolderButton_Click);
            // 
            // AutoSaveCSVCheckBox
            // 
            this.AutoSaveCSVCheckBox.AutoSize = true;
            this.AutoSaveCSVCheckBox.Location = new System.Drawing.Point(388, 90);
            this.AutoSaveCSVCheckBox.Name = "AutoSaveCSVCheckBox";
            this.AutoSaveCSVCheckBox.Size = new System.Drawing.Size(97, 17);
            this.AutoSaveCSVCheckBox.TabIndex = 25;
            this.AutoSaveCSVCheckBox.Text = "Auto-Save CSV";
            this.AutoSaveCSVCheckBox.UseVisualStyleBackColor = false;
            this.AutoSaveCSVCheckBox.CheckedChanged += new System.EventHandler(this.AutoSaveCSVCheckBox_CheckedChanged);
            // 
            // LoadLastRunSettingsButton
            // 
            this.LoadLastRunSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LoadLastRunSettingsButton.Enabled = false;
            this.LoadLastRunSettingsButton.Location = new System.Drawing.Point(4, 85);
            this.LoadLastRunSettingsButton.Name = "LoadLastRunSettingsButton";
            this.LoadLastRunSettingsButton.Size = new System.Drawing.Size(149, 23);
            this.LoadLastRunSettingsButton.TabIndex = 24;
            this.LoadLastRunSettingsButton.Text = "Load Last Run Settings";
            this.LoadLastRunSettingsButton.UseVisualStyleBackColor = false;
            this.LoadLastRunSettingsButton.Click += new System.EventHandler(this.LoadLastRunSettingsButton_Click);
            // 
            // LoadCSVButton
            // 
            this.LoadCSVButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.LoadCSVButton.Location = new System.Drawing.Point(416, 113);
            this.LoadCSVButton.Name = "LoadCSVButton";
            this.LoadCSVButton.Size = new System.Drawing.Size(97, 23);
            this.LoadCSVButton.TabIndex = 16;
            this.LoadCSVButton.Text = "Load CSV";
            this.LoadCSVButton.UseVisualStyleBackColor = false;
            this.LoadCSVButton.Click += new System.EventHandler(this.LoadCSVButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.ReadButton.Location = new System.Drawing.Point(4, 113);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(97, 23);
            this.ReadButton.TabIndex = 15;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SaveCSVButton
            // 
            this.SaveCSVButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.SaveCSVButton.Location = new System.Drawing.Point(313, 113);
            this.SaveCSVButton.Name = "SaveCSVButton";
            this.SaveCSVButton.Size = new System.Drawing.Size(97, 23);
            this.SaveCSVButton.TabIndex = 14;
            this.SaveCSVButton.Text = "Save CSV";
            this.SaveCSVButton.UseVisualStyleBackColor = false;
            this.SaveCSVButton.Click += new System.EventHandler(this.SaveCSVButton_Click);
            // 
            // RunStopButton
            // 
            this.RunStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.RunStopButton.Location = new System.Drawing.Point(107, 113);
            this.RunStopButton.Name = "RunStopButton";
            this.RunStopButton.Size = new System.Drawing.Size(97, 23);
            this.RunStopButton.TabIndex = 13;
            this.RunStopButton.Text = "Run";
            this.RunStopButton.UseVisualStyleBackColor = false;
            this.RunStopButton.Click += new System.EventHandler(this.RunStopButton_Click);
            // 
            // ForceTriggerButton
            // 
            this.ForceTriggerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.ForceTriggerButton.Enabled = false;
            this.ForceTriggerButton.Location = new System.Drawing.Point(210, 113);
            this.ForceTriggerButton.Name = "ForceTriggerButton";
            this.ForceTriggerButton.Size = new System.Drawing.Size(97, 23);
            this.ForceTriggerButton.TabIndex = 11;
            this.ForceTriggerButton.Text = "Force Trigger";
            this.ForceTriggerButton.UseVisualStyleBackColor = false;
            this.ForceTriggerButton.Click += new System.EventHandler(this.ForceTriggerButton_Click);
            // 
            // TriggerMemoryModeComboBox
            // 
            this.TriggerMemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TriggerMemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TriggerMemoryModeComboBox.FormattingEnabled = true;
            this.TriggerMemoryModeComboBox.Items.AddRange(new object[] {
            "FPGA RAM",
            "External RAM"});
            this.TriggerMemoryModeComboBox.Location = new System.Drawing.Point(386, 32);
            this.TriggerMemoryModeComboBox.Name = "TriggerMemoryModeComboBox";
            this.TriggerMemoryModeComboBox.Size = new System.Drawing.Size(125, 21);
            this.TriggerMemoryModeComboBox.TabIndex = 9;
            this.TriggerMemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.TriggerMemoryModeComboBox_SelectedIndexChanged);
            // 
            // MemoryLabel
            // 
            this.MemoryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryLabel.AutoSize = true;
            this.MemoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MemoryLabel.Location = new System.Drawing.Point(280, 36);
            this.MemoryLabel.Name = "MemoryLabel";
            this.MemoryLabel.Size = new System.Drawing.Size(74, 13);
            this.MemoryLabel.TabIndex = 8;
            this.MemoryLabel.Text = "Memory Mode";
            // 
            // TriggerModeComboBox
            // 
            this.TriggerModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TriggerModeComboBox.FormattingEnabled = true;
            this.TriggerModeComboBox.Items.AddRange(new object[] {
            "Single Sequence",
            "Normal"});
            this.TriggerModeComboBox.Location = new System.Drawing.Point(118, 59);
            this.TriggerModeComboBox.Name = "TriggerModeComboBox";
            this.TriggerModeComboBox.Size = new System.Drawing.Size(125, 21);
            this.TriggerModeComboBox.TabIndex = 7;
            this.TriggerModeComboBox.SelectedIndexChanged += new System.EventHandler(this.TriggerModeComboBox_SelectedIndexChanged);
            // 
            // TriggerModeLabel
            // 
            this.TriggerModeLabel.AutoSize = true;
            this.TriggerModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TriggerModeLabel.Location = new System.Drawing.Point(10, 62);
            this.TriggerModeLabel.Name = "TriggerModeLabel";
            this.TriggerModeLabel.Size = new System.Drawing.Size(70, 13);
            this.TriggerModeLabel.TabIndex = 6;
            this.TriggerModeLabel.Text = "Trigger Mode";
            // 
            // TriggerPositionLabel
            // 
            this.TriggerPositionLabel.AutoSize = true;
            this.TriggerPositionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TriggerPositionLabel.Location = new System.Drawing.Point(10, 35);
            this.TriggerPositionLabel.Name = "TriggerPositionLabel";
            this.TriggerPositionLabel.Size = new System.Drawing.Size(97, 13);
            this.TriggerPositionLabel.TabIndex = 5;
            this.TriggerPositionLabel.Text = "Trigger Position (%)";
            // 
            // TriggerPositionNumUpDown
            // 
            this.TriggerPositionNumUpDown.Location = new System.Drawing.Point(118, 33);
            this.TriggerPositionNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TriggerPositionNumUpDown.MonitorModeDependent = false;
            this.TriggerPositionNumUpDown.Name = "TriggerPositionNumUpDown";
            this.TriggerPositionNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TriggerPositionNumUpDown.Size = new System.Drawing.Size(125, 20);
            this.TriggerPositionNumUpDown.TabIndex = 4;
            this.TriggerPositionNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TriggerPositionNumUpDown.ValueChanged += new System.EventHandler(this.TriggerPositionNumUpDown_ValueChanged);
            // 
            // SampleIntervalNumUpDown
            // 
            this.SampleIntervalNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SampleIntervalNumUpDown.Location = new System.Drawing.Point(386, 7);
            this.SampleIntervalNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SampleIntervalNumUpDown.MonitorModeDependent = false;
            this.SampleIntervalNumUpDown.Name = "SampleIntervalNumUpDown";
            this.SampleIntervalNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SampleIntervalNumUpDown.Size = new System.Drawing.Size(125, 20);
            this.SampleIntervalNumUpDown.TabIndex = 3;
            this.SampleIntervalNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SampleIntervalNumUpDown.ValueChanged += new System.EventHandler(this.SampleIntervalNumUpDown_ValueChanged);
            // 
            // SampleIntervalLabel
            // 
            this.SampleIntervalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SampleIntervalLabel.AutoSize = true;
            this.SampleIntervalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SampleIntervalLabel.Location = new System.Drawing.Point(280, 10);
            this.SampleIntervalLabel.Name = "SampleIntervalLabel";
            this.SampleIntervalLabel.Size = new System.Drawing.Size(100, 13);
            this.SampleIntervalLabel.TabIndex = 2;
            this.SampleIntervalLabel.Text = "Sample Interval (ns)";
            // 
            // TriggerSourceComboBox
            // 
            this.TriggerSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TriggerSourceComboBox.FormattingEnabled = true;
            this.TriggerSourceComboBox.Location = new System.Drawing.Point(118, 6);
            this.TriggerSourceComboBox.Name = "TriggerSourceComboBox";
            this.TriggerSourceComboBox.Size = new System.Drawing.Size(125, 21);
            this.TriggerSourceComboBox.TabIndex = 1;
            this.TriggerSourceComboBox.SelectedIndexChanged += new System.EventHandler(this.TriggerSourceComboBox_SelectedIndexChanged);
            // 
            // TriggerSourceLabel
            // 
            this.TriggerSourceLabel.AutoSize = true;
            this.TriggerSourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TriggerSourceLabel.Location = new System.Drawing.Point(10, 9);
            this.TriggerSourceLabel.Name = "TriggerSourceLabel";
            this.TriggerSourceLabel.Size = new System.Drawing.Size(77, 13);
            this.TriggerSourceLabel.TabIndex = 0;
            this.TriggerSourceLabel.Text = "Trigger Source";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Location = new System.Drawing.Point(227, 419);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(244, 16);
            this.StatusLabel.TabIndex = 12;
            this.StatusLabel.Text = "Stopped";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FastDAQChart
            // 
            this.FastDAQChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FastDAQChart.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.Interval = 10D;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.Maximum = 10D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 85F;
            chartArea1.InnerPlotPosition.Width = 80F;
            chartArea1.InnerPlotPosition.X = 12F;
            chartArea1.Name = "XAxisChartArea";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.Y = 3F;
            this.FastDAQChart.ChartAreas.Add(chartArea1);
            this.FastDAQChart.Location = new System.Drawing.Point(6, 26);
            this.FastDAQChart.Name = "FastDAQChart";
            this.FastDAQChart.Size = new System.Drawing.Size(988, 266);
            this.FastDAQChart.TabIndex = 13;
            this.FastDAQChart.SizeChanged += new System.EventHandler(this.FastDAQChart_SizeChanged);
            this.FastDAQChart.Paint += new System.Windows.Forms.PaintEventHandler(this.FastDAQChart_Paint);
            this.FastDAQChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FastDAQChart_MouseDown);
            this.FastDAQChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FastDAQChart_MouseMove);
            this.FastDAQChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FastDAQChart_MouseUp);
            this.FastDAQChart.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FastDAQChart_MouseWheel);
            // 
            // HorizontalChartScrollbar
            // 
            this.HorizontalChartScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HorizontalChartScrollbar.Enabled = false;
            this.HorizontalChartScrollbar.Location = new System.Drawing.Point(35, 300);
            this.HorizontalChartScrollbar.MonitorModeDependent = false;
            this.HorizontalChartScrollbar.Name = "HorizontalChartScrollbar";
            this.HorizontalChartScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.HorizontalChartScrollbar.Size = new System.Drawing.Size(920, 19);
            this.HorizontalChartScrollbar.TabIndex = 15;
            this.HorizontalChartScrollbar.ValueChanged += new System.EventHandler(this.HorizontalChartScrollbar_ValueChanged);
            // 
            // FastDAQProgressBar
            // 
            this.FastDAQProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FastDAQProgressBar.Location = new System.Drawing.Point(227, 438);
            this.FastDAQProgressBar.Name = "FastDAQProgressBar";
            this.FastDAQProgressBar.Size = new System.Drawing.Size(244, 23);
            this.FastDAQProgressBar.TabIndex = 16;
            // 
            // SaveCSVFileDialog
            // 
            this.SaveCSVFileDialog.Filter = "CSV Files|*.csv";
            // 
            // VariableListBox
            // 
            this.VariableListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.VariableListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.VariableListBox.FormattingEnabled = true;
            this.VariableListBox.Location = new System.Drawing.Point(6, 325);
            this.VariableListBox.Name = "VariableListBox";
            this.VariableListBox.Size = new System.Drawing.Size(215, 108);
            this.VariableListBox.TabIndex = 17;
            this.VariableListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.VariableListBox_DrawItem);
            this.VariableListBox.SelectedIndexChanged += new System.EventHandler(this.VariableListBox_SelectedIndexChanged);
            this.VariableListBox.DoubleClick += new System.EventHandler(this.VariableListBox_DoubleClick);
            // 
            // HideShowVariableButton
            // 
            this.HideShowVariableButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HideShowVariableButton.Location = new System.Drawing.Point(6, 438);
            this.HideShowVariableButton.Name = "HideShowVariableButton";
            this.HideShowVariableButton.Size = new System.Drawing.Size(71, 23);
            this.HideShowVariableButton.TabIndex = 18;
            this.HideShowVariableButton.Text = "Hide";
            this.HideShowVariableButton.UseVisualStyleBackColor = false;
            this.HideShowVariableButton.Click += new System.EventHandler(this.HideShowVariableButton_Click);
            // 
            // MoveToAxisButton
            // 
            this.MoveToAxisButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MoveToAxisButton.Location = new System.Drawing.Point(83, 438);
            this.MoveToAxisButton.Name = "MoveToAxisButton";
            this.MoveToAxisButton.Size = new System.Drawing.Size(138, 23);
            this.MoveToAxisButton.TabIndex = 19;
            this.MoveToAxisButton.Text = "Move To Right Axis";
            this.MoveToAxisButton.UseVisualStyleBackColor = false;
            this.MoveToAxisButton.Click += new System.EventHandler(this.MoveToAxisButton_Click);
            // 
            // RestoreAxisBoundsButton
            // 
            this.RestoreAxisBoundsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RestoreAxisBoundsButton.Location = new System.Drawing.Point(227, 326);
            this.RestoreAxisBoundsButton.Name = "RestoreAxisBoundsButton";
            this.RestoreAxisBoundsButton.Size = new System.Drawing.Size(95, 42);
            this.RestoreAxisBoundsButton.TabIndex = 20;
            this.RestoreAxisBoundsButton.Text = "Restore Default\r\nAxis Bounds";
            this.RestoreAxisBoundsButton.UseVisualStyleBackColor = false;
            this.RestoreAxisBoundsButton.Click += new System.EventHandler(this.RestoreAxisBoundsButton_Click);
            // 
            // ReadLastCollectedDataButton
            // 
            this.ReadLastCollectedDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadLastCollectedDataButton.Location = new System.Drawing.Point(376, 325);
            this.ReadLastCollectedDataButton.Name = "ReadLastCollectedDataButton";
            this.ReadLastCollectedDataButton.Size = new System.Drawing.Size(95, 43);
            this.ReadLastCollectedDataButton.TabIndex = 16;
            this.ReadLastCollectedDataButton.Text = "Read Last\r\nCollected Data";
            this.ReadLastCollectedDataButton.UseVisualStyleBackColor = false;
            this.ReadLastCollectedDataButton.Click += new System.EventHandler(this.ReadLastCollectedDataButton_Click);
            // 
            // InfoButton
            // 
            this.InfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoButton.BackgroundImage = global::VFP.Properties.Resources.InfoItalic;
            this.InfoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoButton.Location = new System.Drawing.Point(961, 293);
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.Size = new System.Drawing.Size(30, 30);
            this.InfoButton.TabIndex = 21;
            this.InfoToolTip.SetToolTip(this.InfoButton, "Click an axis title to \r\nmanipulate that axis.\r\n\r\nUse the mousewheel to\r\nzoom on th" +
        "e axis\r\n\r\nClick and drag to move\r\nalong the axis.");
            this.InfoButton.UseVisualStyleBackColor = false;
            this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // AxisMinTextBox
            // 
            this.AxisMinTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AxisMinTextBox.Location = new System.Drawing.Point(83, 251);
            this.AxisMinTextBox.MonitorModeDependent = false;
            this.AxisMinTextBox.Name = "AxisMinTextBox";
            this.AxisMinTextBox.Size = new System.Drawing.Size(63, 20);
            this.AxisMinTextBox.TabIndex = 22;
            this.AxisMinTextBox.Visible = false;
            this.AxisMinTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AxisMinTextBox_KeyDown);
            this.AxisMinTextBox.Leave += new System.EventHandler(this.AxisMinTextBox_Leave);
            // 
            // ManuallyEditAxisMinCheckBox
            // 
            this.ManuallyEditAxisMinCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ManuallyEditAxisMinCheckBox.AutoSize = true;
            this.ManuallyEditAxisMinCheckBox.Location = new System.Drawing.Point(35, 277);
            this.ManuallyEditAxisMinCheckBox.Name = "ManuallyEditAxisMinCheckBox";
            this.ManuallyEditAxisMinCheckBox.Size = new System.Drawing.Size(152, 17);
            this.ManuallyEditAxisMinCheckBox.TabIndex = 23;
            this.ManuallyEditAxisMinCheckBox.Text = "Manually Edit Axis Minimum";
            this.ManuallyEditAxisMinCheckBox.UseVisualStyleBackColor = false;
            this.ManuallyEditAxisMinCheckBox.CheckedChanged += new System.EventHandler(this.ManuallyEditAxisMinCheckBox_CheckedChanged);
            // 
            // CollectHiddenDataCheckBox
            // 
            this.CollectHiddenDataCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CollectHiddenDataCheckBox.AutoSize = true;
            this.CollectHiddenDataCheckBox.Checked = true;
            this.CollectHiddenDataCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CollectHiddenDataCheckBox.Location = new System.Drawing.Point(193, 277);
            this.CollectHiddenDataCheckBox.Name = "CollectHiddenDataCheckBox";
            this.CollectHiddenDataCheckBox.Size = new System.Drawing.Size(159, 17);
            this.CollectHiddenDataCheckBox.TabIndex = 24;
            this.CollectHiddenDataCheckBox.Text = "Collect Hidden Variable Data";
            this.CollectHiddenDataCheckBox.UseVisualStyleBackColor = false;
            // 
            // FastDAQForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.CloseBox = true;
            this.Controls.Add(this.CollectHiddenDataCheckBox);
            this.Controls.Add(this.ManuallyEditAxisMinCheckBox);
            this.Controls.Add(this.AxisMinTextBox);
            this.Controls.Add(this.InfoButton);
            this.Controls.Add(this.ReadLastCollectedDataButton);
            this.Controls.Add(this.RestoreAxisBoundsButton);
            this.Controls.Add(this.MoveToAxisButton);
            this.Controls.Add(this.HideShowVariableButton);
            this.Controls.Add(this.VariableListBox);
            this.Controls.Add(this.FastDAQProgressBar);
            this.Controls.Add(this.HorizontalChartScrollbar);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.FastDAQParametersGroupBox);
            this.Controls.Add(this.FastDAQChart);
            this.DisabledIconImage = global::VFP.Properties.Resources.FastDAQ_Disabled;
            this.FormName = "FastDAQ";
            this.IconImage = global::VFP.Properties.Resources.FastDAQ;
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "FastDAQForm";
            this.Resizable = true;
            this.Text = "FastDAQForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FastDAQForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FastDAQForm_VisibleChanged);
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
            this.Controls.SetChildIndex(this.FastDAQParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.HorizontalChartScrollbar, 0);
            this.Controls.SetChildIndex(this.FastDAQProgressBar, 0);
            this.Controls.SetChildIndex(this.VariableListBox, 0);
            this.Controls.SetChildIndex(this.HideShowVariableButton, 0);
            this.Controls.SetChildIndex(this.MoveToAxisButton, 0);
            this.Controls.SetChildIndex(this.RestoreAxisBoundsButton, 0);
            this.Controls.SetChildIndex(this.ReadLastCollectedDataButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.AxisMinTextBox, 0);
            this.Controls.SetChildIndex(this.ManuallyEditAxisMinCheckBox, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.CollectHiddenDataCheckBox, 0);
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
