/*
 * Shows device statistics in two grids: a five-row table of minimum, maximum, average and standard
 * deviation for two states, and a two-row pulsing table. Read asks the device for one block of at
 * least 192 bytes and unpacks it into both grids. Read runs when the control loads, when Refresh
 * is clicked, and from UpdateControl while Auto Refresh is checked. The Auto Refresh checkbox and
 * the Settings property pass the auto-refresh state both ways: ParseWorkspaceDynamicSettings sets
 * the checkbox from stored settings, and the checkbox's change handler writes its state back into
 * Settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Statistics
{
    public partial class StatisticsDisplayGammaSquaredDualPulsingControl : UserControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IStatisticsControl
    {
        #region Data Members

        /// <summary>
        /// Holds the device implementation for the control
        /// </summary>
        private IStatisticsDisplay device;

        #endregion Data Members

        #region Properties

        /// <summary>
        /// Makes the control name available to other components
        /// </summary>
        public string ControlName { get; protected set; } = "StatisticsDisplay";

        /// <summary>
        /// Holds the settings this control writes back. AutoRefreshCheckBox_CheckedChanged stores
        /// the "AutoRefresh" key here as "True" or "False", and ParseWorkspaceDynamicSettings can
        /// read that text back with Boolean.TryParse.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the StatisticsDisplayGammaSquaredDualPulsingControl class
        /// </summary>
        public StatisticsDisplayGammaSquaredDualPulsingControl()
        {
            // Builds the layout only. Unlike the constructor that takes a device, it adds no grid
            // rows and leaves the device field unset.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the StatisticsDisplayGammaSquaredDualPulsingControl passing in the device
        /// </summary>
        /// <param name="_device">A reference to an IStatisticsDisplay instance used to handle communication with the device</param>
        public StatisticsDisplayGammaSquaredDualPulsingControl(IStatisticsDisplay _device)
        {
            // Must run first, so the grid fields exist before rows are added to them.
            InitializeComponent();

            // Five rows, in the order Read fills them: forward, reflected and delivered power,
            // frequency, and gamma squared. Read writes cells by column and row index, so these
            // rows must exist before it runs.
            StatisticDataGridView.Rows.Add(5);
            // Two rows: pulsing frequency is row 0 and pulsing duty cycle is row 1.
            PulsingStatisticDataGridView.Rows.Add(2);

            // Read uses this device for every fetch and for its Features check.
            device = _device;
        }

        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// Performs basic initialization when the control loads
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event for any subscribers. The grids are then filled
            // once, so values show without waiting for a refresh or a timed update.
            base.OnLoad(e);

            Read();
        }

        /// <summary>
        /// Parses the dynamic settings for the control
        /// </summary>
        /// <param name="settings">A WorkspaceDynamicSettings instance we should actually parse</param>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Setting Checked below raises CheckedChanged when the value differs, which writes the
            // same value back into Settings. A missing key, or text that TryParse rejects such as
            // "yes", leaves the checkbox as it is.
            bool autoRefreshSettingValue;

            // Look for the Auto Refresh setting, don't do anything if it isn't present
            if (settings.ValueKeys.Contains("AutoRefresh") == true)
            {
                // Try to assign the setting
                if (Boolean.TryParse(settings.Values["AutoRefresh"], out autoRefreshSettingValue) == true)
                {
                    // If successful, update the control
                    AutoRefreshCheckBox.Checked = autoRefreshSettingValue;
                }
            }
        }

        /// <summary>
        /// Performs the updates, should be called by the workspace
        /// </summary>
        public virtual void UpdateControl()
        {
            // Auto Refresh?
            if (AutoRefreshCheckBox.Checked == false)
            {
                // With Auto Refresh off, timed updates do nothing, and values change only on load
                // or on a Refresh click.
                return;
            }

            // Read the current information
            Read();
        }

        #endregion Event Handlers

        #region Utility Functions

        /// <summary>
        /// Reads the current values from the device and puts them in the display
        /// </summary>
        public virtual void Read()
        {
            // Starts empty and is filled or replaced by GetStatisticsData through the ref
            // parameter. The grids are changed only when that call returns 0 and at least 192
            // bytes come back. Otherwise every cell keeps its previous value.
            byte[] data = new byte[0];

            // Get the data from the device
            if (device.GetStatisticsData(ref data) == 0 && data.Length >= 192)
            {
                // This flag decides how the three power rows are shown. Without HALO, the raw
                // unsigned integer is shown. With HALO, it is divided by 10 as a decimal, so a raw
                // 1234 shows as 1234 in the first case and 123.4 in the second. The frequency,
                // gamma squared and pulsing values below are never scaled.
                if (device.Features.HALO == false)
                {
                    // Forward power values
                    StatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    // Each offset is statistic × 4 + row × 16 + block × 80. Statistic is column /
                    // 2 (minimum, maximum, average, standard deviation) and block is column % 2.
                    // Here column 1 reads the minimum from block 1: 0 + 0 + 80 = byte 80. Even
                    // columns, headed "State 1", come from block 0, and odd columns, headed "State
                    // 0", come from block 1. ToUInt32 reads in the host's byte order.
                    StatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[2, 0].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[3, 0].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[4, 0].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[5, 0].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[6, 0].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[7, 0].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));

                    // Reflected power values
                    StatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    // Reflected power is row 1, so every offset gains 16. Column 1 here reads byte
                    // 0 + 16 + 80 = 96.
                    StatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[2, 1].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    // Column 3 reads the maximum from the second block: 4 + 16 + 80 = byte 100.
                    StatisticDataGridView[3, 1].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[4, 1].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[5, 1].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[6, 1].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[7, 1].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));

                    // Delivered power values
                    StatisticDataGridView[0, 2].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    // Delivered power is row 2, starting 32 bytes into each 80-byte block.
                    StatisticDataGridView[1, 2].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[2, 2].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[3, 2].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[4, 2].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[5, 2].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                    StatisticDataGridView[6, 2].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                    // Last power value: 12 + 32 + 80 = byte 124, read as bytes 124 to 127.
                    StatisticDataGridView[7, 2].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                }
                else
                {
                    // Forward power values
                    StatisticDataGridView[0, 0].Value = (decimal)BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    // Uses the same offsets as the branch above. The cast to decimal comes before
                    // dividing by 10M, so the tenth is kept; integer division of the uint would
                    // drop it.
                    StatisticDataGridView[1, 0].Value = (decimal)BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[2, 0].Value = (decimal)BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[3, 0].Value = (decimal)BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[4, 0].Value = (decimal)BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[5, 0].Value = (decimal)BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[6, 0].Value = (decimal)BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[7, 0].Value = (decimal)BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;

                    // Reflected power values
                    StatisticDataGridView[0, 1].Value = (decimal)BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[1, 1].Value = (decimal)BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[2, 1].Value = (decimal)BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[3, 1].Value = (decimal)BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[4, 1].Value = (decimal)BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[5, 1].Value = (decimal)BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[6, 1].Value = (decimal)BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[7, 1].Value = (decimal)BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;

                    // Delivered power values
                    StatisticDataGridView[0, 2].Value = (decimal)BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[1, 2].Value = (decimal)BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[2, 2].Value = (decimal)BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[3, 2].Value = (decimal)BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[4, 2].Value = (decimal)BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[5, 2].Value = (decimal)BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[6, 2].Value = (decimal)BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint)))) / 10M;
                    StatisticDataGridView[7, 2].Value = (decimal)BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (2 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint)))) / 10M;
                }

                // Frequency values
                StatisticDataGridView[0, 3].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                // Frequency is row 3, 48 bytes into each block. It is shown as the raw integer
                // whether or not HALO is set.
                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(data, (0 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[2, 3].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[3, 3].Value = BitConverter.ToUInt32(data, (1 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[4, 3].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[5, 3].Value = BitConverter.ToUInt32(data, (2 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[6, 3].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                // Ends the frequency row at byte 12 + 48 + 80 = 140.
                StatisticDataGridView[7, 3].Value = BitConverter.ToUInt32(data, (3 * sizeof(uint)) + (3 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));

                // Gamma squared values (floating point)
                StatisticDataGridView[0, 4].Value = BitConverter.ToSingle(data, (0 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                // Row 4 holds 4-byte floats at the positions the other rows use for integers.
                // sizeof(float) and sizeof(uint) are both 4, so the same offset pattern still
                // lines up. Column 1 reads byte 0 + 64 + 80 = 144.
                StatisticDataGridView[1, 4].Value = BitConverter.ToSingle(data, (0 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[2, 4].Value = BitConverter.ToSingle(data, (1 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[3, 4].Value = BitConverter.ToSingle(data, (1 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[4, 4].Value = BitConverter.ToSingle(data, (2 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[5, 4].Value = BitConverter.ToSingle(data, (2 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));
                StatisticDataGridView[6, 4].Value = BitConverter.ToSingle(data, (3 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (0 * (5 * 4 * sizeof(uint))));
                // Final state value: 12 + 64 + 80 = byte 156, so the two state blocks together end
                // at byte 160.
                StatisticDataGridView[7, 4].Value = BitConverter.ToSingle(data, (3 * sizeof(float)) + (4 * 4 * sizeof(uint)) + (1 * (5 * 4 * sizeof(uint))));

                // Pulsing--Frequency
                PulsingStatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (0 * sizeof(uint)));
                // Pulsing values follow both blocks at 2 × 80 = 160, with one set of four
                // statistics per row. Here the offset terms are ordered block, row, statistic.
                // Column 1, the maximum, reads byte 160 + 0 + 4 = 164.
                PulsingStatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (1 * sizeof(uint)));
                PulsingStatisticDataGridView[2, 0].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (2 * sizeof(uint)));
                PulsingStatisticDataGridView[3, 0].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (0 * 4 * sizeof(uint)) + (3 * sizeof(uint)));

                // Pulsing--Duty cycle
                PulsingStatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (0 * sizeof(uint)));
                // Duty cycle is the second pulsing row, 16 bytes later. Column 1 reads 160 + 16 +
                // 4 = 180.
                PulsingStatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (1 * sizeof(uint)));
                PulsingStatisticDataGridView[2, 1].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (2 * sizeof(uint)));
                // This last read uses bytes 188 to 191, which is why the length check asks for at
                // least 192 bytes.
                PulsingStatisticDataGridView[3, 1].Value = BitConverter.ToUInt32(data, (2 * 5 * 4 * sizeof(uint)) + (1 * 4 * sizeof(uint)) + (3 * sizeof(uint)));
            }
        }

        #endregion Utility Functions

        #region Control Events

        /// <summary>
        /// Performs updates, calls the Read method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            // Reads on demand, whether or not Auto Refresh is checked.
            Read();
        }

        /// <summary>
        /// Updates the workspace when the AutoRefreshCheckBox is updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Update the setting
            Settings.SetValue("AutoRefresh", AutoRefreshCheckBox.Checked.ToString());
        }

        /// <summary>
        /// Handles the SelectionChanged event to ClearSelection()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void StatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Any cell the user selects is deselected at once, so the grid works as a display and
            // never keeps a highlight.
            StatisticDataGridView.ClearSelection();
        }

        /// <summary>
        /// Handles the SelectionChanged event to ClearSelection()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void PulsingStatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clears selection in the pulsing grid the same way, so clicked cells do not stay
            // highlighted.
            PulsingStatisticDataGridView.ClearSelection();
        }

        #endregion Control Events

    }
}
