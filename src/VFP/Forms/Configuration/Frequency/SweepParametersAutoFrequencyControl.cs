/*
 * Configuration page with one Disabled/Enabled choice for the device's sweep auto-frequency mode,
 * which is sent and read as the combo box index. Read loads the mode into a cached field and
 * selects it. Send writes the selection only when it differs from that cache. The change handler
 * draws the combo box bold while a selection is unsent. Both Read and every selection change end
 * by raising ValuesUpdated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public class SweepParametersAutoFrequencyControl : UserControl, IConfigurationPageControl
    {
        private ISweepAutoFrequency device;

        private EventHandler valuesUpdated;

        /// <summary>
        /// Last mode the device confirmed; it is compared against the combo box index.
        /// </summary>
        protected ushort currentAutoFreqMode;

        protected ushort currentGammaAvgMaskMode;

        protected ushort currentFreqStepDirection;

        private IContainer components = null;

        protected AEGroupBox SweepParametersGroupBox;
        protected AEComboBox AutoFrequencyModeComboBox;
        protected AELabel AutoFrequencyModeLabel;

        /// <summary>
        /// Set true while Read loads the combo box, whose SelectedIndexChanged fires during that
        /// load.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public event EventHandler ValuesUpdated
        {
            // A handler already in the invocation list is not added again, so subscribing twice
            // still gives one call per raise.
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated = (EventHandler)Delegate.Combine(valuesUpdated, value);
                }
            }
            remove
            {
                valuesUpdated = (EventHandler)Delegate.Remove(valuesUpdated, value);
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public SweepParametersAutoFrequencyControl()
        {
            InitializeComponent();
        }

        public SweepParametersAutoFrequencyControl(ISweepAutoFrequency _device)
        {
            InitializeComponent();
            device = _device;
            // Selecting index 0 fires the change handler; because the cache is still at its
            // default of 0, the font stays regular.
            AutoFrequencyModeComboBox.SelectedIndex = 0;
        }

        public virtual void Send()
        {
            // Index -1 (no selection) is never sent, and the cache moves only when the device
            // returns 0.
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex && AutoFrequencyModeComboBox.SelectedIndex >= 0 && device.SetSweepAutoFrequencyMode((ushort)AutoFrequencyModeComboBox.SelectedIndex) == 0)
            {
                currentAutoFreqMode = (ushort)AutoFrequencyModeComboBox.SelectedIndex;
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, FontStyle.Regular);
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            if (device.GetSweepAutoFrequencyMode(ref currentAutoFreqMode) == 0)
            {
                // The ushort mode becomes the selected index directly, so 0 selects Disabled and 1
                // selects Enabled.
                AutoFrequencyModeComboBox.SelectedIndex = currentAutoFreqMode;
            }
            ReadFlag = false;
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex && AutoFrequencyModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Bold marks a selection that has not been sent; choosing the cached mode again restores
        /// the regular font.
        /// </summary>
        protected virtual void AutoFrequencyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentAutoFreqMode != AutoFrequencyModeComboBox.SelectedIndex)
            {
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                AutoFrequencyModeComboBox.Font = new Font(AutoFrequencyModeComboBox.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DropDownList limits the box to its two items, so only indices 0 and 1 can be picked by
        /// the user.
        /// </summary>
        private void InitializeComponent()
        {
            SweepParametersGroupBox = new AEGroupBox();
            AutoFrequencyModeComboBox = new AEComboBox();
            AutoFrequencyModeLabel = new AELabel();
            SweepParametersGroupBox.SuspendLayout();
            SuspendLayout();

            SweepParametersGroupBox.BorderWidth = 1f;
            SweepParametersGroupBox.Controls.Add(AutoFrequencyModeComboBox);
            SweepParametersGroupBox.Controls.Add(AutoFrequencyModeLabel);
            SweepParametersGroupBox.Dock = DockStyle.Fill;
            SweepParametersGroupBox.Location = new Point(0, 0);
            SweepParametersGroupBox.Name = "SweepParametersGroupBox";
            SweepParametersGroupBox.RightToLeft = RightToLeft.No;
            SweepParametersGroupBox.Size = new Size(340, 49);
            SweepParametersGroupBox.TabIndex = 1;
            SweepParametersGroupBox.TabStop = false;
            SweepParametersGroupBox.Text = "Sweep Parameters";

            AutoFrequencyModeComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            AutoFrequencyModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AutoFrequencyModeComboBox.FormattingEnabled = true;
            AutoFrequencyModeComboBox.Items.AddRange(new object[2] { "Disabled", "Enabled" });
            AutoFrequencyModeComboBox.Location = new Point(237, 17);
            AutoFrequencyModeComboBox.MonitorModeDependent = true;
            AutoFrequencyModeComboBox.Name = "AutoFrequencyModeComboBox";
            AutoFrequencyModeComboBox.Size = new Size(97, 21);
            AutoFrequencyModeComboBox.TabIndex = 2;
            AutoFrequencyModeComboBox.SelectedIndexChanged += AutoFrequencyModeComboBox_SelectedIndexChanged;

            AutoFrequencyModeLabel.AutoSize = true;
            AutoFrequencyModeLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            AutoFrequencyModeLabel.Location = new Point(15, 20);
            AutoFrequencyModeLabel.Name = "AutoFrequencyModeLabel";
            AutoFrequencyModeLabel.Size = new Size(112, 13);
            AutoFrequencyModeLabel.TabIndex = 1;
            AutoFrequencyModeLabel.Text = "Auto Frequency Mode";

            Controls.Add(SweepParametersGroupBox);
            base.Name = "SweepParametersAutoFrequencyControl";
            base.Size = new Size(340, 49);
            SweepParametersGroupBox.ResumeLayout(false);
            SweepParametersGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
