using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Test
{
    /// <summary>
    /// Chamber test page: Send sets the chosen test mode; Read gets the status and the data point
    /// count and then reads every point by index into the grid.
    /// </summary>
    public partial class ChamberTestControl : UserControl, IConfigurationPageControl
    {
        IChamberTest device;

        /// <summary>
        /// True when the mode was changed and not yet sent.
        /// </summary>
        bool modeChanged;

        public ChamberTestControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_device">Connection to the device.</param>
        public ChamberTestControl(IChamberTest _device)
        {
            InitializeComponent();
            this.device = _device;
        }

        #region Events

        /// <summary>Called when user enters new value</summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Calls ValuesUpdated event
        /// </summary>
        protected void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        #endregion

        #region Device calls

        protected virtual int SetChamberTestMode(ushort mode)
        {
            return device.SetChamberTestMode(mode);
        }

        protected virtual int SetChamberTestReadIndex(ushort index)
        {
            return device.SetChamberTestReadIndex(index);
        }

        protected virtual int GetChamberTestDataPointCount(out ushort count)
        {
            return device.GetChamberTestDataPointCount(out count);
        }

        protected virtual int GetChamberTestStatus(out ushort status)
        {
            return device.GetChamberTestStatus(out status);
        }

        /// <summary>
        /// Reads the data of the point selected by SetChamberTestReadIndex.
        /// </summary>
        protected virtual int GetChamberTestPointData(out byte[] data)
        {
            return device.GetChamberTestData(out data);
        }

        #endregion

        #region IConfigurationPageControl members

        /// <summary>
        /// The mode can be sent from this page.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public virtual void Read()
        {
            ushort status;
            if (GetChamberTestStatus(out status) == 0)
                StatusTextBox.Text = status.ToString();

            ushort count;
            if (GetChamberTestDataPointCount(out count) != 0)
                return;
            DataPointCountTextBox.Text = count.ToString();

            // Each point is read by setting its index first; the first failed call ends the read.
            ChamberTestDataGridView.Rows.Clear();
            for (ushort i = 0; i < count; i++)
            {
                byte[] data;
                if (SetChamberTestReadIndex(i) != 0 || GetChamberTestPointData(out data) != 0)
                    break;
                ChamberTestDataGridView.Rows.Add(i, BitConverter.ToString(data));
            }
        }

        public virtual void Send()
        {
            if (SetChamberTestMode((ushort)ModeNumUpDown.Value) == 0)
            {
                modeChanged = false;
                ModeNumUpDown.Font = new Font(ModeNumUpDown.Font, FontStyle.Regular);
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return modeChanged;
        }

        #endregion

        #region Control events

        protected virtual void ModeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            modeChanged = true;
            ModeNumUpDown.Font = new Font(ModeNumUpDown.Font, FontStyle.Bold);
            OnValuesUpdated();
        }

        #endregion
    }
}
