/*
 * Shows four power-limit settings of a device in three spinners and a combo box, reads them
 * through IPowerLimitsScorpius and writes back only the ones the user changed. Read gets each
 * value into a cached field and then into its widget. Send compares each widget with its cached
 * field, calls the matching setter, and updates the cache and font only on status 0. The change
 * handlers compare the same pairs to bold edited widgets and raise ValuesUpdated, and
 * ValuesAreDifferent repeats those comparisons without calling the device. Until a read succeeds,
 * the cached fields hold 0 and serve as the baseline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VFP.Forms.Configuration.Limits
{
    /// <summary>
    /// Panel for forward power, output current limit, ignition overcurrent duration and limit
    /// memory mode. It keeps the last values read from or written to the device and compares the
    /// widgets against them to decide what to bold and what to send.
    /// </summary>
    public class PowerLimitsScorpiusControl : UserControl, IConfigurationPageControl
    {
        #region Members
        /// <summary>
        /// Set only by the public constructor and used by Read and Send.
        /// </summary>
        private IPowerLimitsScorpius device;
        /// <summary>
        /// Backing delegate for ValuesUpdated. It is null until the first handler is added, and
        /// OnValuesUpdated checks for that before invoking.
        /// </summary>
        private EventHandler valuesUpdated;
        /// <summary>
        /// These cached device values are the baseline for every comparison. They change only after
        /// a successful get or set (status 0).
        /// </summary>
        protected UInt16 currentForwardLimit;
        /// <summary>
        /// Memory mode as the device reports it, also used as the combo's selected index.
        /// </summary>
        protected UInt16 currentUserMemoryMode;
        /// <summary>
        /// Current limit in hundredths of an amp, while its spinner shows amps.
        /// </summary>
        protected UInt32 currentCurrentLimit;
        /// <summary>
        /// Compared directly with its spinner value, with no scaling.
        /// </summary>
        protected UInt32 currentOvercurrentDuration;
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox PowerLimitsGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown ForwardPowerNumUpDown;
        protected VFP.Forms.BaseControls.AELabel ForwardPowerLabel;
        protected VFP.Forms.BaseControls.AELabel UserLimitMemoryModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox UserLimitMemoryModeComboBox;
        protected VFP.Forms.BaseControls.AELabel UserCurrentOutputLimitLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown UserCurrentOutputLimitNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown IgnitionOvercurrentDurationNumUpDown;
        protected System.Windows.Forms.Label IgnitionOvercurrentDurationLabel;
        #endregion

        #region Properties
        public bool ReadFlag { get; protected set; }
        #endregion

        #region Events
        /// <summary>
        /// Adds a handler only if it is not already subscribed, so re-adding the same delegate does
        /// not make it fire twice.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // Contains uses delegate equality, so the same method on the same target counts as
                // already subscribed.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }
        #endregion

        #region Virtual Properties
        /// <summary>
        /// This panel allows editing. Subclasses can override this to report read-only.
        /// </summary>
        public virtual bool ReadOnly { get { return false; } }
        #endregion

        #region Constructors/Deconstructors
        /// <summary>
        /// Builds the widgets without a device. Only subclasses can call it.
        /// </summary>
        protected PowerLimitsScorpiusControl()
        {
            InitializeComponent();
        }

        public PowerLimitsScorpiusControl(IPowerLimitsScorpius _device) : this()
        {
            device = _device;
        }
        #endregion

        #region Interface Implementation
        public virtual void Read()
        {
            // ReadFlag stays true while device values are being pushed into the widgets, which
            // fires their change handlers. Listeners can check it to tell device loads from user
            // edits.
            ReadFlag = true;
            // The getter fills the cached field by ref. On status 0 the cache already holds the
            // new value when the widget is set, so the change handler finds them equal and uses
            // the regular font.
            if (device.GetUserPowerLimit(ref currentForwardLimit) == 0)
            {
                ForwardPowerNumUpDown.Value = currentForwardLimit;
            }
            if (device.GetUserLimitMemoryMode(ref currentUserMemoryMode) == 0)
            {
                // The memory-mode number is used directly as a combo index (0 Volatile, 1
                // Non-Volatile). A value outside the two items would make the SelectedIndex setter
                // throw.
                UserLimitMemoryModeComboBox.SelectedIndex = currentUserMemoryMode;
            }
            // The spinner's Maximum is 4294967295, the decimal built from a low word of -1. Every
            // UInt32 reading divided by 100 therefore fits its range.
            if (device.GetMaximumCurrentOutputLimit(ref currentCurrentLimit) == 0)
            {
                // The device reports current in hundredths of an amp. For example, 1250 is shown
                // as 12.50 A.
                UserCurrentOutputLimitNumUpDown.Value = currentCurrentLimit / 100.0M;
            }
            if (device.GetUserIgnitionOvercurrentDuration(ref currentOvercurrentDuration) == 0)
            {
                // This spinner's Maximum is also 4294967295, so any UInt32 reading fits.
                IgnitionOvercurrentDurationNumUpDown.Value = currentOvercurrentDuration;
            }
            // Listeners are notified only once, after all four fields have been loaded.
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Each of the four fields is checked and sent on its own. A failed set leaves that field's
        /// cache and bold font as they were and does not stop the later fields.
        /// </summary>
        public virtual void Send()
        {
            if (currentForwardLimit != ForwardPowerNumUpDown.Value)
            {
                // The spinner's Maximum of 65535 keeps this cast within UInt16.
                UInt16 forwardPowerValue = (UInt16)ForwardPowerNumUpDown.Value;
                var status = device.SetUserPowerLimit(forwardPowerValue);
                if (status == 0)
                {
                    // The cache moves to the sent value, so later comparisons treat it as the
                    // device value.
                    currentForwardLimit = forwardPowerValue;
                    // The font is reset here because the widget value did not change, so its
                    // ValueChanged handler will not run to do it.
                    this.ForwardPowerNumUpDown.Font = new Font(this.ForwardPowerNumUpDown.Font, FontStyle.Regular);
                }
            }
            // An index of -1 (nothing selected) is never sent.
            if (UserLimitMemoryModeComboBox.SelectedIndex != currentUserMemoryMode && UserLimitMemoryModeComboBox.SelectedIndex >= 0)
            {
                // Only 0 or 1 can reach this cast, given the two combo items and the check above.
                UInt16 limitMemoryModeValue = (UInt16)UserLimitMemoryModeComboBox.SelectedIndex;
                var status = device.SetUserLimitMemoryMode(limitMemoryModeValue);
                if (status == 0)
                {
                    currentUserMemoryMode = limitMemoryModeValue;
                    UserLimitMemoryModeComboBox.Font = new Font(UserLimitMemoryModeComboBox.Font, FontStyle.Regular);
                }
            }
            // Converts amps back to hundredths. For example, 12.50 A becomes 1250. The cast drops
            // anything beyond two decimals, which the spinner's DecimalPlaces of 2 keeps from
            // arising.
            UInt32 currentLimitValue = (UInt32)(UserCurrentOutputLimitNumUpDown.Value * 100);
            if (currentLimitValue != currentCurrentLimit)
            {
                var status = device.SetMaximumCurrentOutputLimit(currentLimitValue);
                if (status == 0)
                {
                    currentCurrentLimit = currentLimitValue;
                    UserCurrentOutputLimitNumUpDown.Font = new Font(UserCurrentOutputLimitNumUpDown.Font, FontStyle.Regular);
                }
            }
            if (IgnitionOvercurrentDurationNumUpDown.Value != currentOvercurrentDuration)
            {
                // The cast drops any fraction. The spinner's Maximum keeps the value within
                // UInt32.
                UInt32 overcurrentValue = (UInt32)IgnitionOvercurrentDurationNumUpDown.Value;
                var status = device.SetUserIgnitionOvercurrentDuration(overcurrentValue);
                if (status == 0)
                {
                    currentOvercurrentDuration = overcurrentValue;
                    IgnitionOvercurrentDurationNumUpDown.Font = new Font(IgnitionOvercurrentDurationNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true at the first field whose widget differs from its cached device value. It
        /// reads only the widgets and cached fields and never calls the device.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentForwardLimit != ForwardPowerNumUpDown.Value) { return true; }
            // A combo with nothing selected (-1) does not count as a change.
            if (UserLimitMemoryModeComboBox.SelectedIndex != currentUserMemoryMode && UserLimitMemoryModeComboBox.SelectedIndex >= 0) { return true; }
            // This compares in hundredths, the same scale as currentCurrentLimit, so it stays
            // consistent with the check in Send.
            if ((UserCurrentOutputLimitNumUpDown.Value * 100) != currentCurrentLimit) { return true; }
            if (IgnitionOvercurrentDurationNumUpDown.Value != currentOvercurrentDuration) { return true; }
            return false;
        }
        #endregion

        #region Control Events
        protected virtual void ForwardPowerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks a value that differs from the cached device value. The font goes back to
            // regular when the user returns to that value.
            if (currentForwardLimit == ForwardPowerNumUpDown.Value)
                this.ForwardPowerNumUpDown.Font = new System.Drawing.Font(this.ForwardPowerNumUpDown.Font, System.Drawing.FontStyle.Regular);
            else
                this.ForwardPowerNumUpDown.Font = new System.Drawing.Font(this.ForwardPowerNumUpDown.Font, System.Drawing.FontStyle.Bold);
            // This runs on every value change, including those Read causes, so listeners can check
            // ReadFlag to tell them apart.
            OnValuesUpdated();
        }

        protected virtual void UserLimitMemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. That never equals the non-negative
            // cached value, so this case is drawn bold.
            if (currentUserMemoryMode == UserLimitMemoryModeComboBox.SelectedIndex)
            {
                UserLimitMemoryModeComboBox.Font = new Font(UserLimitMemoryModeComboBox.Font, FontStyle.Regular);
            }
            else
            {
                UserLimitMemoryModeComboBox.Font = new Font(UserLimitMemoryModeComboBox.Font, FontStyle.Bold);
            }
            OnValuesUpdated();
        }

        protected virtual void UserCurrentOutputLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Compares in hundredths. For example, 12.50 A becomes 1250.00, which equals a cached
            // 1250 and gives the regular font.
            if (UserCurrentOutputLimitNumUpDown.Value * 100.0M != currentCurrentLimit)
            {
                UserCurrentOutputLimitNumUpDown.Font = new System.Drawing.Font(UserCurrentOutputLimitNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                UserCurrentOutputLimitNumUpDown.Font = new System.Drawing.Font(UserCurrentOutputLimitNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void IgnitionOvercurrentDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The cached UInt32 is widened to decimal, so the comparison is exact.
            if (IgnitionOvercurrentDurationNumUpDown.Value != currentOvercurrentDuration)
            {
                IgnitionOvercurrentDurationNumUpDown.Font = new System.Drawing.Font(IgnitionOvercurrentDurationNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                IgnitionOvercurrentDurationNumUpDown.Font = new System.Drawing.Font(IgnitionOvercurrentDurationNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Passes this control as sender with EventArgs.Empty, and does nothing when no handler is
        /// subscribed.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class dispose
        /// the child widgets.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the widgets, sets their layout and ranges, and hooks the four change handlers.
        /// The two combo items fix the memory-mode indexes at 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.PowerLimitsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.IgnitionOvercurrentDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IgnitionOvercurrentDurationLabel = new System.Windows.Forms.Label();
            this.UserCurrentOutputLimitLabel = new VFP.Forms.BaseControls.AELabel();
            this.UserCurrentOutputLimitNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.UserLimitMemoryModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.UserLimitMemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ForwardPowerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionOvercurrentDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCurrentOutputLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.BorderWidth = 1F;
            this.PowerLimitsGroupBox.Controls.Add(this.IgnitionOvercurrentDurationNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.IgnitionOvercurrentDurationLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.UserCurrentOutputLimitLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.UserCurrentOutputLimitNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.UserLimitMemoryModeLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.UserLimitMemoryModeComboBox);
            this.PowerLimitsGroupBox.Controls.Add(this.ForwardPowerNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.PowerLimitsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerLimitsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerLimitsGroupBox.Name = "PowerLimitsGroupBox";
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(389, 151);
            this.PowerLimitsGroupBox.TabIndex = 0;
            this.PowerLimitsGroupBox.TabStop = false;
            this.PowerLimitsGroupBox.Text = "Power Limits";
            // 
            // IgnitionOvercurrentDurationNumUpDown
            // 
            this.IgnitionOvercurrentDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionOvercurrentDurationNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.IgnitionOvercurrentDurationNumUpDown.Location = new System.Drawing.Point(286, 88);
            this.IgnitionOvercurrentDurationNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.IgnitionOvercurrentDurationNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.IgnitionOvercurrentDurationNumUpDown.MonitorModeDependent = true;
            this.IgnitionOvercurrentDurationNumUpDown.Name = "IgnitionOvercurrentDurationNumUpDown";
            this.IgnitionOvercurrentDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionOvercurrentDurationNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.IgnitionOvercurrentDurationNumUpDown.TabIndex = 21;
            this.IgnitionOvercurrentDurationNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IgnitionOvercurrentDurationNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionOvercurrentDurationNumUpDown_ValueChanged);
            // 
            // IgnitionOvercurrentDurationLabel
            // 
            this.IgnitionOvercurrentDurationLabel.AutoSize = true;
            this.IgnitionOvercurrentDurationLabel.Location = new System.Drawing.Point(19, 90);
            this.IgnitionOvercurrentDurationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IgnitionOvercurrentDurationLabel.Name = "IgnitionOvercurrentDurationLabel";
            this.IgnitionOvercurrentDurationLabel.Size = new System.Drawing.Size(223, 17);
            this.IgnitionOvercurrentDurationLabel.TabIndex = 20;
            this.IgnitionOvercurrentDurationLabel.Text = "Ignition Overcurrent Duration (ms)";
            // 
            // UserCurrentOutputLimitLabel
            // 
            this.UserCurrentOutputLimitLabel.AutoSize = true;
            this.UserCurrentOutputLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UserCurrentOutputLimitLabel.Location = new System.Drawing.Point(19, 62);
            this.UserCurrentOutputLimitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.UserCurrentOutputLimitLabel.Name = "UserCurrentOutputLimitLabel";
            this.UserCurrentOutputLimitLabel.Size = new System.Drawing.Size(218, 17);
            this.UserCurrentOutputLimitLabel.TabIndex = 17;
            this.UserCurrentOutputLimitLabel.Text = "User Current Output Limit (Amps)";
            // 
            // UserCurrentOutputLimitNumUpDown
            // 
            this.UserCurrentOutputLimitNumUpDown.DecimalPlaces = 2;
            this.UserCurrentOutputLimitNumUpDown.Location = new System.Drawing.Point(286, 60);
            this.UserCurrentOutputLimitNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.UserCurrentOutputLimitNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.UserCurrentOutputLimitNumUpDown.MonitorModeDependent = false;
            this.UserCurrentOutputLimitNumUpDown.Name = "UserCurrentOutputLimitNumUpDown";
            this.UserCurrentOutputLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.UserCurrentOutputLimitNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.UserCurrentOutputLimitNumUpDown.TabIndex = 16;
            this.UserCurrentOutputLimitNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UserCurrentOutputLimitNumUpDown.ValueChanged += new System.EventHandler(this.UserCurrentOutputLimitNumUpDown_ValueChanged);
            // 
            // UserLimitMemoryModeLabel
            // 
            this.UserLimitMemoryModeLabel.AutoSize = true;
            this.UserLimitMemoryModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UserLimitMemoryModeLabel.Location = new System.Drawing.Point(19, 120);
            this.UserLimitMemoryModeLabel.Name = "UserLimitMemoryModeLabel";
            this.UserLimitMemoryModeLabel.Size = new System.Drawing.Size(164, 17);
            this.UserLimitMemoryModeLabel.TabIndex = 15;
            this.UserLimitMemoryModeLabel.Text = "User Limit Memory Mode";
            // 
            // UserLimitMemoryModeComboBox
            // 
            this.UserLimitMemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserLimitMemoryModeComboBox.FormattingEnabled = true;
            this.UserLimitMemoryModeComboBox.Items.AddRange(new object[] {
            "Volatile",
            "Non-Volatile"});
            this.UserLimitMemoryModeComboBox.Location = new System.Drawing.Point(286, 117);
            this.UserLimitMemoryModeComboBox.Name = "UserLimitMemoryModeComboBox";
            this.UserLimitMemoryModeComboBox.Size = new System.Drawing.Size(79, 23);
            this.UserLimitMemoryModeComboBox.TabIndex = 14;
            this.UserLimitMemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.UserLimitMemoryModeComboBox_SelectedIndexChanged);
            // 
            // ForwardPowerNumUpDown
            // 
            this.ForwardPowerNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerNumUpDown.Location = new System.Drawing.Point(286, 31);
            this.ForwardPowerNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ForwardPowerNumUpDown.MonitorModeDependent = true;
            this.ForwardPowerNumUpDown.Name = "ForwardPowerNumUpDown";
            this.ForwardPowerNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ForwardPowerNumUpDown.Size = new System.Drawing.Size(79, 22);
            this.ForwardPowerNumUpDown.TabIndex = 1;
            this.ForwardPowerNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ForwardPowerNumUpDown.ValueChanged += new System.EventHandler(this.ForwardPowerNumUpDown_ValueChanged);
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerLabel.Location = new System.Drawing.Point(19, 33);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(173, 17);
            this.ForwardPowerLabel.TabIndex = 0;
            this.ForwardPowerLabel.Text = "Forward / Load Power (W)";
            // 
            // PowerLimitsScorpiusControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.PowerLimitsGroupBox);
            this.Name = "PowerLimitsScorpiusControl";
            this.Size = new System.Drawing.Size(389, 151);
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionOvercurrentDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCurrentOutputLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
