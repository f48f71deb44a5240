/*
 * Shows three arc event counters from an IArcStatus device in read-only text boxes and lets the
 * user clear the cumulative count. The host calls Read to pull the values, and Read then raises
 * ValuesUpdated. UpdateControl repeats Read on each timed update, but only while auto refresh is
 * both checked and enabled. The device's PulseArcModeChanged event decides whether auto refresh is
 * enabled, and that subscription is dropped when the window handle is destroyed. Send and
 * ValuesAreDifferent do nothing, so this page never writes back to the device.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

namespace VFP.Forms.Configuration.ArcManagement
{
    public class ArcStatusControl : UserControl, IConfigurationPageControl, ITimedUpdateControl
    {
        private IArcStatus device;
        /// <summary>
        /// Backing delegate for ValuesUpdated; the custom add accessor below keeps duplicates out
        /// of it.
        /// </summary>
        protected EventHandler valuesUpdated;

        private IContainer components;
        protected AEGroupBox StatusGroupBox;
        protected Label ArcEventsPerSecondLabel;
        protected Label ArcEventsPerRunLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton ResetButton;
        protected AETextBox CumulativeArcEventsTextBox;
        protected Label CumulativeArcEventsLabel;
        protected AETextBox ArcEventsPerRunTextBox;
        protected AETextBox ArcEventsPerSecondTextBox;

        /// <summary>
        /// True only while Read is writing the text boxes; it is cleared before ValuesUpdated is
        /// raised.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing it
                // twice still gives one call per OnValuesUpdated.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        public ArcStatusControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves device null, which is why OnHandleDestroyed checks
        /// it before unsubscribing.
        /// </summary>
        public ArcStatusControl(IArcStatus _device) : this()
        {
            device = _device;
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
        }

        public virtual void Read()
        {
            ReadFlag = true;

            uint data32;
            // Only a getter that returns 0 updates its box; any other result leaves the previous
            // text, and the remaining reads still run.
            if (device.GetArcEventsPerRun(out data32) == 0)
                ArcEventsPerRunTextBox.Text = data32.ToString();
            if (device.GetArcEventsPerSecond(out data32) == 0)
                ArcEventsPerSecondTextBox.Text = data32.ToString();
            if (device.GetCumulativeArcEvents(out data32) == 0)
                CumulativeArcEventsTextBox.Text = data32.ToString();

            ReadFlag = false;

            OnValuesUpdated();
        }

        public virtual void Send()
        {
        }

        public virtual bool ValuesAreDifferent()
        {
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Auto refresh is allowed only while PulseArcMode equals 2; any other value disables
            // the check box, which UpdateControl also tests.
            if (device.PulseArcMode == 2)
                AutoRefreshCheckBox.Enabled = true;
            else
                AutoRefreshCheckBox.Enabled = false;
        }

        public virtual void UpdateControl()
        {
            // Both conditions are needed, so a box left checked after a mode change that disabled
            // it does not poll.
            if (AutoRefreshCheckBox.Checked && AutoRefreshCheckBox.Enabled)
                Read();
        }

        protected virtual void ResetButton_Click(object sender, EventArgs e)
        {
            // Reading right after the reset makes the cumulative box show the device's new value
            // at once, even when auto refresh is off.
            device.ResetCumulativeArcEvents();
            Read();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribing keeps the device from calling back into a control whose handle is
            // gone.
            if (device != null)
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;

            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.StatusGroupBox = new AEGroupBox();
            this.AutoRefreshCheckBox = new AECheckBox();
            this.ResetButton = new AEButton();
            this.CumulativeArcEventsTextBox = new AETextBox();
            this.CumulativeArcEventsLabel = new Label();
            this.ArcEventsPerRunTextBox = new AETextBox();
            this.ArcEventsPerSecondTextBox = new AETextBox();
            this.ArcEventsPerRunLabel = new Label();
            this.ArcEventsPerSecondLabel = new Label();
            this.StatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.BorderWidth = 1F;
            this.StatusGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatusGroupBox.Controls.Add(this.ResetButton);
            this.StatusGroupBox.Controls.Add(this.CumulativeArcEventsTextBox);
            this.StatusGroupBox.Controls.Add(this.CumulativeArcEventsLabel);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerRunTextBox);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerSecondTextBox);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerRunLabel);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerSecondLabel);
            this.StatusGroupBox.Dock = DockStyle.Fill;
            this.StatusGroupBox.Location = new Point(0, 0);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new Size(345, 142);
            this.StatusGroupBox.TabIndex = 0;
            this.StatusGroupBox.TabStop = false;
            this.StatusGroupBox.Text = "Status";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new Point(152, 112);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 29;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // ResetButton
            // 
            this.ResetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ResetButton.Location = new Point(248, 108);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new Size(75, 23);
            this.ResetButton.TabIndex = 28;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = false;
            this.ResetButton.Click += new EventHandler(this.ResetButton_Click);
            // 
            // CumulativeArcEventsTextBox
            // 
            this.CumulativeArcEventsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CumulativeArcEventsTextBox.BackColor = Color.Linen;
            this.CumulativeArcEventsTextBox.Location = new Point(223, 82);
            this.CumulativeArcEventsTextBox.MonitorModeDependent = false;
            this.CumulativeArcEventsTextBox.Name = "CumulativeArcEventsTextBox";
            this.CumulativeArcEventsTextBox.ReadOnly = true;
            this.CumulativeArcEventsTextBox.Size = new Size(100, 20);
            this.CumulativeArcEventsTextBox.TabIndex = 27;
            // 
            // CumulativeArcEventsLabel
            // 
            this.CumulativeArcEventsLabel.AutoSize = true;
            this.CumulativeArcEventsLabel.Location = new Point(19, 85);
            this.CumulativeArcEventsLabel.Name = "CumulativeArcEventsLabel";
            this.CumulativeArcEventsLabel.Size = new Size(114, 13);
            this.CumulativeArcEventsLabel.TabIndex = 26;
            this.CumulativeArcEventsLabel.Text = "Cumulative Arc Events";
            // 
            // ArcEventsPerRunTextBox
            // 
            this.ArcEventsPerRunTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ArcEventsPerRunTextBox.BackColor = Color.Linen;
            this.ArcEventsPerRunTextBox.Location = new Point(223, 30);
            this.ArcEventsPerRunTextBox.MonitorModeDependent = false;
            this.ArcEventsPerRunTextBox.Name = "ArcEventsPerRunTextBox";
            this.ArcEventsPerRunTextBox.ReadOnly = true;
            this.ArcEventsPerRunTextBox.Size = new Size(100, 20);
            this.ArcEventsPerRunTextBox.TabIndex = 25;
            // 
            // ArcEventsPerSecondTextBox
            // 
            this.ArcEventsPerSecondTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ArcEventsPerSecondTextBox.BackColor = Color.Linen;
            this.ArcEventsPerSecondTextBox.Location = new Point(223, 56);
            this.ArcEventsPerSecondTextBox.MonitorModeDependent = false;
            this.ArcEventsPerSecondTextBox.Name = "ArcEventsPerSecondTextBox";
            this.ArcEventsPerSecondTextBox.ReadOnly = true;
            this.ArcEventsPerSecondTextBox.Size = new Size(100, 20);
            this.ArcEventsPerSecondTextBox.TabIndex = 24;
            // 
            // ArcEventsPerRunLabel
            // 
            this.ArcEventsPerRunLabel.AutoSize = true;
            this.ArcEventsPerRunLabel.Location = new Point(19, 33);
            this.ArcEventsPerRunLabel.Name = "ArcEventsPerRunLabel";
            this.ArcEventsPerRunLabel.Size = new Size(101, 13);
            this.ArcEventsPerRunLabel.TabIndex = 12;
            this.ArcEventsPerRunLabel.Text = "Arc Events Per Run";
            // 
            // ArcEventsPerSecondLabel
            // 
            this.ArcEventsPerSecondLabel.AutoSize = true;
            this.ArcEventsPerSecondLabel.Location = new Point(19, 59);
            this.ArcEventsPerSecondLabel.Name = "ArcEventsPerSecondLabel";
            this.ArcEventsPerSecondLabel.Size = new Size(118, 13);
            this.ArcEventsPerSecondLabel.TabIndex = 4;
            this.ArcEventsPerSecondLabel.Text = "Arc Events Per Second";
            // 
            // ArcStatusControl
            // 
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.StatusGroupBox);
            this.Name = "ArcStatusControl";
            this.Size = new Size(345, 142);
            this.StatusGroupBox.ResumeLayout(false);
            this.StatusGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
