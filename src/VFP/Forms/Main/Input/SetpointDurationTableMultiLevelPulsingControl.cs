using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
    /// <summary>
    /// Implements a reusable setpoint control for <see cref="ISetpointDurationTableMultiLevelPulsing"/>
    /// </summary>
    public partial class SetpointDurationTableMultiLevelPulsingControl : AEBorderedControl
    {
        /// <summary>
        /// The <see cref="ISetpointDurationTableMultiLevelPulsing"/> that is assigned to this control
        /// </summary>
        private ISetpointDurationTableMultiLevelPulsing device;
        /// <summary>
        /// Stores the current device setpoint values for each state
        /// </summary>
        protected uint[] currentSetpoints;
        /// <summary>
        /// Stores the current device duration values for each state
        /// </summary>
        protected uint[] currentDurations;

        /// <summary>
        /// Gets or sets whether readings should be applied or not
        /// </summary>
        protected bool readFlag{ get; set; }

        #region Constructors

        /// <summary>
        /// Initializes the control for use in the designer only
        /// </summary>
        public SetpointDurationTableMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the control for use with the specified device
        /// </summary>
        /// <param name="_device">The device is being controlled</param>
        public SetpointDurationTableMultiLevelPulsingControl(ISetpointDurationTableMultiLevelPulsing _device)
        {
            //This call is required for the designer
            InitializeComponent();

            //Remember the device
            device = _device;

            // Typed columns let the grid parse what the user types and let the casts to decimal
            // later succeed.
            SetpointDataGridView.Columns[1].ValueType = typeof(decimal);
            SetpointDataGridView.Columns[2].ValueType = typeof(uint);

            //Add the appropriate number of states supported by the device
            SetpointDataGridView.Rows.Add((int)(device.MaxPulseStates));

            //Allocate the data stores
            currentSetpoints = new uint[(int)(device.MaxPulseStates)];
            // These arrays hold the last values read from or accepted by the device, one per row,
            // indexed from 0.
            currentDurations = new uint[(int)(device.MaxPulseStates)];

            //format the setpoint column when device is HALO
            if (device.Features.HALO)
            {
                // HALO setpoints are stored in tenths, so one decimal place is shown.
                SetpointDataGridView.Columns[1].DefaultCellStyle.Format = "0.0";
            }

            //Give the state numbers starting with one instead of zero as the column header implies 'state'
            for (int i = 0; i < SetpointDataGridView.Rows.Count; i++)
            {
                SetpointDataGridView.Rows[i].Cells[0].Value = i + 1;
            }

            //Perform a read
            Read();
        }

        #endregion
        #region Methods

        #region VFP event methods

        #endregion
        #region Event methods

        #region Non-event methods

        /// <summary>
        /// Perform a read from the device
        /// </summary>
        protected virtual void Read()
        {
            // readFlag stops CellValueChanged from running CheckValuesChanged while the grid is
            // filled from the device.
            readFlag = true;

            uint setpoint = 0;
            uint duration = 0;
            ushort state = 0;

            // Device states are numbered from 1, so row i is state i + 1.
            for (int i = 0; i < SetpointDataGridView.Rows.Count; i++)
            {
                //Get the state for the current row
                state = (ushort)(i + 1);
                //Perform the read
                if (device.GetStateSetpointDuration(state, ref setpoint, ref duration) == 0)
                {
                    //set the value in the grid
                    if (device.Features.HALO)
                    {
                        // HALO returns tenths, e.g. 9562 shows as 956.2.
                        SetpointDataGridView.Rows[i].Cells[1].Value = (decimal)(setpoint) / 10m;
                    }
                    else
                    {
                        SetpointDataGridView.Rows[i].Cells[1].Value = (decimal)(setpoint);
                    }
                    // The stored value is the raw device value, not the displayed decimal, so
                    // comparisons with converted grid values match.
                    currentSetpoints[i] = setpoint;
                    SetpointDataGridView.Rows[i].Cells[2].Value = duration;
                    currentDurations[i] = duration;
                    // Resetting the fonts to regular clears the bold pending-change marks on rows
                    // that were read successfully; a failed read leaves both the row's values and
                    // its marks as they were.
                    SetpointDataGridView.Rows[i].Cells[1].Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                    SetpointDataGridView.Rows[i].Cells[2].Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                }
            }

            readFlag = false;
        }

        /// <summary>
        /// Check if the grid values are different from those in the device
        /// </summary>
        protected virtual void CheckValuesChanged()
        {
            uint setpoint = 0;
            uint duration = 0;
            bool pendingChange = false;

            // Loops over the stored arrays, which have one entry per grid row as set up in the
            // constructor.
            for (int i = 0; i < currentSetpoints.Length; i++)
            {
                //skip rows that have no values yet
                if (SetpointDataGridView.Rows[i].Cells[1].Value == null || SetpointDataGridView.Rows[i].Cells[2].Value == null)
                {
                    continue;
                }

                //Get current setpoints setpoint from the grid
                try
                {
                    if (device.Features.HALO)
                    {
                        // ex. 956.2-> 9562
                        setpoint = Convert.ToUInt32((decimal)SetpointDataGridView.Rows[i].Cells[1].Value * 10m);
                    }
                    else
                    {
                        // Convert.ToUInt32 rounds a fractional entry to the nearest integer and throws
                        // OverflowException on a negative value.
                        setpoint = Convert.ToUInt32((decimal)SetpointDataGridView.Rows[i].Cells[1].Value);
                    }
                }
                catch (OverflowException)
                {
                    //skip rows whose setpoint is out of range
                    continue;
                }
                //Get current setpoints duration from the grid
                duration = Convert.ToUInt32(SetpointDataGridView.Rows[i].Cells[2].Value);

                //check if user has modified setpoint
                if (setpoint != currentSetpoints[i])
                {
                    //change setpoint cell's Font to bold
                    SetpointDataGridView.Rows[i].Cells[1].Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    pendingChange = true;
                }
                else
                {
                    //change setpoint cell's Font to regular
                    SetpointDataGridView.Rows[i].Cells[1].Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                }

                //check if user has modified duration
                if (duration != currentDurations[i])
                {
                    //change duration cell's Font to bold
                    SetpointDataGridView.Rows[i].Cells[2].Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    pendingChange = true;
                }
                else
                {
                    //change duration cell's Font to regular
                    SetpointDataGridView.Rows[i].Cells[2].Style.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                }

                // The Send button font follows pendingChange, which stays set once any row so far
                // is found changed; the final row processed decides the font.
                if (pendingChange)
                {
                    //change send button's Font to bold
                    SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    //change the send button's font to regular
                    SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Called when SetpointDataGridViewCell value is modified
        /// </summary>
        protected virtual void SetpointDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the read-only state number and a negative row index means the header;
            // readFlag skips the changes made by Read.
            if(e.RowIndex < 0 || e.ColumnIndex < 1 || readFlag)
            {
                return;
            }

            //keep btn.Send disabled if any of row's cell is empty.
            if(SetpointDataGridView.Rows[e.RowIndex].Cells[1].Value == null || SetpointDataGridView.Rows[e.RowIndex].Cells[2].Value == null)
            {
                // A row with an empty cell returns here, leaving all pending marks unchanged.
                return;
            }

            CheckValuesChanged();
        }

        /// <summary>
        /// Called when user clicks the read button
        /// </summary>
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Resize the DataGridView to show all rows
        /// </summary>
        protected virtual void ResizeDataGridViewToContent()
        {
            // The grid is sized to fit every row and the header.
            int totalhieght = 0;

            //get the total height of the rows
            foreach (DataGridViewRow r in SetpointDataGridView.Rows)
            {
                totalhieght += r.Height;
            }

            //add the height of the column header
            totalhieght += SetpointDataGridView.ColumnHeadersHeight;

            //resize the DataGridView to show all rows
            SetpointDataGridView.Height = totalhieght;
        }

        /// <summary>
        /// Reconfigure GUI when a state(s) are added to SetpointDataGridView
        /// </summary>
        protected virtual void SetpointDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ResizeDataGridViewToContent();
        }

        /// <summary>
        /// Reconfigure GUI when a state(s) are removed from SetpointDataGridView
        /// </summary>
        protected virtual void SetpointDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ResizeDataGridViewToContent();
        }

        /// <summary>
        /// Called when SetpointDataGridView.ColumnHeadersHeightChanged is triggered.
        /// </summary>
        protected virtual void SetpointDataGridView_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            ResizeDataGridViewToContent();
        }

        /// <summary>
        /// This is necessary since the control may be disabled during connect, and then re-enabled after the device's features become available.
        /// </summary>
        protected virtual void SetpointDurationTableMultiLevelPulsingControl_EnabledChanged(object sender, EventArgs e)
        {
            // The control may be disabled during connect and enabled once the device's features
            // are known, so a read on enabling fills the grid with current values.
            if (Enabled)
            {
                Read();
            }
        }

        #endregion

        #region System event methods

        /// <summary>
        /// Called when user click the send button
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            //iterate through all rows
            for (int i = 0; i < SetpointDataGridView.RowCount; i++)
            {
                // Declared per row so a skipped row leaves no values behind for the next.
                uint setpoint = 0;
                uint duration = 0;
                ushort state = 0;

                //type cast the data from grid to uint
                if (SetpointDataGridView.Rows[i].Cells[1].Value != null && SetpointDataGridView.Rows[i].Cells[2].Value != null)
                {
                    //Get current setpoints setpoint from the grid
                    try
                    {
                        if (device.Features.HALO)
                        {
                            // ex. 956.2-> 9562
                            setpoint = Convert.ToUInt32((decimal)SetpointDataGridView.Rows[i].Cells[1].Value * 10m);
                        }
                        else
                        {
                            // Scaled the same way as in CheckValuesChanged, so an unchanged cell gives
                            // the stored value and is not sent.
                            setpoint = Convert.ToUInt32((decimal)SetpointDataGridView.Rows[i].Cells[1].Value);
                        }
                    }
                    catch (OverflowException)
                    {
                        //skip rows whose setpoint is out of range
                        continue;
                    }
                    //Get current setpoints duration from the grid
                    duration = Convert.ToUInt32(SetpointDataGridView.Rows[i].Cells[2].Value);

                    //send modified values, not the same value that might have been written by the polling thread in the past 0.3 secs
                    if (setpoint != currentSetpoints[i] || duration != currentDurations[i])
                    {
                        state = (ushort)(i + 1);

                        //send setpoint and duration
                        if (device.SetStateSetpointDuration(state, setpoint, duration) == 0)
                        {
                            //Update the long term value
                            currentSetpoints[i] = setpoint;
                            // The stored values change only when the device accepts the write, so
                            // a failed row stays bold after the check below.
                            currentDurations[i] = duration;
                        }
                    }
                }
            }

            //check if values got changed manually 
            CheckValuesChanged();
        }

        #endregion

        #endregion
        #endregion
    }
}
