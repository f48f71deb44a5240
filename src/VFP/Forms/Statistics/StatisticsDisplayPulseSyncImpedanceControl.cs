/*
 * Shows the device's pulse-synchronized statistics in an eight-row, two-column read-only grid,
 * with one column per state. Read fetches a byte buffer from the device and decodes fixed offsets
 * into cells. It runs once on load, on every Refresh click, and on each UpdateControl call while
 * auto refresh is checked. The auto refresh choice is written into Settings when toggled and
 * restored from saved workspace settings by ParseWorkspaceDynamicSettings. Read relies on the
 * device passed to the second constructor; the parameterless one only builds the layout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Statistics
{
    public partial class StatisticsDisplayPulseSyncImpedanceControl : UserControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject, IStatisticsControl
    {
        private IStatisticsDisplayPulseSync device = null;

        //--------------------------------------------------------------------------
        // Properties
        //--------------------------------------------------------------------------

        public String ControlName { get; protected set; } = "StatisticsDisplay";
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        //--------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------

        public StatisticsDisplayPulseSyncImpedanceControl()
        {
            InitializeComponent();
        }

        public StatisticsDisplayPulseSyncImpedanceControl(IStatisticsDisplayPulseSync _device) : this()
        {
            // Eight rows, lined up with the labels beside the grid from forward power down to X.
            // Read writes cells by fixed index up to row 7, so the row count must cover that.
            StatisticDataGridView.Rows.Add(8);
            device = _device;
        }

        //--------------------------------------------------------------------------
        // Event Handlers
        //--------------------------------------------------------------------------

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Read();
        }

        //--------------------------------------------------------------------------
        // Methods
        //--------------------------------------------------------------------------

        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            Boolean autoRefresh;
            // A missing key or non-boolean text leaves the checkbox as it is. Setting Checked
            // raises CheckedChanged, which writes the same value back into Settings.
            if ((settings.ValueKeys.Contains("AutoRefresh")) && (Boolean.TryParse(settings.Values["AutoRefresh"], out autoRefresh)))
            {
                AutoRefreshCheckBox.Checked = autoRefresh;
            }
        }

        public virtual void UpdateControl()
        {
            // Skips the device read unless auto refresh is checked. A manual refresh goes through
            // RefreshButton_Click instead.
            if (!AutoRefreshCheckBox.Checked) { return; }
            Read();
        }


        public virtual void Read()
        {
            byte[] data = new byte[0];

            // A nonzero result or a buffer shorter than 48 bytes leaves every cell with its
            // previous value. The first 48 bytes hold six 4-byte fields per state: state 1 at
            // offsets 0 to 20 and state 0 at offsets 24 to 44.
            if (device.GetPulseSynchronizedStatisticsData(ref data) == 0 && data.Length >= 48)
            {
                // On HALO devices the first three fields of each state are shown in tenths, so a
                // raw value of 12345 displays as 1234.5.
                if (!device.Features.HALO)
                {
                    StatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(data, 0);
                    StatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(data, 4);
                    StatisticDataGridView[0, 2].Value = BitConverter.ToUInt32(data, 8);

                    StatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(data, 24);
                    StatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(data, 28);
                    StatisticDataGridView[1, 2].Value = BitConverter.ToUInt32(data, 32);
                }
                else
                {
                    StatisticDataGridView[0, 0].Value = ((decimal)BitConverter.ToUInt32(data, 0)) / 10;
                    StatisticDataGridView[0, 1].Value = ((decimal)BitConverter.ToUInt32(data, 4)) / 10;
                    StatisticDataGridView[0, 2].Value = ((decimal)BitConverter.ToUInt32(data, 8)) / 10;

                    StatisticDataGridView[1, 0].Value = ((decimal)BitConverter.ToUInt32(data, 24)) / 10;
                    StatisticDataGridView[1, 1].Value = ((decimal)BitConverter.ToUInt32(data, 28)) / 10;
                    StatisticDataGridView[1, 2].Value = ((decimal)BitConverter.ToUInt32(data, 32)) / 10;
                }

                // Rows 3 to 5 are decoded the same way whether or not the device is HALO.
                StatisticDataGridView[0, 3].Value = BitConverter.ToInt32(data, 12);
                StatisticDataGridView[0, 4].Value = BitConverter.ToSingle(data, 16);
                StatisticDataGridView[0, 5].Value = BitConverter.ToSingle(data, 20);

                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(data, 36);
                StatisticDataGridView[1, 4].Value = BitConverter.ToSingle(data, 40);
                StatisticDataGridView[1, 5].Value = BitConverter.ToSingle(data, 44);

                // Rows 6 and 7 come from an optional 16-byte tail: state 1 at offsets 48 and 52,
                // state 0 at 56 and 60. A buffer of exactly 48 bytes leaves those rows unchanged.
                if (data.Length >= 64)
                {
                    StatisticDataGridView[0, 6].Value = BitConverter.ToSingle(data, 48);
                    StatisticDataGridView[0, 7].Value = BitConverter.ToSingle(data, 52);

                    StatisticDataGridView[1, 6].Value = BitConverter.ToSingle(data, 56);
                    StatisticDataGridView[1, 7].Value = BitConverter.ToSingle(data, 60);
                }
            }
        }

        //--------------------------------------------------------------------------
        // GUI Event Handlers
        //--------------------------------------------------------------------------

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the value as "True" or "False", text that Boolean.TryParse in
            // ParseWorkspaceDynamicSettings reads back.
            Settings.SetValue("AutoRefresh", AutoRefreshCheckBox.Checked.ToString(), -1);
        }

        protected virtual void StatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection on every change keeps any cell from staying highlighted in
            // the read-only grid.
            StatisticDataGridView.ClearSelection();
        }
    }
}
