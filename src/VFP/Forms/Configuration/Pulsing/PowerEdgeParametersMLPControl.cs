/*
 * Edits the power edge ramp time, overshoot and settling time for one pulse state and writes them
 * to a device. The current* fields cache the values last read from the device or accepted by it.
 * Each spin box's ValueChanged handler compares the box with its cached value, bolds the box when
 * they differ and raises ValuesUpdated. Read fills the cache and the boxes from the device, and
 * Send writes all three only when something differs; both end by refreshing the read-only actual
 * ramp time. Every device call passes State, which stays 0 until it is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PowerEdgeParametersMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Private Member Variables
        private IContainer components;
        private int state;

        /// <summary>
        /// Cache of the values known to be on the device. Comparing these with the spin boxes
        /// decides both the bold marking and whether Send writes anything.
        /// </summary>
        public ushort currentRampTime;
        public float currentOvershoot;
        public float currentSettlingTime;
        #endregion

        #region Protected Member Variables
        protected AEGroupBox PowerEdgeRampingGroupBox;
        protected AELabel RampTimeLabel;
        protected AENumericUpDown RampTimeNumUpDown;
        protected AELabel ActualRampTimeLabel;
        private AETextBox ActualRampTimeTextBox;
        protected AENumericUpDown SettlingTimeNumUpDown;
        protected AELabel SettlingTimeLabel;
        protected AENumericUpDown OvershootNumUpDown;
        protected AELabel OvershootLabel;
        #endregion

        #region Properties
        /// <summary>
        /// Only the device-taking constructor assigns this. Read, Send and ReadActual dereference
        /// it, so they need an instance built that way.
        /// </summary>
        protected IPowerEdgeParametersMLP Device { get; set; }

        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// Pulse state passed to every device call. Setting it retitles the group box (2 gives
        /// "Power Edge Ramping (State 2)") but does not re-read the device.
        /// </summary>
        public int State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
                PowerEdgeRampingGroupBox.Text = String.Format("Power Edge Ramping (State {0})", state);
            }
        }
        #endregion

        #region Constructors
        public PowerEdgeParametersMLPControl()
        {
            InitializeComponent();
        }

        public PowerEdgeParametersMLPControl(IPowerEdgeParametersMLP _device)
            : this()
        {
            this.Device = _device;
        }
        #endregion

        #region Public Methods
        public virtual void Send()
        {
            if ((RampTimeNumUpDown.Value != (Decimal)currentRampTime)
                || (OvershootNumUpDown.Value != (Decimal)currentOvershoot)
                || (SettlingTimeNumUpDown.Value != (Decimal)currentSettlingTime))
            {
                // All three values go in one call, and only a zero return counts as success. On
                // failure the cache and the bold fonts stay as they are, so ValuesAreDifferent
                // keeps returning true. The ushort cast fits because the ramp box's maximum is
                // 65535.
                if (Device.SetPowerEdgeParameters(state, (ushort)RampTimeNumUpDown.Value, (float)OvershootNumUpDown.Value, (float)SettlingTimeNumUpDown.Value) == 0)
                {
                    currentRampTime = (UInt16)RampTimeNumUpDown.Value;
                    RampTimeNumUpDown.Font = new Font(RampTimeNumUpDown.Font, FontStyle.Regular);

                    currentOvershoot = (float)OvershootNumUpDown.Value;
                    OvershootNumUpDown.Font = new Font(OvershootNumUpDown.Font, FontStyle.Regular);

                    currentSettlingTime = (float)SettlingTimeNumUpDown.Value;
                    SettlingTimeNumUpDown.Font = new Font(SettlingTimeNumUpDown.Font, FontStyle.Regular);

                    // Refreshes the actual ramp time after the write is accepted, so the text box
                    // matches the new request.
                    ReadActual();
                }
            }
        }

        public virtual void Read()
        {
            // The out argument fills the cache before the box's Value is assigned. The
            // ValueChanged handler raised by that assignment therefore finds no difference and
            // leaves the font regular.
            if (Device.GetPowerEdgeRampTime(state, out currentRampTime) == 0)
            {
                RampTimeNumUpDown.Value = currentRampTime;
            }
            if (Device.GetPowerEdgeStreamingParameters(state, out currentOvershoot, out currentSettlingTime) == 0)
            {
                // Converting a float to decimal throws on NaN or infinity, so such a device value
                // would stop Read here.
                OvershootNumUpDown.Value = (Decimal)currentOvershoot;
                SettlingTimeNumUpDown.Value = (Decimal)currentSettlingTime;
            }

            ReadActual();
        }

        /// <summary>
        /// Shows the device's reported ramp time. On a nonzero return the previous text stays.
        /// </summary>
        protected virtual void ReadActual()
        {
            ushort actualRampTime;
            if (Device.GetActualPowerEdgeRampTime(state, out actualRampTime) == 0)
            {
                ActualRampTimeTextBox.Text = actualRampTime.ToString();
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return (RampTimeNumUpDown.Value != (Decimal)currentRampTime)
                || (OvershootNumUpDown.Value != (Decimal)currentOvershoot)
                || (SettlingTimeNumUpDown.Value != (Decimal)currentSettlingTime);
        }
        #endregion

        #region Protected Methods
        protected virtual void State1RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (RampTimeNumUpDown.Value != (Decimal)currentRampTime);
            // Bold marks an unsent edit. Setting the box back to the cached value restores the
            // regular font.
            RampTimeNumUpDown.Font = new Font(RampTimeNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            // Fires on every value change, even one that matches the cache. Listeners should ask
            // ValuesAreDifferent rather than assume there is an edit.
            OnValuesUpdated();
        }

        private void OvershootNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (OvershootNumUpDown.Value != (Decimal)currentOvershoot);
            OvershootNumUpDown.Font = new Font(OvershootNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            OnValuesUpdated();
        }

        private void SettlingTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (SettlingTimeNumUpDown.Value != (Decimal)currentSettlingTime);
            SettlingTimeNumUpDown.Font = new Font(SettlingTimeNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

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
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.PowerEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SettlingTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SettlingTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.OvershootNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OvershootLabel = new VFP.Forms.BaseControls.AELabel();
            this.ActualRampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ActualRampTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerEdgeRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettlingTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OvershootNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerEdgeRampingGroupBox
            // 
            this.PowerEdgeRampingGroupBox.BorderWidth = 1F;
            this.PowerEdgeRampingGroupBox.Controls.Add(this.SettlingTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.SettlingTimeLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.OvershootNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.OvershootLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.ActualRampTimeLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.ActualRampTimeTextBox);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.RampTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.RampTimeLabel);
            this.PowerEdgeRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerEdgeRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerEdgeRampingGroupBox.Name = "PowerEdgeRampingGroupBox";
            this.PowerEdgeRampingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PowerEdgeRampingGroupBox.Size = new System.Drawing.Size(325, 137);
            this.PowerEdgeRampingGroupBox.TabIndex = 0;
            this.PowerEdgeRampingGroupBox.TabStop = false;
            this.PowerEdgeRampingGroupBox.Text = "Power Edge Ramping";
            // 
            // SettlingTimeNumUpDown
            // 
            this.SettlingTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SettlingTimeNumUpDown.DecimalPlaces = 10;
            this.SettlingTimeNumUpDown.Location = new System.Drawing.Point(222, 74);
            this.SettlingTimeNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SettlingTimeNumUpDown.MonitorModeDependent = true;
            this.SettlingTimeNumUpDown.Name = "SettlingTimeNumUpDown";
            this.SettlingTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SettlingTimeNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.SettlingTimeNumUpDown.TabIndex = 6;
            this.SettlingTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SettlingTimeNumUpDown.ValueChanged += new System.EventHandler(this.SettlingTimeNumUpDown_ValueChanged);
            // 
            // SettlingTimeLabel
            // 
            this.SettlingTimeLabel.AutoSize = true;
            this.SettlingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SettlingTimeLabel.Location = new System.Drawing.Point(15, 76);
            this.SettlingTimeLabel.Name = "SettlingTimeLabel";
            this.SettlingTimeLabel.Size = new System.Drawing.Size(111, 17);
            this.SettlingTimeLabel.TabIndex = 7;
            this.SettlingTimeLabel.Text = "Settling Time (s)";
            // 
            // OvershootNumUpDown
            // 
            this.OvershootNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OvershootNumUpDown.DecimalPlaces = 10;
            this.OvershootNumUpDown.Location = new System.Drawing.Point(222, 46);
            this.OvershootNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.OvershootNumUpDown.MonitorModeDependent = true;
            this.OvershootNumUpDown.Name = "OvershootNumUpDown";
            this.OvershootNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OvershootNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.OvershootNumUpDown.TabIndex = 4;
            this.OvershootNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OvershootNumUpDown.ValueChanged += new System.EventHandler(this.OvershootNumUpDown_ValueChanged);
            // 
            // OvershootLabel
            // 
            this.OvershootLabel.AutoSize = true;
            this.OvershootLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OvershootLabel.Location = new System.Drawing.Point(15, 48);
            this.OvershootLabel.Name = "OvershootLabel";
            this.OvershootLabel.Size = new System.Drawing.Size(100, 17);
            this.OvershootLabel.TabIndex = 5;
            this.OvershootLabel.Text = "Overshoot (%)";
            // 
            // ActualRampTimeLabel
            // 
            this.ActualRampTimeLabel.AutoSize = true;
            this.ActualRampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ActualRampTimeLabel.Location = new System.Drawing.Point(15, 105);
            this.ActualRampTimeLabel.Name = "ActualRampTimeLabel";
            this.ActualRampTimeLabel.Size = new System.Drawing.Size(152, 17);
            this.ActualRampTimeLabel.TabIndex = 3;
            this.ActualRampTimeLabel.Text = "Actual Ramp Time (μs)";
            // 
            // ActualRampTimeTextBox
            // 
            this.ActualRampTimeTextBox.BackColor = System.Drawing.Color.Linen;
            this.ActualRampTimeTextBox.Location = new System.Drawing.Point(222, 102);
            this.ActualRampTimeTextBox.MonitorModeDependent = false;
            this.ActualRampTimeTextBox.Name = "ActualRampTimeTextBox";
            this.ActualRampTimeTextBox.ReadOnly = true;
            this.ActualRampTimeTextBox.Size = new System.Drawing.Size(97, 22);
            this.ActualRampTimeTextBox.TabIndex = 2;
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RampTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.RampTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RampTimeNumUpDown.MonitorModeDependent = true;
            this.RampTimeNumUpDown.Name = "RampTimeNumUpDown";
            this.RampTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RampTimeNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.RampTimeNumUpDown.TabIndex = 1;
            this.RampTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State1RampTimeNumUpDown_ValueChanged);
            // 
            // RampTimeLabel
            // 
            this.RampTimeLabel.AutoSize = true;
            this.RampTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RampTimeLabel.Location = new System.Drawing.Point(15, 20);
            this.RampTimeLabel.Name = "RampTimeLabel";
            this.RampTimeLabel.Size = new System.Drawing.Size(182, 17);
            this.RampTimeLabel.TabIndex = 1;
            this.RampTimeLabel.Text = "Requested Ramp Time (μs)";
            // 
            // PowerEdgeParametersMLPControl
            // 
            this.Controls.Add(this.PowerEdgeRampingGroupBox);
            this.Name = "PowerEdgeParametersMLPControl";
            this.Size = new System.Drawing.Size(325, 137);
            this.PowerEdgeRampingGroupBox.ResumeLayout(false);
            this.PowerEdgeRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettlingTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OvershootNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        public event EventHandler ValuesUpdated;

        /// <summary>
        /// With no subscribers the event is null, and nothing is raised.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
