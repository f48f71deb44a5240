/*
 * Edits the tuning start mode for one pulse state; the device supplies its own mode codes and
 * display names. The constructor fills the combo box in the device's order and records each code
 * against its item index in ModeIndexMap. Send, ValuesAreDifferent and the selection handler look
 * up the code for the selected index, while Read looks up the index for the code the device
 * reports. currentStartMode caches the last code read or accepted and is the baseline for the bold
 * pending-change font.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public class TuningStartModeMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        ////////////////////////////////////////
        /// Tuning Start Mode

        private ITuningStartModeMLP device;

        /// <summary>
        /// Indexed by device mode code to give the combo index; TryGetKey goes the other way, from
        /// index to code.
        /// </summary>
        public Map<ushort, int> ModeIndexMap { get; } = new Map<ushort, int>();

        private int state;
        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                TuningStartModeGroupBox.Text = $"Tuning Start Mode State {value}";
            }
        }

        protected ushort currentStartMode;

        public bool ReadFlag { get; protected set; }

        private System.EventHandler valuesUpdated;
        public event System.EventHandler ValuesUpdated
        {
            add { if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }

        public virtual bool ReadOnly { get { return false; } }

        public TuningStartModeMLPControl()
        {
            InitializeComponent();
        }

        public TuningStartModeMLPControl(ITuningStartModeMLP _device)
        {
            InitializeComponent();

            this.device = _device;

            // Each name becomes one item, so codes need not match positions: codes 2 and 5 would
            // land at indices 0 and 1.
            foreach (KeyValuePair<ushort,string> mode in device.TuningStartModes)
            {
                int index = StartModeComboBox.Items.Add(mode.Value);
                ModeIndexMap[mode.Key] = index;
            }

            // Selects the first mode; with no modes listed, WinForms rejects index 0 with an
            // ArgumentOutOfRangeException.
            StartModeComboBox.SelectedIndex = 0;
        }

        public virtual void Send()
        {
            ushort newStartMode;
            // Sends only when the selection maps back to a code that differs from the cache and
            // the device returns 0; otherwise the cache and bold font stay.
            if (ModeIndexMap.TryGetKey(StartModeComboBox.SelectedIndex, out newStartMode) && newStartMode != currentStartMode
                && device.SetTuningStartMode(state, newStartMode) == 0)
            {
                currentStartMode = newStartMode;
                StartModeComboBox.Font = new System.Drawing.Font(StartModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;

            // A nonzero result keeps the current selection.
            if (device.GetTuningStartMode(state, ref currentStartMode) == 0)
            {
                // The reported code is turned back into an index; if that changes the selection,
                // the handler raises ValuesUpdated ahead of the call below.
                StartModeComboBox.SelectedIndex = ModeIndexMap[currentStartMode];
            }

            ReadFlag = false;

            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            ushort newStartMode;
            if (ModeIndexMap.TryGetKey(StartModeComboBox.SelectedIndex, out newStartMode) && newStartMode != currentStartMode)
                return true;

            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, System.EventArgs.Empty);
        }

        protected virtual void StartModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ushort newStartMode;
            // Bold marks a selection whose code differs from the last known device value; an index
            // with no code, such as -1, shows in the regular font.
            if (ModeIndexMap.TryGetKey(StartModeComboBox.SelectedIndex, out newStartMode) && newStartMode != currentStartMode)
                StartModeComboBox.Font = new System.Drawing.Font(StartModeComboBox.Font, System.Drawing.FontStyle.Bold);
            else
                StartModeComboBox.Font = new System.Drawing.Font(StartModeComboBox.Font, System.Drawing.FontStyle.Regular);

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
            this.TuningStartModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.StartModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.StartModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningStartModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TuningStartModeGroupBox
            // 
            this.TuningStartModeGroupBox.BorderWidth = 1F;
            this.TuningStartModeGroupBox.Controls.Add(this.StartModeComboBox);
            this.TuningStartModeGroupBox.Controls.Add(this.StartModeLabel);
            this.TuningStartModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningStartModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TuningStartModeGroupBox.Name = "TuningStartModeGroupBox";
            this.TuningStartModeGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TuningStartModeGroupBox.Size = new System.Drawing.Size(340, 49);
            this.TuningStartModeGroupBox.TabIndex = 1;
            this.TuningStartModeGroupBox.TabStop = false;
            this.TuningStartModeGroupBox.Text = "Tuning Start Mode State 0";
            // 
            // StartModeComboBox
            // 
            this.StartModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartModeComboBox.FormattingEnabled = true;
            this.StartModeComboBox.Location = new System.Drawing.Point(237, 17);
            this.StartModeComboBox.MonitorModeDependent = true;
            this.StartModeComboBox.Name = "StartModeComboBox";
            this.StartModeComboBox.Size = new System.Drawing.Size(97, 21);
            this.StartModeComboBox.TabIndex = 2;
            this.StartModeComboBox.SelectedIndexChanged += new System.EventHandler(this.StartModeComboBox_SelectedIndexChanged);
            // 
            // StartModeLabel
            // 
            this.StartModeLabel.AutoSize = true;
            this.StartModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StartModeLabel.Location = new System.Drawing.Point(15, 20);
            this.StartModeLabel.Name = "StartModeLabel";
            this.StartModeLabel.Size = new System.Drawing.Size(59, 13);
            this.StartModeLabel.TabIndex = 1;
            this.StartModeLabel.Text = "Start Mode";
            // 
            // TuningStartModeMLPControl
            // 
            this.Controls.Add(this.TuningStartModeGroupBox);
            this.Name = "TuningStartModeMLPControl";
            this.Size = new System.Drawing.Size(340, 49);
            this.TuningStartModeGroupBox.ResumeLayout(false);
            this.TuningStartModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox TuningStartModeGroupBox;
        protected VFP.Forms.BaseControls.AEComboBox StartModeComboBox;
        protected VFP.Forms.BaseControls.AELabel StartModeLabel;
    }
}
