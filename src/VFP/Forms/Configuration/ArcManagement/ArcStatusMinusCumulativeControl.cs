/*
 * Shows only the per-run and per-second arc event counts from an IArcStatusMinusCumulative device,
 * in read-only text boxes with no reset. Read pulls both values. UpdateControl repeats Read on
 * each timed update only while auto refresh is checked and enabled, and the device's
 * PulseArcModeChanged event sets whether it is enabled. The subscription is removed when the
 * window handle is destroyed. ReadOnly reports true, and Send and ValuesAreDifferent do nothing.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;
using System.Drawing;
using System.ComponentModel;

namespace VFP.Forms.Configuration.ArcManagement
{
    public class ArcStatusMinusCumulativeControl : UserControl, IConfigurationPageControl, ITimedUpdateControl
    {
        private IArcStatusMinusCumulative device;

        private IContainer components;
        protected AEGroupBox StatusGroupBox;
        protected Label ArcEventsPerSecondLabel;
        protected Label ArcEventsPerRunLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AETextBox ArcEventsPerRunTextBox;
        protected AETextBox ArcEventsPerSecondTextBox;

        public event EventHandler ValuesUpdated;

        public virtual bool ReadOnly
        {
            get { return true; }
        }

        public ArcStatusMinusCumulativeControl() : base()
        {
            InitializeComponent();
        }

        public ArcStatusMinusCumulativeControl(IArcStatusMinusCumulative _device) : this()
        {
            // The parameterless constructor leaves device null, so OnHandleDestroyed checks for
            // null before unsubscribing.
            device = _device;
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
        }

        public virtual void Read()
        {
            uint data32;
            // A box changes only when its getter returns 0; otherwise the old text stays, and the
            // next read still runs.
            if (device.GetArcEventsPerRun(out data32) == 0)
                ArcEventsPerRunTextBox.Text = data32.ToString();
            if (device.GetArcEventsPerSecond(out data32) == 0)
                ArcEventsPerSecondTextBox.Text = data32.ToString();
        }

        public virtual void Send()
        {
        }

        public virtual bool ValuesAreDifferent()
        {
            return false;
        }

        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Enables auto refresh only when PulseArcMode equals 2 and disables it for every other
            // value.
            if (device.PulseArcMode == 2)
                AutoRefreshCheckBox.Enabled = true;
            else
                AutoRefreshCheckBox.Enabled = false;
        }

        public virtual void UpdateControl()
        {
            // Polling needs the box to be both checked and enabled, so a mode change away from 2
            // stops it even if the box stays checked.
            if (AutoRefreshCheckBox.Checked && AutoRefreshCheckBox.Enabled)
                Read();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Removing the handler stops the device from calling into this control after its
            // handle is destroyed.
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
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerRunTextBox);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerSecondTextBox);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerRunLabel);
            this.StatusGroupBox.Controls.Add(this.ArcEventsPerSecondLabel);
            this.StatusGroupBox.Dock = DockStyle.Fill;
            this.StatusGroupBox.Location = new Point(0, 0);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new Size(345, 114);
            this.StatusGroupBox.TabIndex = 0;
            this.StatusGroupBox.TabStop = false;
            this.StatusGroupBox.Text = "Status";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new Point(238, 82);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 29;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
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
            // ArcStatusMinusCumulativeControl
            // 
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.StatusGroupBox);
            this.Name = "ArcStatusMinusCumulativeControl";
            this.Size = new Size(345, 114);
            this.StatusGroupBox.ResumeLayout(false);
            this.StatusGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
