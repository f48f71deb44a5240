/*
 * Handles only the gamma average mask of an ISweepParametersGammaAvgMask device.
 * currentGammaAvgMaskMode holds the last value read from or accepted by the device. Read fills it
 * and selects the matching item, and the change handler bolds the list while the selection differs
 * from it. Send writes a differing selection and updates the cache only when the device returns 0.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class SweepParametersGammaAvgMaskControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// True only during Read's device query and list update.
        /// </summary>
        private bool readFlag;
        public bool ReadFlag
        {
            get
            {
                return readFlag;
            }
            protected set
            {
                readFlag = value;
            }
        }

        private ISweepParametersGammaAvgMask device = null;
        private EventHandler valuesUpdated;

        protected ushort currentGammaAvgMaskMode = 0;

        public event EventHandler ValuesUpdated
        {
            // A handler already subscribed is not added again.
            add { if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public SweepParametersGammaAvgMaskControl()
        {
            InitializeComponent();
        }
        public SweepParametersGammaAvgMaskControl(ISweepParametersGammaAvgMask _device)
        {
            
            InitializeComponent();
            device = _device;
            // Index 0 is Disabled, which equals the initial cache, so the handler fired here
            // leaves regular text.
            this.GammaAverageMaskComboBox.SelectedIndex = 0;
        }

        public virtual void Send()
        {
            // A non-zero return from the setter leaves the cache and bold text, so
            // ValuesAreDifferent keeps reporting the change.
            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex && GammaAverageMaskComboBox.SelectedIndex >= 0 && (device.SetGammaAverageMaskMode((ushort)GammaAverageMaskComboBox.SelectedIndex)) == 0)
            {
                currentGammaAvgMaskMode = (ushort)GammaAverageMaskComboBox.SelectedIndex;
                GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
        }

        public virtual void Read()
        {
            readFlag = true;
            // The getter writes the cache by ref; selecting it then fires the handler with both
            // equal. ValuesUpdated is raised whether or not the read succeeded.
            if (device.GetGammaAverageMaskMode(ref currentGammaAvgMaskMode) == 0)
            {
                GammaAverageMaskComboBox.SelectedIndex = currentGammaAvgMaskMode;
            }

            readFlag = false;

            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            // No selection (-1) is not counted as a change.
            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex && GammaAverageMaskComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void GammaAverageMaskComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex)
            {
                GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, System.Drawing.FontStyle.Bold); //bold
            }
            else
            {
                GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
            OnValuesUpdated();
        }
    }
}
