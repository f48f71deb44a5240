/*
 * Shows one 16-bit control loop gain from an IControlLoopGain device in a numeric box and writes
 * it back. The device and the box are linked through currentGain, the last value read from or
 * accepted by the device. The box is bold while its value differs from currentGain, which also
 * drives ValuesAreDifferent. Read loads from the device and Send writes only a changed value, and
 * both need the constructor that takes the device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.ControlLoopGain
{
    public class ControlLoopGainControl : UserControl, IConfigurationPageControl
    {
        private IControlLoopGain device;

        /// <summary>
        /// Subscribing the same delegate twice has no effect, so one handler never runs twice per
        /// notification, while removal is passed straight through.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        protected EventHandler valuesUpdated;

        protected UInt16 currentGain;

        private System.ComponentModel.IContainer components;
        protected AEGroupBox ControlLoopGainGroupBox;
        protected AENumericUpDown ControlLoopGainNumUpDown;
        protected AELabel ControlLoopGainLabel;

        public bool ReadFlag { get; set; }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public ControlLoopGainControl()
        {
            InitializeComponent();
        }

        public ControlLoopGainControl(IControlLoopGain _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// currentGain is filled through ref before the box is set, so the ValueChanged handler
        /// already sees equal values and sets the font to regular. On a nonzero return the box
        /// keeps its old value.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            if (device.GetControlLoopGain(ref currentGain) == 0)
                ControlLoopGainNumUpDown.Value = currentGain;
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// On a nonzero return currentGain stays put, so the box stays bold and ValuesAreDifferent
        /// stays true. Example: read 100, typed 120, the device returns 0, so currentGain becomes
        /// 120.
        /// </summary>
        public virtual void Send()
        {
            if (ControlLoopGainNumUpDown.Value != currentGain)
            {
                if (device.SetControlLoopGain((UInt16)ControlLoopGainNumUpDown.Value) == 0)
                {
                    currentGain = (UInt16)ControlLoopGainNumUpDown.Value;
                    ControlLoopGainNumUpDown.Font = new System.Drawing.Font(ControlLoopGainNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public bool ValuesAreDifferent()
        {
            if(currentGain != ControlLoopGainNumUpDown.Value)
            {
                return true;
            }
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Typing 120 over a read 100 makes the font bold, and going back to 100 makes it regular
        /// again. Every change notifies listeners, even during Read.
        /// </summary>
        private void ControlLoopGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ControlLoopGainNumUpDown.Value != currentGain)
                ControlLoopGainNumUpDown.Font = new System.Drawing.Font(ControlLoopGainNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                ControlLoopGainNumUpDown.Font = new System.Drawing.Font(ControlLoopGainNumUpDown.Font, System.Drawing.FontStyle.Regular);
            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ControlLoopGainGroupBox = new AEGroupBox();
            ControlLoopGainNumUpDown = new AENumericUpDown();
            ControlLoopGainLabel = new AELabel();
            ControlLoopGainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ControlLoopGainNumUpDown).BeginInit();
            SuspendLayout();

            ControlLoopGainGroupBox.Controls.Add(ControlLoopGainNumUpDown);
            ControlLoopGainGroupBox.Controls.Add(ControlLoopGainLabel);
            ControlLoopGainGroupBox.Dock = DockStyle.Fill;
            ControlLoopGainGroupBox.Location = new System.Drawing.Point(0, 0);
            ControlLoopGainGroupBox.Name = "ControlLoopGainGroupBox";
            ControlLoopGainGroupBox.Size = new System.Drawing.Size(269, 68);
            ControlLoopGainGroupBox.TabIndex = 0;
            ControlLoopGainGroupBox.TabStop = false;

            ControlLoopGainNumUpDown.Location = new System.Drawing.Point(135, 25);
            ControlLoopGainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ControlLoopGainNumUpDown.MonitorModeDependent = true;
            ControlLoopGainNumUpDown.Name = "ControlLoopGainNumUpDown";
            ControlLoopGainNumUpDown.Size = new System.Drawing.Size(120, 20);
            ControlLoopGainNumUpDown.TabIndex = 1;
            ControlLoopGainNumUpDown.ValueChanged += new EventHandler(ControlLoopGainNumUpDown_ValueChanged);

            ControlLoopGainLabel.AutoSize = true;
            ControlLoopGainLabel.Location = new System.Drawing.Point(12, 27);
            ControlLoopGainLabel.Name = "ControlLoopGainLabel";
            ControlLoopGainLabel.Size = new System.Drawing.Size(92, 13);
            ControlLoopGainLabel.TabIndex = 0;
            ControlLoopGainLabel.Text = "Control Loop Gain";

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(ControlLoopGainGroupBox);
            Name = "ControlLoopGainControl";
            Size = new System.Drawing.Size(269, 68);
            ControlLoopGainGroupBox.ResumeLayout(false);
            ControlLoopGainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ControlLoopGainNumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
