/*
 * Lets the user view and edit one unsigned 32-bit sync output delay. The label reads "Sync Output
 * 1", while the value is held in Sync0 and moved with the device's GetPulseSyncOutput0Delay and
 * SetPulseSyncOutput0Delay. Read stores the device value, the callback shows it in the spin box,
 * ValueChanged copies edits back as the user value, and Send writes it only when it differs and is
 * valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class PulseSyncOutputDelay1Control : UserControl, IConfigurationPageControl
    {
        private IContainer components;
        protected BaseControls.AEGroupBox SyncOutputDelaysGroupBox;
        protected BaseControls.AENumericUpDown SyncOutput1NumUpDown;
        protected BaseControls.AELabel SyncOutput1Label;

        /// <summary>
        /// Assigned only by the constructor that takes a device, which Read and Send rely on.
        /// </summary>
        protected IPulseSyncOutputDelay1 Device { get; set; }

        #region Interfaces

        public virtual bool UserValuesDifferent { get { return this.Sync0.Different && this.Sync0.UserValueValid; } }

        public event EventHandler ValuesUpdated;
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool ReadOnly { get { return false; } }

        #endregion


        #region Class Specific Properties


        /// <summary>
        /// Convert.ToUInt32 rounds half to even before its range check, so 1.5 and 2.5 both pass
        /// (as 2), while 4294967296 or -1 throws and fails.
        /// </summary>
        public Common.Variable<decimal> Sync0 { get; } = new Common.Variable<decimal>
        {
            ValidCheck = (value) =>
            {
                try
                {
                    Convert.ToUInt32(value);
                    return true;
                }
                catch { return false; }
            }
        };

        #endregion


        #region Constructor
        public PulseSyncOutputDelay1Control()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wires the same three callbacks as the other pages: show device value, raise
        /// ValuesUpdated, and bold the font when different.
        /// </summary>
        public PulseSyncOutputDelay1Control(IPulseSyncOutputDelay1 device)
        {
            this.InitializeComponent();
            this.Device = device;

            Sync0.DeviceValueUpdatedAction = (value) =>
            {
                this.SyncOutput1NumUpDown.Value = value;
            };
            Sync0.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            Sync0.DifferenceCheckedAction = (different) =>
            {
                this.SyncOutput1NumUpDown.Font = different ?
                    new Font(this.SyncOutput1NumUpDown.Font, FontStyle.Bold) :
                    new Font(this.SyncOutput1NumUpDown.Font, FontStyle.Regular);
            };
        }

        #endregion

        public virtual void Read()
        {
            uint sync0;
            // Only a return code of 0 replaces the device value; any other code leaves it as it
            // was.
            if (this.Device.GetPulseSyncOutput0Delay(out sync0) == 0)
                this.Sync0.DeviceValue = sync0;
        }

        public virtual void Send()
        {
            if (this.Sync0.Different && this.Sync0.UserValueValid)
            {
                uint sync0 = Convert.ToUInt32(this.Sync0.UserValue);
                // UserValueSent is called only when the device returns 0, so after a failure the
                // value still reads as different.
                if (this.Device.SetPulseSyncOutput0Delay(sync0) == 0)
                    this.Sync0.UserValueSent();
            }

        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Runs for user edits and for device values written into the spin box by the callback.
        /// </summary>
        protected virtual void SyncOutput1NumUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.Sync0.UserValue = this.SyncOutput1NumUpDown.Value;
        }

        #region Component Designer generated code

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
            this.SyncOutputDelaysGroupBox = new BaseControls.AEGroupBox();
            this.SyncOutput1NumUpDown = new BaseControls.AENumericUpDown();
            this.SyncOutput1Label = new BaseControls.AELabel();
            this.SyncOutputDelaysGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.SyncOutput1NumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SyncOutputDelaysGroupBox
            // 
            this.SyncOutputDelaysGroupBox.BorderWidth = 1F;
            this.SyncOutputDelaysGroupBox.Controls.Add(this.SyncOutput1NumUpDown);
            this.SyncOutputDelaysGroupBox.Controls.Add(this.SyncOutput1Label);
            this.SyncOutputDelaysGroupBox.Dock = DockStyle.Fill;
            this.SyncOutputDelaysGroupBox.Location = new Point(0, 0);
            this.SyncOutputDelaysGroupBox.Name = "SyncOutputDelaysGroupBox";
            this.SyncOutputDelaysGroupBox.Size = new Size(318, 46);
            this.SyncOutputDelaysGroupBox.TabIndex = 1;
            this.SyncOutputDelaysGroupBox.TabStop = false;
            this.SyncOutputDelaysGroupBox.Text = "Sync Output Delay";
            // 
            // SyncOutput1NumUpDown
            // 
            this.SyncOutput1NumUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.SyncOutput1NumUpDown.Location = new Point(192, 18);
            this.SyncOutput1NumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.SyncOutput1NumUpDown.MonitorModeDependent = true;
            this.SyncOutput1NumUpDown.Name = "SyncOutput1NumUpDown";
            this.SyncOutput1NumUpDown.Size = new Size(120, 20);
            this.SyncOutput1NumUpDown.TabIndex = 2;
            this.SyncOutput1NumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.SyncOutput1NumUpDown.ValueChanged += new EventHandler(this.SyncOutput1NumUpDown_ValueChanged);
            // 
            // SyncOutput1Label
            // 
            this.SyncOutput1Label.AutoSize = true;
            this.SyncOutput1Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.SyncOutput1Label.Location = new Point(15, 20);
            this.SyncOutput1Label.Name = "SyncOutput1Label";
            this.SyncOutput1Label.Size = new Size(95, 13);
            this.SyncOutput1Label.TabIndex = 1;
            this.SyncOutput1Label.Text = "Sync Output 1 (μs)";
            // 
            // PulseSyncOutputDelay1Control
            // 
            this.Controls.Add(this.SyncOutputDelaysGroupBox);
            this.Name = "PulseSyncOutputDelay1Control";
            this.Size = new Size(318, 46);
            this.SyncOutputDelaysGroupBox.ResumeLayout(false);
            this.SyncOutputDelaysGroupBox.PerformLayout();
            ((ISupportInitialize)(this.SyncOutput1NumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
