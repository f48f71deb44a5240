/*
 * Shows four 16-bit limits from an IPowerLimits device in numeric boxes, lets the user edit them
 * and writes the changed ones back. Read pulls each value into a cached field and then into its
 * box. Send writes only the boxes whose value differs from the cache, and updates the cache when
 * the device accepts the value. ValuesAreDifferent compares each box with its cache, and each
 * box's ValueChanged handler shows an edited value in bold and a matching one in regular type.
 * Read and each value change raise ValuesUpdated so the page can react.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Limits
{
    /// <summary>
    /// Used to display the power limits on the configuration page.
    /// </summary>
    public class PowerLimitsControl : UserControl, IConfigurationPageControl
    {
        #region Private Fields

        /// <summary>
        /// Set only by the public constructor; the protected one leaves it null.
        /// </summary>
        private IPowerLimits device;
        /// <summary>
        /// Backing delegate for ValuesUpdated; null while nobody is subscribed.
        /// </summary>
        private EventHandler valuesUpdated;

        /// <summary>
        /// These four fields hold the last values read from or accepted by the device. The boxes
        /// are compared against them to choose bold or regular type, to decide what Send writes and
        /// to answer ValuesAreDifferent.
        /// </summary>
        protected UInt16 currentForwardLimit;
        protected UInt16 currentReflectedLimit;
        protected UInt16 currentMaxExternalFeedbackValue;
        protected UInt16 currentUserExternalFeedbackLimit;

        #endregion

        #region Protected Fields

        IContainer components;

        protected VFP.Forms.BaseControls.AEGroupBox PowerLimitsGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown ForwardPowerNumUpDown;
        protected VFP.Forms.BaseControls.AELabel ForwardPowerLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown UserExtFeedbackNumUpDown;
        protected VFP.Forms.BaseControls.AELabel UserExternalFeedbackLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MaxExtFeedbackNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MaxExtFeedbackLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown ReflectedLimitNumUpDown;
        protected VFP.Forms.BaseControls.AELabel ReflectedPowerLabel;
        #endregion

        #region Properties

        /// <summary>
        /// True only while Read runs, including while the ValueChanged handlers that its Value
        /// assignments trigger are running, so handlers and subscribers can tell a device read from
        /// a user edit.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        #endregion

        #region Events

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing
                // twice still gives one call per raise; Contains compares delegates by target and
                // method.
                if (valuesUpdated == null ||
                    !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged.
                valuesUpdated -= value;
            }
        }

        #endregion

        #region Public Properties

        public virtual bool ReadOnly
        {
            // Always false here; derived controls may override it.
            get { return false; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// For derived classes: builds the layout but leaves device unset.
        /// </summary>
        protected PowerLimitsControl()
        {
            InitializeComponent();
        }

        public PowerLimitsControl(IPowerLimits _device)
        {
            InitializeComponent();
            device = _device;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the data from the device.
        /// </summary>
        public virtual void Read()
        {
            // Set before any box is written, because each Value assignment that changes the number
            // raises that box's ValueChanged handler.
            ReadFlag = true;

            // A zero return counts as success. The field is filled through ref before the box is
            // set, so the box's handler then finds box and field equal and shows regular type. On
            // any other return the box keeps its old number. Example: the device gives 500 while
            // the box shows 300, so the field becomes 500, the box becomes 500 and the font goes
            // regular.
            if (device.GetUserPowerLimit(ref currentForwardLimit) == 0)
            {
                // Maximum is 65535, the largest UInt16, so any value read fits under it.
                ForwardPowerNumUpDown.Value = currentForwardLimit;
            }

            if (device.GetUserReflectedLimit(ref currentReflectedLimit) == 0)
            {
                ReflectedLimitNumUpDown.Value = currentReflectedLimit;
            }

            if (device.GetMaxExternalFeedbackValue(ref currentMaxExternalFeedbackValue) == 0)
            {
                MaxExtFeedbackNumUpDown.Value = currentMaxExternalFeedbackValue;
            }

            if (device.GetUserExternalFeedbackLimit(ref currentUserExternalFeedbackLimit) == 0)
            {
                UserExtFeedbackNumUpDown.Value = currentUserExternalFeedbackLimit;
            }

            ReadFlag = false;

            // Raised once after all four reads, even if none succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the data to the device.
        /// </summary>
        public virtual void Send()
        {
            // The && short-circuits, so the device is called only for a box that differs from its
            // cache. A failed set leaves the cache and the bold type in place, so
            // ValuesAreDifferent still reports the change. Send raises no ValuesUpdated itself.
            if (currentForwardLimit != ForwardPowerNumUpDown.Value &&
                device.SetUserPowerLimit((UInt16)ForwardPowerNumUpDown.Value) == 0)
            {
                // The cache is updated only after the device accepts the value. The font is reset
                // directly because the box's Value does not change here, so its handler does not
                // run.
                currentForwardLimit = (UInt16)ForwardPowerNumUpDown.Value;
                ForwardPowerNumUpDown.Font = new Font(ForwardPowerNumUpDown.Font, FontStyle.Regular);
            }

            if (currentReflectedLimit != ReflectedLimitNumUpDown.Value &&
                device.SetUserReflectedLimit((UInt16)ReflectedLimitNumUpDown.Value) == 0)
            {
                currentReflectedLimit = (UInt16)ReflectedLimitNumUpDown.Value;
                ReflectedLimitNumUpDown.Font = new Font(ReflectedLimitNumUpDown.Font, FontStyle.Regular);
            }

            if (currentMaxExternalFeedbackValue != MaxExtFeedbackNumUpDown.Value &&
                device.SetMaxExternalFeedbackValue((UInt16)MaxExtFeedbackNumUpDown.Value) == 0)
            {
                currentMaxExternalFeedbackValue = (UInt16)MaxExtFeedbackNumUpDown.Value;
                MaxExtFeedbackNumUpDown.Font = new Font(MaxExtFeedbackNumUpDown.Font, FontStyle.Regular);
            }

            if (currentUserExternalFeedbackLimit != UserExtFeedbackNumUpDown.Value &&
                device.SetUserExternalFeedbackLimit((UInt16)UserExtFeedbackNumUpDown.Value) == 0)
            {
                currentUserExternalFeedbackLimit = (UInt16)UserExtFeedbackNumUpDown.Value;
                UserExtFeedbackNumUpDown.Font = new Font(UserExtFeedbackNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Returns true at the first box that differs from its cache; each UInt16 is widened to
        /// decimal for the comparison. Example: cache 500 and box 450 gives true.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentForwardLimit != ForwardPowerNumUpDown.Value) { return true; }
            if (currentReflectedLimit != ReflectedLimitNumUpDown.Value) { return true; }
            if (currentMaxExternalFeedbackValue != MaxExtFeedbackNumUpDown.Value) { return true; }
            if (currentUserExternalFeedbackLimit != UserExtFeedbackNumUpDown.Value) { return true; }

            return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Bold marks a value the user changed but has not yet sent, and setting it back to the
        /// cached number restores regular type. Each time, a new Font is built from the current one
        /// with only the style changed. The other three handlers follow the same rule for their own
        /// box and field.
        /// </summary>
        protected virtual void ForwardPowerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentForwardLimit == ForwardPowerNumUpDown.Value)
            {
                ForwardPowerNumUpDown.Font = new Font(ForwardPowerNumUpDown.Font, FontStyle.Regular);
            }
            else
            {
                ForwardPowerNumUpDown.Font = new Font(ForwardPowerNumUpDown.Font, FontStyle.Bold);
            }
            OnValuesUpdated();
        }

        protected virtual void ReflectedLimitNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentReflectedLimit == ReflectedLimitNumUpDown.Value)
            {
                ReflectedLimitNumUpDown.Font = new Font(ReflectedLimitNumUpDown.Font, FontStyle.Regular);
            }
            else
            {
                ReflectedLimitNumUpDown.Font = new Font(ReflectedLimitNumUpDown.Font, FontStyle.Bold);
            }
            OnValuesUpdated();
        }

        protected virtual void MaxExtFeedbackNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMaxExternalFeedbackValue == MaxExtFeedbackNumUpDown.Value)
            {
                MaxExtFeedbackNumUpDown.Font = new Font(MaxExtFeedbackNumUpDown.Font, FontStyle.Regular);
            }
            else
            {
                MaxExtFeedbackNumUpDown.Font = new Font(MaxExtFeedbackNumUpDown.Font, FontStyle.Bold);
            }
            OnValuesUpdated();
        }

        protected virtual void UserExtFeedbackNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentUserExternalFeedbackLimit == UserExtFeedbackNumUpDown.Value)
            {
                UserExtFeedbackNumUpDown.Font = new Font(UserExtFeedbackNumUpDown.Font, FontStyle.Regular);
            }
            else
            {
                UserExtFeedbackNumUpDown.Font = new Font(UserExtFeedbackNumUpDown.Font, FontStyle.Bold);
            }
            OnValuesUpdated();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises ValuesUpdated with this control as sender, synchronously; nothing happens when no
        /// handler is subscribed.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null) valuesUpdated(this, EventArgs.Empty);
        }

        #endregion

        #region Overides

        protected override void Dispose(bool disposing)
        {
            // Disposes owned components only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box with four label-and-box rows, with layout suspended and
        /// BeginInit/EndInit around the setup so each box applies its properties together.
        /// ValueChanged handlers are attached here; no Value is assigned, so the boxes start at
        /// their default.
        /// </summary>
        private void InitializeComponent()
        {
            this.PowerLimitsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.UserExtFeedbackNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.UserExternalFeedbackLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaxExtFeedbackNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxExtFeedbackLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedLimitNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.Controls.Add(this.UserExtFeedbackNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.UserExternalFeedbackLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.MaxExtFeedbackNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.MaxExtFeedbackLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedLimitNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.ForwardPowerNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.PowerLimitsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerLimitsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerLimitsGroupBox.Name = "PowerLimitsGroupBox";
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(345, 141);
            this.PowerLimitsGroupBox.TabIndex = 0;
            this.PowerLimitsGroupBox.TabStop = false;
            this.PowerLimitsGroupBox.Text = "Power Limits";
            // 
            // UserExtFeedbackNumUpDown
            // 
            this.UserExtFeedbackNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UserExtFeedbackNumUpDown.Location = new System.Drawing.Point(242, 109);
            this.UserExtFeedbackNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.UserExtFeedbackNumUpDown.MonitorModeDependent = true;
            this.UserExtFeedbackNumUpDown.Name = "UserExtFeedbackNumUpDown";
            this.UserExtFeedbackNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.UserExtFeedbackNumUpDown.TabIndex = 7;
            this.UserExtFeedbackNumUpDown.ValueChanged += new System.EventHandler(this.UserExtFeedbackNumUpDown_ValueChanged);
            // 
            // UserExternalFeedbackLabel
            // 
            this.UserExternalFeedbackLabel.AutoSize = true;
            this.UserExternalFeedbackLabel.Location = new System.Drawing.Point(19, 111);
            this.UserExternalFeedbackLabel.Name = "UserExternalFeedbackLabel";
            this.UserExternalFeedbackLabel.Size = new System.Drawing.Size(161, 13);
            this.UserExternalFeedbackLabel.TabIndex = 6;
            this.UserExternalFeedbackLabel.Text = "User External Feedback Limit (V)";
            // 
            // MaxExtFeedbackNumUpDown
            // 
            this.MaxExtFeedbackNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxExtFeedbackNumUpDown.Location = new System.Drawing.Point(242, 83);
            this.MaxExtFeedbackNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxExtFeedbackNumUpDown.MonitorModeDependent = true;
            this.MaxExtFeedbackNumUpDown.Name = "MaxExtFeedbackNumUpDown";
            this.MaxExtFeedbackNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.MaxExtFeedbackNumUpDown.TabIndex = 5;
            this.MaxExtFeedbackNumUpDown.ValueChanged += new System.EventHandler(this.MaxExtFeedbackNumUpDown_ValueChanged);
            // 
            // MaxExtFeedbackLabel
            // 
            this.MaxExtFeedbackLabel.AutoSize = true;
            this.MaxExtFeedbackLabel.Location = new System.Drawing.Point(19, 85);
            this.MaxExtFeedbackLabel.Name = "MaxExtFeedbackLabel";
            this.MaxExtFeedbackLabel.Size = new System.Drawing.Size(189, 13);
            this.MaxExtFeedbackLabel.TabIndex = 4;
            this.MaxExtFeedbackLabel.Text = "Maximum External Feedback Value (V)";
            // 
            // ReflectedLimitNumUpDown
            // 
            this.ReflectedLimitNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedLimitNumUpDown.Location = new System.Drawing.Point(242, 57);
            this.ReflectedLimitNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ReflectedLimitNumUpDown.MonitorModeDependent = true;
            this.ReflectedLimitNumUpDown.Name = "ReflectedLimitNumUpDown";
            this.ReflectedLimitNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.ReflectedLimitNumUpDown.TabIndex = 3;
            this.ReflectedLimitNumUpDown.ValueChanged += new System.EventHandler(this.ReflectedLimitNumUpDown_ValueChanged);
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(19, 59);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(106, 13);
            this.ReflectedPowerLabel.TabIndex = 2;
            this.ReflectedPowerLabel.Text = "Reflected Power (W)";
            // 
            // ForwardPowerNumUpDown
            // 
            this.ForwardPowerNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerNumUpDown.Location = new System.Drawing.Point(242, 31);
            this.ForwardPowerNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ForwardPowerNumUpDown.MonitorModeDependent = true;
            this.ForwardPowerNumUpDown.Name = "ForwardPowerNumUpDown";
            this.ForwardPowerNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.ForwardPowerNumUpDown.TabIndex = 1;
            this.ForwardPowerNumUpDown.ValueChanged += new System.EventHandler(this.ForwardPowerNumUpDown_ValueChanged);
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Location = new System.Drawing.Point(19, 33);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(133, 13);
            this.ForwardPowerLabel.TabIndex = 0;
            this.ForwardPowerLabel.Text = "Forward / Load Power (W)";
            // 
            // PowerLimitsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.PowerLimitsGroupBox);
            this.Name = "PowerLimitsControl";
            this.Size = new System.Drawing.Size(345, 141);
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
