/*
 * Mirrors three device sweep settings (auto frequency mode, gamma average mask, frequency step
 * direction) in drop-down lists and writes back only those the user changed. Read pulls each value
 * from the ISweepParameters device into a cached current field and selects the matching index. The
 * selection handlers bold a list whose index differs from its cache and raise ValuesUpdated. Send
 * pushes each differing index to the device and, on a zero return, updates the cache and restores
 * regular text, while ValuesAreDifferent compares the same caches, so these fields are the shared
 * record of what the device last reported or accepted.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class SweepParametersControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Set true at the start of Read and false after its three device queries, so it is true
        /// only while Read copies device values into the lists.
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

        private ISweepParameters device = null;
        private EventHandler valuesUpdated;

        /// <summary>
        /// Each cache holds a list index as a ushort (0 is Disabled or Step Up, 1 is Enabled or
        /// Step Down) and decides bold text, what Send writes and ValuesAreDifferent.
        /// </summary>
        protected ushort currentAutoFreqMode = 0;
        protected ushort currentGammaAvgMaskMode = 0;
        protected ushort currentFreqStepDirection = 0;

        public event EventHandler ValuesUpdated
        {
            // A handler already in the invocation list is not added again, so subscribing twice
            // still gives one call per raise.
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

        public SweepParametersControl()
        {
            InitializeComponent();
        }
        public SweepParametersControl(ISweepParameters _device)
        {
            
            InitializeComponent();
            device = _device;
            // Each list moves from no selection (-1) to 0, which fires its handler; as the caches
            // start at 0, the text stays regular and ValuesUpdated is raised.
            this.AutoFrequencyModeComboBox.SelectedIndex = 0;
            this.FrequencyStepDirectionComboBox.SelectedIndex = 0;
            this.GammaAverageMaskComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Each setting is handled alone: short-circuiting calls the setter only for a valid,
        /// changed selection, and only a zero return updates the cache and unbolds. Example: cache
        /// 0, Step Down (1) selected, setter returns 0, so the cache becomes 1. A non-zero return
        /// leaves the cache and bold text, so ValuesAreDifferent stays true.
        /// </summary>
        public virtual void Send()
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex && AutoFrequencyModeComboBox.SelectedIndex >= 0 && (device.SetSweepAutoFrequencyMode((ushort)AutoFrequencyModeComboBox.SelectedIndex)) == 0)
            {
                currentAutoFreqMode = (ushort)AutoFrequencyModeComboBox.SelectedIndex;
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex && GammaAverageMaskComboBox.SelectedIndex >= 0 && (device.SetGammaAverageMaskMode((ushort)GammaAverageMaskComboBox.SelectedIndex)) == 0)
            {
                currentGammaAvgMaskMode = (ushort)GammaAverageMaskComboBox.SelectedIndex;
                GammaAverageMaskComboBox.Font = new Font(GammaAverageMaskComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex && FrequencyStepDirectionComboBox.SelectedIndex >= 0 && (device.SetFrequencyStepDirection((ushort)FrequencyStepDirectionComboBox.SelectedIndex)) == 0)
            {
                currentFreqStepDirection = (ushort)FrequencyStepDirectionComboBox.SelectedIndex;
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
        }

        /// <summary>
        /// Each getter writes its cache by ref; on success, selecting that index fires the handler
        /// with cache and selection already equal, so the text turns regular. Example: device
        /// reports 1 while the list shows 0, so the cache and SelectedIndex both become 1.
        /// ValuesUpdated is raised at the end even if every getter failed.
        /// </summary>
        public virtual void Read()
        {
            readFlag = true;
            if (device.GetSweepAutoFrequencyMode(ref currentAutoFreqMode) == 0)
            {
                AutoFrequencyModeComboBox.SelectedIndex = currentAutoFreqMode;
            }
            if (device.GetGammaAverageMaskMode(ref currentGammaAvgMaskMode) == 0)
            {
                GammaAverageMaskComboBox.SelectedIndex = currentGammaAvgMaskMode;
            }

            if (device.GetFrequencyStepDirection(ref currentFreqStepDirection) == 0)
            {
                FrequencyStepDirectionComboBox.SelectedIndex = currentFreqStepDirection;
            }
            readFlag = false;

            OnValuesUpdated();
        }

        /// <summary>
        /// No selection (-1) never counts as a change.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if(currentAutoFreqMode!=AutoFrequencyModeComboBox.SelectedIndex && AutoFrequencyModeComboBox.SelectedIndex>=0)
            {
                return true;
            }
            if (currentGammaAvgMaskMode != GammaAverageMaskComboBox.SelectedIndex && GammaAverageMaskComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex && FrequencyStepDirectionComboBox.SelectedIndex >= 0)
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

        /// <summary>
        /// Bold marks an unsent change, and regular marks a selection equal to the cache; the two
        /// handlers below follow the same pattern.
        /// </summary>
        protected virtual void AutoFrequencyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex)
            {
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, System.Drawing.FontStyle.Bold); //bold
            }
            else
            {
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
            OnValuesUpdated();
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
        protected virtual void FrequencyStepDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex)
            {
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, System.Drawing.FontStyle.Bold); //bold
            }
            else
            {
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
            OnValuesUpdated();
        }
    }
}
