using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.IMD
{
    /// <summary>
    /// Allows to control IMD.
    /// </summary>
    public class IMDControl : UserControl, IConfigurationPageControl
    {
        private IIMDControl device;
        private EventHandler valuesUpdated;
        protected UInt16 currentIMDFilterFrequency;
        private IContainer components;
        protected VFP.Forms.BaseControls.AENumericUpDown IMDNumUpDown;
        protected VFP.Forms.BaseControls.AELabel IMDLabel;
        protected BaseControls.AEGroupBox IMDGroupBox;

        /// <summary>
        /// Is true if we are reading the control and false if sending instead.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Returns true if the control is read-only and false otherwise.
        /// </summary>
        public virtual bool ReadOnly
        { get { return false; } }
        
        /// <summary>
        /// Occurs when the values are first updated. Can be used to check whether the control has unsaved changes.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                // Adding a handler that is already subscribed is ignored, so each handler runs
                // once per raise. Removal goes through unchanged.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove { valuesUpdated -= value; }
        }

        /// <summary>
        /// Designer compatibility.
        /// </summary>
        public IMDControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of the control.
        /// </summary>
        /// <param name="_device">The device to control.</param>
        public IMDControl(IIMDControl _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Reads the IMD configurations from the device.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;

            // A zero return from the device counts as success. On any other return the field and
            // the box both keep their previous values.
            if (device.GetIMDFilterFrequency(ref currentIMDFilterFrequency) == 0)
                IMDNumUpDown.Value = currentIMDFilterFrequency;

            // The flag is cleared before the event is raised, so ValuesUpdated handlers already
            // see ReadFlag as false.
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Writes the new IMD configurations to the device.
        /// </summary>
        public virtual void Send()
        {
            // The device is called only when the box differs from the last known value. An
            // unchanged value sends nothing.
            if ((UInt16)IMDNumUpDown.Value != currentIMDFilterFrequency &&
                device.SetIMDFilterFrequency((UInt16)IMDNumUpDown.Value) == 0)
            {
                // The cached value and the regular font change only when the device returns zero.
                // After a failed write the box stays bold and ValuesAreDifferent keeps returning
                // true.
                currentIMDFilterFrequency = (UInt16)IMDNumUpDown.Value;
                IMDNumUpDown.Font = new Font(IMDNumUpDown.Font, FontStyle.Regular);
            }

            // The event is raised whether or not anything was sent or the write succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Checks whether the control values differ from those on the device.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            // The box maximum is 65535, so the cast to UInt16 keeps the value whole.
            return (UInt16)IMDNumUpDown.Value != currentIMDFilterFrequency;
        }

        #region  Events
        /// <summary>
        /// Activated when the IMD filter frequency changes.
        /// </summary>
        /// <param name="sender">Parameter required by event.</param>
        /// <param name="e">Parameter required by event.</param>
        protected virtual void IMDNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The value is bold while it differs from the last value read from or written to the
            // device. Setting the same value in Read leaves it regular.
            if ((UInt16)IMDNumUpDown.Value != currentIMDFilterFrequency)
                IMDNumUpDown.Font = new Font(IMDNumUpDown.Font, FontStyle.Bold);
            else
                IMDNumUpDown.Font = new Font(IMDNumUpDown.Font, FontStyle.Regular);

            OnValuesUpdated();
        }
        #endregion

        /// <summary>
        /// OnValuesUpdated event method. Raises the ValuesUpdated event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IMDGroupBox = new BaseControls.AEGroupBox();
            this.IMDLabel = new BaseControls.AELabel();
            this.IMDNumUpDown = new BaseControls.AENumericUpDown();
            this.IMDGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IMDNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // IMDGroupBox
            // 
            this.IMDGroupBox.Controls.Add(this.IMDLabel);
            this.IMDGroupBox.Controls.Add(this.IMDNumUpDown);
            this.IMDGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IMDGroupBox.Location = new System.Drawing.Point(0, 0);
            this.IMDGroupBox.Name = "IMDGroupBox";
            this.IMDGroupBox.Size = new System.Drawing.Size(269, 57);
            this.IMDGroupBox.TabIndex = 1;
            this.IMDGroupBox.TabStop = false;
            this.IMDGroupBox.Text = "IMD";
            // 
            // IMDLabel
            // 
            this.IMDLabel.AutoSize = true;
            this.IMDLabel.Location = new System.Drawing.Point(16, 21);
            this.IMDLabel.Name = "IMDLabel";
            this.IMDLabel.Size = new System.Drawing.Size(107, 13);
            this.IMDLabel.TabIndex = 1;
            this.IMDLabel.Text = "Filter frequency (kHz)";
            // 
            // IMDNumUpDown
            // 
            this.IMDNumUpDown.Location = new System.Drawing.Point(136, 19);
            this.IMDNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.IMDNumUpDown.MonitorModeDependent = false;
            this.IMDNumUpDown.Name = "IMDNumUpDown";
            this.IMDNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.IMDNumUpDown.TabIndex = 0;
            this.IMDNumUpDown.ValueChanged += new System.EventHandler(this.IMDNumUpDown_ValueChanged);
            // 
            // IMDControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.IMDGroupBox);
            this.Name = "IMDControl";
            this.Size = new System.Drawing.Size(269, 57);
            this.IMDGroupBox.ResumeLayout(false);
            this.IMDGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IMDNumUpDown)).EndInit();
            this.ResumeLayout(false);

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
    }
}
