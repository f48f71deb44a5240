/*
 * Edits the sweep auto-frequency mode for one pulse state, using the combo box index itself as the
 * mode value exchanged with the device (0 Disabled, 1 Enabled). currentAutoFreqMode holds the last
 * value the device reported or accepted. The selection handler shows the combo in bold while the
 * selection differs from it, Send writes only a differing valid selection, and Read reloads both
 * cache and selection and then raises ValuesUpdated.
 */
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public class SweepAutoFrequencyMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        ////////////////////////////////////////
        /// Sweep Auto Frequency

        private ISweepAutoFrequencyMLP device;

        private int state;
        /// <summary>
        /// Setting State only relabels the group box; later Read and Send calls use the new state,
        /// but nothing is reloaded here.
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                AutoFrequencyGroupBox.Text = $"Auto Frequency State {value}";
            }
        }

        protected ushort currentAutoFreqMode;
        protected ushort currentGammaAvgMaskMode;
        protected ushort currentFreqStepDirection;

        /// <summary>
        /// True only while Read writes the device value into the combo box, which is when its
        /// selection handler may run.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        private System.EventHandler valuesUpdated;
        public event System.EventHandler ValuesUpdated
        {
            // A handler already in the invocation list is not added again, so subscribing twice
            // does not raise ValuesUpdated twice per change.
            add { if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }

        public virtual bool ReadOnly { get { return false; } }

        public SweepAutoFrequencyMLPControl()
        {
            InitializeComponent();
        }

        public SweepAutoFrequencyMLPControl(ISweepAutoFrequencyMLP _device)
        {
            InitializeComponent();

            this.device = _device;

            // Selecting index 0 matches the initial cache of 0, so the combo starts in the regular
            // font.
            AutoFrequencyModeComboBox.SelectedIndex = 0;
        }

        public virtual void Send()
        {
            // SelectedIndex -1 means nothing is selected and is never sent; a failed set leaves
            // the cache as it was, so the change stays bold and pending.
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex
                && AutoFrequencyModeComboBox.SelectedIndex >= 0 
                && device.SetSweepAutoFrequencyMode(state, (ushort)AutoFrequencyModeComboBox.SelectedIndex) == 0)
            {
                currentAutoFreqMode = (ushort)AutoFrequencyModeComboBox.SelectedIndex;
                AutoFrequencyModeComboBox.Font = new System.Drawing.Font(AutoFrequencyModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;

            if (device.GetSweepAutoFrequencyMode(state, ref currentAutoFreqMode) == 0)
            {
                // When the index actually changes, the selection handler runs and raises
                // ValuesUpdated ahead of the call below.
                AutoFrequencyModeComboBox.SelectedIndex = currentAutoFreqMode;
            }

            ReadFlag = false;

            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            // Same test as Send, so true means Send would call the device.
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex
                && AutoFrequencyModeComboBox.SelectedIndex >= 0)
                return true;

            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, System.EventArgs.Empty);
        }

        protected virtual void AutoFrequencyModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex)
                AutoFrequencyModeComboBox.Font = new System.Drawing.Font(AutoFrequencyModeComboBox.Font, System.Drawing.FontStyle.Bold);
            else
                AutoFrequencyModeComboBox.Font = new System.Drawing.Font(AutoFrequencyModeComboBox.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AutoFrequencyGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoFrequencyModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.AutoFrequencyModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.AutoFrequencyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoFrequencyGroupBox
            // 
            this.AutoFrequencyGroupBox.BorderWidth = 1F;
            this.AutoFrequencyGroupBox.Controls.Add(this.AutoFrequencyModeComboBox);
            this.AutoFrequencyGroupBox.Controls.Add(this.AutoFrequencyModeLabel);
            this.AutoFrequencyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AutoFrequencyGroupBox.Location = new System.Drawing.Point(0, 0);
            this.AutoFrequencyGroupBox.Name = "AutoFrequencyGroupBox";
            this.AutoFrequencyGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AutoFrequencyGroupBox.Size = new System.Drawing.Size(340, 49);
            this.AutoFrequencyGroupBox.TabIndex = 1;
            this.AutoFrequencyGroupBox.TabStop = false;
            this.AutoFrequencyGroupBox.Text = "Auto Frequency";
            // 
            // AutoFrequencyModeComboBox
            // 
            this.AutoFrequencyModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoFrequencyModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoFrequencyModeComboBox.FormattingEnabled = true;
            this.AutoFrequencyModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.AutoFrequencyModeComboBox.Location = new System.Drawing.Point(237, 17);
            this.AutoFrequencyModeComboBox.MonitorModeDependent = true;
            this.AutoFrequencyModeComboBox.Name = "AutoFrequencyModeComboBox";
            this.AutoFrequencyModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.AutoFrequencyModeComboBox.TabIndex = 2;
            this.AutoFrequencyModeComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoFrequencyModeComboBox_SelectedIndexChanged);
            // 
            // AutoFrequencyModeLabel
            // 
            this.AutoFrequencyModeLabel.AutoSize = true;
            this.AutoFrequencyModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AutoFrequencyModeLabel.Location = new System.Drawing.Point(15, 20);
            this.AutoFrequencyModeLabel.Name = "AutoFrequencyModeLabel";
            this.AutoFrequencyModeLabel.Size = new System.Drawing.Size(112, 13);
            this.AutoFrequencyModeLabel.TabIndex = 1;
            this.AutoFrequencyModeLabel.Text = "Auto Frequency Mode";
            // 
            // SweepAutoFrequencyMLPControl
            // 
            this.Controls.Add(this.AutoFrequencyGroupBox);
            this.Name = "SweepAutoFrequencyMLPControl";
            this.Size = new System.Drawing.Size(340, 49);
            this.AutoFrequencyGroupBox.ResumeLayout(false);
            this.AutoFrequencyGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox AutoFrequencyGroupBox;
        protected VFP.Forms.BaseControls.AEComboBox AutoFrequencyModeComboBox;
        protected VFP.Forms.BaseControls.AELabel AutoFrequencyModeLabel;
    }
}
