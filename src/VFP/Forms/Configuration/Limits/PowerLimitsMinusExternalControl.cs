/*
 * Shows the forward and reflected power limits of an IPowerLimitsMinusExternal device in two
 * numeric boxes, lets the user edit them and writes back only what changed. Read loads each value
 * into a cached field and then into its box. Send sets each box that differs from its cache and
 * updates the cache when the device returns zero, and ValuesAreDifferent compares the pairs. A box
 * stays bold while it differs from its cache, and Read and each value change raise ValuesUpdated.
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
    public class PowerLimitsMinusExternalControl : UserControl, IConfigurationPageControl
    {
        #region Private Fields

        /// <summary>
        /// Assigned only by the public constructor.
        /// </summary>
        private IPowerLimitsMinusExternal device;
        private EventHandler valuesUpdated;

        /// <summary>
        /// Together with the next field, holds the last forward and reflected values read from or
        /// accepted by the device. These drive the bold type, Send and ValuesAreDifferent.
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
        protected VFP.Forms.BaseControls.AENumericUpDown ReflectedLimitNumUpDown;
        protected VFP.Forms.BaseControls.AELabel ReflectedPowerLabel;
        #endregion

        #region Properties

        /// <summary>
        /// True only while Read runs, including inside the ValueChanged handlers that its box
        /// updates trigger.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        #endregion

        #region Events

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Skips a handler that is already subscribed, so a repeated subscription still
                // yields one call per raise.
                if (valuesUpdated == null ||
                    !valuesUpdated.GetInvocationList().Contains(value))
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

        #region Public Properties

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// For derived classes; device stays unset.
        /// </summary>
        protected PowerLimitsMinusExternalControl()
        {
            InitializeComponent();
        }

        public PowerLimitsMinusExternalControl(IPowerLimitsMinusExternal _device)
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
            // Set before the boxes change, because assigning a different Value fires the box's
            // ValueChanged handler.
            ReadFlag = true;

            // Zero counts as success. The cache is filled before the box is set, so the handler
            // sees them equal and shows regular type; otherwise the box keeps its current number.
            if (device.GetUserPowerLimit(ref currentForwardLimit) == 0)
            {
                ForwardPowerNumUpDown.Value = currentForwardLimit;
            }

            if (device.GetUserReflectedLimit(ref currentReflectedLimit) == 0)
            {
                ReflectedLimitNumUpDown.Value = currentReflectedLimit;
            }

            ReadFlag = false;

            // Raised even when both reads fail.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the data to the device.
        /// </summary>
        public virtual void Send()
        {
            // Short-circuit evaluation limits the device call to changed boxes. On success the
            // cache takes the value, and the font is reset directly because Value is unchanged and
            // no handler runs. Example: with cache 200 and box 250, a set that returns 0 makes the
            // cache 250 and the box regular.
            if (currentForwardLimit != ForwardPowerNumUpDown.Value &&
                device.SetUserPowerLimit((UInt16)ForwardPowerNumUpDown.Value) == 0)
            {
                currentForwardLimit = (UInt16)ForwardPowerNumUpDown.Value;
                ForwardPowerNumUpDown.Font = new Font(ForwardPowerNumUpDown.Font, FontStyle.Regular);
            }

            if (currentReflectedLimit != ReflectedLimitNumUpDown.Value &&
                device.SetUserReflectedLimit((UInt16)ReflectedLimitNumUpDown.Value) == 0)
            {
                currentReflectedLimit = (UInt16)ReflectedLimitNumUpDown.Value;
                ReflectedLimitNumUpDown.Font = new Font(ReflectedLimitNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// True as soon as either box differs from its cache.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentForwardLimit != ForwardPowerNumUpDown.Value) { return true; }
            if (currentReflectedLimit != ReflectedLimitNumUpDown.Value) { return true; }

            return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Bold while the box differs from the cached forward limit, regular when it matches, then
        /// notifies subscribers; the reflected handler below applies the same rule to its own pair.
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

        #endregion

        #region Protected Methods

        /// <summary>
        /// Invokes subscribers synchronously with empty arguments; does nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null) valuesUpdated(this, EventArgs.Empty);
        }

        #endregion

        #region Overides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both boxes get Value 0 before their ValueChanged handlers are attached, so this
        /// assignment raises nothing. The cached fields also start at 0, so the boxes begin in
        /// regular type.
        /// </summary>
        private void InitializeComponent()
        {
            this.PowerLimitsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReflectedLimitNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.BorderWidth = 1F;
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedLimitNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.ForwardPowerNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.PowerLimitsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerLimitsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerLimitsGroupBox.Name = "PowerLimitsGroupBox";
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(345, 85);
            this.PowerLimitsGroupBox.TabIndex = 0;
            this.PowerLimitsGroupBox.TabStop = false;
            this.PowerLimitsGroupBox.Text = "Power Limits";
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
            this.ReflectedLimitNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReflectedLimitNumUpDown.ValueChanged += new System.EventHandler(this.ReflectedLimitNumUpDown_ValueChanged);
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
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
            this.ForwardPowerLabel.Size = new System.Drawing.Size(133, 13);
            this.ForwardPowerLabel.TabIndex = 0;
            this.ForwardPowerLabel.Text = "Forward / Load Power (W)";
            // 
            // PowerLimitsMinusExternalControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.PowerLimitsGroupBox);
            this.Name = "PowerLimitsMinusExternalControl";
            this.Size = new System.Drawing.Size(345, 85);
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
