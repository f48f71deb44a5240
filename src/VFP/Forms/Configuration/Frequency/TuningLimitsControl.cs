/*
 * Shows four 16-bit tuning limits (gamma high and low, VSWR high and low) and a two-item limit
 * mode, loads them from an ITuningLimits device and writes back only the ones the user changed.
 * Read stores each value whose getter returns 0 in a current* field and copies it into its editor.
 * The change handlers bold an editor whose value differs from its current* field and raise
 * ValuesUpdated. Send writes each differing value, and on a 0 return updates the field and
 * un-bolds the editor. ValuesAreDifferent uses the same comparisons, so the current* fields are
 * the shared baseline, and Read and Send need the device passed to the second constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Forms.Configuration;

namespace VFP.Forms.Configuration.Frequency
{
    public class TuningLimitsControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Backing delegate for ValuesUpdated, invoked by OnValuesUpdated.
        /// </summary>
        protected EventHandler valuesUpdated;
        #region Device

        /// <summary>
        /// Stays null when the default constructor is used, and Read and Send dereference it
        /// without a check.
        /// </summary>
        private ITuningLimits device;

        #endregion
        #region Current Values

        /// <summary>
        /// Last values known to match the device, set by Read and by each successful write in Send;
        /// editors are compared against them for bolding, ValuesAreDifferent and Send.
        /// </summary>
        protected ushort currentGammaHigh;
        protected ushort currentGammaLow;
        protected ushort currentVSWRHigh;
        protected ushort currentVSWRLow;
        /// <summary>
        /// Holds a combo index: 0 is VSWR and 1 is Gamma, in the order the items are added in
        /// InitializeComponent.
        /// </summary>
        protected ushort currentLimitMode;

        #endregion
        #region Controls

        private IContainer components;
        protected AEGroupBox TuningLimitsGroupBox;
        protected AELabel TuningTimeoutLabel;
        protected AENumericUpDown VSWRLowLimitNumUpDown;
        protected AELabel VSWRLowLimitLabel;
        protected AENumericUpDown VSWRHighLimitNumUpDown;
        protected AELabel VSWRHighLimitLabel;
        protected AENumericUpDown GammaLowLimitNumUpDown;
        protected AELabel GammaLowLimitLabel;
        protected AENumericUpDown GammaHighLimitNumUpDown;
        protected AELabel GammaHighLimitLabel;
        private AEComboBox LimitModeComboBox;

        #endregion
        #region INotifyValuesUpdated Members

        /// <summary>
        /// Set once the values have been read from the device.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// The page can be edited.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// By declaring the event as an EventHandler, the control is giving the OWNER of the
        /// object instance the means to subscribe to events and the power to notify an owner
        /// that an event has transpired. This is akin to the idea in C where struct variables
        /// can take on pointer to functions.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing the
                // same delegate twice still gives one call per raise.
                if (this.valuesUpdated == null || !this.valuesUpdated.GetInvocationList().Contains(value))
                {
                    this.valuesUpdated += value;
                }
            }

            remove
            {
                this.valuesUpdated -= value;
            }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public TuningLimitsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_device">The cast up from HotSpot to whatever device is conmnected.</param>
        public TuningLimitsControl(ITuningLimits _device)
        {
            InitializeComponent();

            device = _device;
        }

        #endregion
        #region Public Methods

        public virtual void Read()
        {
            // Set before any device call, so it is true even when every getter fails.
            ReadFlag = true;

            // read from device
            if (device.GetGammaHighLimit(out currentGammaHigh) == 0)
            {
                // Setting Value fires ValueChanged; the field already equals the new value, so the
                // handler sets a regular font and raises ValuesUpdated.
                GammaHighLimitNumUpDown.Value = currentGammaHigh;
            }

            if (device.GetGammaLowLimit(out currentGammaLow) == 0)
            {
                GammaLowLimitNumUpDown.Value = currentGammaLow;
            }

            if (device.GetVSWRHighLimit(out currentVSWRHigh) == 0)
            {
                VSWRHighLimitNumUpDown.Value = currentVSWRHigh;
            }

            if (device.GetVSWRLowLimit(out currentVSWRLow) == 0)
            {
                VSWRLowLimitNumUpDown.Value = currentVSWRLow;
            }

            if (device.GetTuningLimitMode(out currentLimitMode) == 0)
            {
                // The device mode is used directly as the item index; setting it fires
                // SelectedIndexChanged.
                LimitModeComboBox.SelectedIndex = currentLimitMode;
            }

            // Raised once more after all five reads, so subscribers see the complete set.
            OnValuesUpdated();
        }

        public virtual void Send()
        {
            // Each field is written on its own; a failed write leaves the field unchanged and the
            // editor bold, so ValuesAreDifferent stays true and a later Send tries again.
            if (GammaHighLimitNumUpDown.Value != currentGammaHigh)
            {
                if (device.SetGammaHighLimit((ushort)GammaHighLimitNumUpDown.Value) == 0)
                {
                    currentGammaHigh = (ushort)GammaHighLimitNumUpDown.Value;
                    // Reset here because updating the field does not fire ValueChanged, which
                    // would otherwise keep the editor bold.
                    GammaHighLimitNumUpDown.Font = new Font(GammaHighLimitNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (GammaLowLimitNumUpDown.Value != currentGammaLow)
            {
                if (device.SetGammaLowLimit((ushort)GammaLowLimitNumUpDown.Value) == 0)
                {
                    currentGammaLow = (ushort)GammaLowLimitNumUpDown.Value;
                    GammaLowLimitNumUpDown.Font = new Font(GammaLowLimitNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (VSWRHighLimitNumUpDown.Value != currentVSWRHigh)
            {
                if (device.SetVSWRHighLimit((ushort)VSWRHighLimitNumUpDown.Value) == 0)
                {
                    currentVSWRHigh = (ushort)VSWRHighLimitNumUpDown.Value;
                    VSWRHighLimitNumUpDown.Font = new Font(VSWRHighLimitNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (VSWRLowLimitNumUpDown.Value != currentVSWRLow)
            {
                if (device.SetVSWRLowLimit((ushort)VSWRLowLimitNumUpDown.Value) == 0)
                {
                    currentVSWRLow = (ushort)VSWRLowLimitNumUpDown.Value;
                    VSWRLowLimitNumUpDown.Font = new Font(VSWRLowLimitNumUpDown.Font, FontStyle.Regular);
                }
            }

            // An index of -1 (nothing selected) is never sent as a mode.
            if (LimitModeComboBox.SelectedIndex != currentLimitMode &&
                LimitModeComboBox.SelectedIndex >= 0)
            {
                if (device.SetTuningLimitMode((ushort)LimitModeComboBox.SelectedIndex) == 0)
                {
                    currentLimitMode = (ushort)LimitModeComboBox.SelectedIndex;
                    LimitModeComboBox.Font = new Font(LimitModeComboBox.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Applies the same tests as Send and the bolding handlers, in the same order, and returns
        /// at the first difference.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (GammaHighLimitNumUpDown.Value != currentGammaHigh)
            {
                return true;
            }
            else if (GammaLowLimitNumUpDown.Value != currentGammaLow)
            {
                return true;
            }
            else if (VSWRHighLimitNumUpDown.Value != currentVSWRHigh)
            {
                return true;
            }
            else if (VSWRLowLimitNumUpDown.Value != currentVSWRLow)
            {
                return true;
            }
            else if (LimitModeComboBox.SelectedIndex != currentLimitMode &&
                LimitModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Raised with this control as sender and EventArgs.Empty, from Read and from every editor
        /// change.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Events

        /// <summary>
        /// Example: with currentGammaHigh at 100, typing 120 turns the editor bold and typing 100
        /// again turns it regular. Changes made by Read also pass through here.
        /// </summary>
        protected virtual void GammaHighLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (GammaHighLimitNumUpDown.Value != currentGammaHigh)
            {
                GammaHighLimitNumUpDown.Font = new Font(GammaHighLimitNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GammaHighLimitNumUpDown.Font = new Font(GammaHighLimitNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void GammaLowLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (GammaLowLimitNumUpDown.Value != currentGammaLow)
            {
                GammaLowLimitNumUpDown.Font = new Font(GammaLowLimitNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GammaLowLimitNumUpDown.Font = new Font(GammaLowLimitNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void VSWRHighLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (VSWRHighLimitNumUpDown.Value != currentVSWRHigh)
            {
                VSWRHighLimitNumUpDown.Font = new Font(VSWRHighLimitNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                VSWRHighLimitNumUpDown.Font = new Font(VSWRHighLimitNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void VSWRLowLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (VSWRLowLimitNumUpDown.Value != currentVSWRLow)
            {
                VSWRLowLimitNumUpDown.Font = new Font(VSWRLowLimitNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                VSWRLowLimitNumUpDown.Font = new Font(VSWRLowLimitNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// A selection of -1 counts as unchanged and is shown in a regular font, matching the test
        /// in Send.
        /// </summary>
        protected virtual void LimitModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LimitModeComboBox.SelectedIndex != currentLimitMode &&
                LimitModeComboBox.SelectedIndex >= 0)
            {
                LimitModeComboBox.Font = new Font(LimitModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                LimitModeComboBox.Font = new Font(LimitModeComboBox.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Builds a group box that fills the control, holding four editors with a 0 to 65535 range
        /// (the range of the ushort casts in Send) and a drop-down list whose item order defines
        /// the mode index. It also hooks up the change handlers. Layout and the editors'
        /// initialization are suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.TuningLimitsGroupBox = new AEGroupBox();
            this.LimitModeComboBox = new AEComboBox();
            this.TuningTimeoutLabel = new AELabel();
            this.VSWRLowLimitNumUpDown = new AENumericUpDown();
            this.VSWRLowLimitLabel = new AELabel();
            this.VSWRHighLimitNumUpDown = new AENumericUpDown();
            this.VSWRHighLimitLabel = new AELabel();
            this.GammaLowLimitNumUpDown = new AENumericUpDown();
            this.GammaLowLimitLabel = new AELabel();
            this.GammaHighLimitNumUpDown = new AENumericUpDown();
            this.GammaHighLimitLabel = new AELabel();
            this.TuningLimitsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.VSWRLowLimitNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.VSWRHighLimitNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.GammaLowLimitNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.GammaHighLimitNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningLimitsGroupBox
            // 
            this.TuningLimitsGroupBox.BorderWidth = 1F;
            this.TuningLimitsGroupBox.Controls.Add(this.LimitModeComboBox);
            this.TuningLimitsGroupBox.Controls.Add(this.TuningTimeoutLabel);
            this.TuningLimitsGroupBox.Controls.Add(this.VSWRLowLimitNumUpDown);
            this.TuningLimitsGroupBox.Controls.Add(this.VSWRLowLimitLabel);
            this.TuningLimitsGroupBox.Controls.Add(this.VSWRHighLimitNumUpDown);
            this.TuningLimitsGroupBox.Controls.Add(this.VSWRHighLimitLabel);
            this.TuningLimitsGroupBox.Controls.Add(this.GammaLowLimitNumUpDown);
            this.TuningLimitsGroupBox.Controls.Add(this.GammaLowLimitLabel);
            this.TuningLimitsGroupBox.Controls.Add(this.GammaHighLimitNumUpDown);
            this.TuningLimitsGroupBox.Controls.Add(this.GammaHighLimitLabel);
            this.TuningLimitsGroupBox.Dock = DockStyle.Fill;
            this.TuningLimitsGroupBox.Location = new Point(0, 0);
            this.TuningLimitsGroupBox.Name = "TuningLimitsGroupBox";
            this.TuningLimitsGroupBox.Size = new Size(346, 153);
            this.TuningLimitsGroupBox.TabIndex = 1;
            this.TuningLimitsGroupBox.TabStop = false;
            this.TuningLimitsGroupBox.Text = "Tuning Limits";
            // 
            // LimitModeComboBox
            // 
            this.LimitModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LimitModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LimitModeComboBox.FormattingEnabled = true;
            this.LimitModeComboBox.Items.AddRange(new object[] {
            "VSWR",
            "Gamma"});
            this.LimitModeComboBox.Location = new Point(243, 124);
            this.LimitModeComboBox.Name = "LimitModeComboBox";
            this.LimitModeComboBox.Size = new Size(97, 23);
            this.LimitModeComboBox.TabIndex = 10;
            this.LimitModeComboBox.SelectedIndexChanged += new EventHandler(this.LimitModeComboBox_SelectedIndexChanged);
            // 
            // TuningTimeoutLabel
            // 
            this.TuningTimeoutLabel.AutoSize = true;
            this.TuningTimeoutLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.TuningTimeoutLabel.Location = new Point(15, 124);
            this.TuningTimeoutLabel.Name = "TuningTimeoutLabel";
            this.TuningTimeoutLabel.Size = new Size(76, 17);
            this.TuningTimeoutLabel.TabIndex = 9;
            this.TuningTimeoutLabel.Text = "Limit Mode";
            // 
            // VSWRLowLimitNumUpDown
            // 
            this.VSWRLowLimitNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.VSWRLowLimitNumUpDown.Location = new Point(243, 96);
            this.VSWRLowLimitNumUpDown.Maximum = 65535M;
            this.VSWRLowLimitNumUpDown.MonitorModeDependent = true;
            this.VSWRLowLimitNumUpDown.Name = "VSWRLowLimitNumUpDown";
            this.VSWRLowLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VSWRLowLimitNumUpDown.Size = new Size(97, 22);
            this.VSWRLowLimitNumUpDown.TabIndex = 8;
            this.VSWRLowLimitNumUpDown.Value = 0M;
            this.VSWRLowLimitNumUpDown.ValueChanged += new EventHandler(this.VSWRLowLimitNumUpDown_ValueChanged);
            // 
            // VSWRLowLimitLabel
            // 
            this.VSWRLowLimitLabel.AutoSize = true;
            this.VSWRLowLimitLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.VSWRLowLimitLabel.Location = new Point(15, 98);
            this.VSWRLowLimitLabel.Name = "VSWRLowLimitLabel";
            this.VSWRLowLimitLabel.Size = new Size(111, 17);
            this.VSWRLowLimitLabel.TabIndex = 7;
            this.VSWRLowLimitLabel.Text = "VSWR Low Limit";
            // 
            // VSWRHighLimitNumUpDown
            // 
            this.VSWRHighLimitNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.VSWRHighLimitNumUpDown.Location = new Point(243, 70);
            this.VSWRHighLimitNumUpDown.Maximum = 65535M;
            this.VSWRHighLimitNumUpDown.MonitorModeDependent = true;
            this.VSWRHighLimitNumUpDown.Name = "VSWRHighLimitNumUpDown";
            this.VSWRHighLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.VSWRHighLimitNumUpDown.Size = new Size(97, 22);
            this.VSWRHighLimitNumUpDown.TabIndex = 6;
            this.VSWRHighLimitNumUpDown.Value = 0M;
            this.VSWRHighLimitNumUpDown.ValueChanged += new EventHandler(this.VSWRHighLimitNumUpDown_ValueChanged);
            // 
            // VSWRHighLimitLabel
            // 
            this.VSWRHighLimitLabel.AutoSize = true;
            this.VSWRHighLimitLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.VSWRHighLimitLabel.Location = new Point(15, 72);
            this.VSWRHighLimitLabel.Name = "VSWRHighLimitLabel";
            this.VSWRHighLimitLabel.Size = new Size(115, 17);
            this.VSWRHighLimitLabel.TabIndex = 5;
            this.VSWRHighLimitLabel.Text = "VSWR High Limit";
            // 
            // GammaLowLimitNumUpDown
            // 
            this.GammaLowLimitNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.GammaLowLimitNumUpDown.Location = new Point(243, 44);
            this.GammaLowLimitNumUpDown.Maximum = 65535M;
            this.GammaLowLimitNumUpDown.MonitorModeDependent = true;
            this.GammaLowLimitNumUpDown.Name = "GammaLowLimitNumUpDown";
            this.GammaLowLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaLowLimitNumUpDown.Size = new Size(97, 22);
            this.GammaLowLimitNumUpDown.TabIndex = 4;
            this.GammaLowLimitNumUpDown.Value = 0M;
            this.GammaLowLimitNumUpDown.ValueChanged += new EventHandler(this.GammaLowLimitNumUpDown_ValueChanged);
            // 
            // GammaLowLimitLabel
            // 
            this.GammaLowLimitLabel.AutoSize = true;
            this.GammaLowLimitLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.GammaLowLimitLabel.Location = new Point(15, 46);
            this.GammaLowLimitLabel.Name = "GammaLowLimitLabel";
            this.GammaLowLimitLabel.Size = new Size(119, 17);
            this.GammaLowLimitLabel.TabIndex = 3;
            this.GammaLowLimitLabel.Text = "Gamma Low Limit";
            // 
            // GammaHighLimitNumUpDown
            // 
            this.GammaHighLimitNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.GammaHighLimitNumUpDown.Location = new Point(243, 18);
            this.GammaHighLimitNumUpDown.Maximum = 65535M;
            this.GammaHighLimitNumUpDown.MonitorModeDependent = true;
            this.GammaHighLimitNumUpDown.Name = "GammaHighLimitNumUpDown";
            this.GammaHighLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaHighLimitNumUpDown.Size = new Size(97, 22);
            this.GammaHighLimitNumUpDown.TabIndex = 2;
            this.GammaHighLimitNumUpDown.Value = 0M;
            this.GammaHighLimitNumUpDown.ValueChanged += new EventHandler(this.GammaHighLimitNumUpDown_ValueChanged);
            // 
            // GammaHighLimitLabel
            // 
            this.GammaHighLimitLabel.AutoSize = true;
            this.GammaHighLimitLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.GammaHighLimitLabel.Location = new Point(15, 20);
            this.GammaHighLimitLabel.Name = "GammaHighLimitLabel";
            this.GammaHighLimitLabel.Size = new Size(123, 17);
            this.GammaHighLimitLabel.TabIndex = 1;
            this.GammaHighLimitLabel.Text = "Gamma High Limit";
            // 
            // TuningLimitsControl
            // 
            this.Controls.Add(this.TuningLimitsGroupBox);
            this.Name = "TuningLimitsControl";
            this.Size = new Size(346, 153);
            this.TuningLimitsGroupBox.ResumeLayout(false);
            this.TuningLimitsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.VSWRLowLimitNumUpDown)).EndInit();
            ((ISupportInitialize)(this.VSWRHighLimitNumUpDown)).EndInit();
            ((ISupportInitialize)(this.GammaLowLimitNumUpDown)).EndInit();
            ((ISupportInitialize)(this.GammaHighLimitNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
