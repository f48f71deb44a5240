/*
 * Does the same job as the single-gain page, but for five independent 16-bit gain values of an
 * IControlLoopGainZenteno device: one forward/deliver power DC rail value and four DC bias values,
 * two of them EtherCAT variants. Each value has its own current… field, numeric box and
 * ValueChanged handler. The field holds the last value read from or accepted by the device, and a
 * box is bold while it differs from that field. Read and Send work through the five values in one
 * fixed order, and each value succeeds or fails on its own. ValuesAreDifferent reports whether any
 * box is still unsent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.ControlLoopGain
{
    public class ControlLoopGainZentenoControl : UserControl, IConfigurationPageControl
    {
        private IControlLoopGainZenteno device;

        /// <summary>
        /// A delegate that is already subscribed is not added again, so a handler runs at most once
        /// for each notification.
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

        /// <summary>
        /// Each field is the baseline for one box. The field changes only when a device get or set
        /// call returns 0, which keeps the boxes' bold state and ValuesAreDifferent tied to what
        /// the device last reported or accepted.
        /// </summary>
        protected UInt16 currentFwdDelDCRail;
        protected UInt16 currentCDCRail;
        protected UInt16 currentCBiasDAC;
        protected UInt16 currentCDCRailEtherCAT;
        protected UInt16 currentCBiasDACEtherCAT;

        private System.ComponentModel.IContainer components;
        protected AEGroupBox ControlLoopGainGroupBox;
        protected AENumericUpDown FwdDelPowerCDCRailNumUpDown;
        protected AELabel FwdDelPowerCDCRailLabel;
        protected AENumericUpDown DCBiasCBiasDACNumUpDown;
        protected AELabel DCBiasCBiasDACLabel;
        protected AENumericUpDown DCBiasCDCRailNumUpDown;
        protected AELabel DCBiasCDCRailLabel;
        protected AENumericUpDown DCBiasCBiasDACEtherCATNumUpDown;
        protected AELabel DCBiasCBiasDACEtherCATLabel;
        protected AENumericUpDown DCBiasCDCRailEtherCATNumUpDown;
        protected AELabel DCBiasCDCRailEtherCATLabel;

        public bool ReadFlag { get; set; }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public ControlLoopGainZentenoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read and Send call device, so only an instance built with this constructor can use them.
        /// </summary>
        public ControlLoopGainZentenoControl(IControlLoopGainZenteno _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// The five gets run in sequence, and a nonzero return skips only that box, which then
        /// keeps its previous value. Each field is written through ref before its box is set, so
        /// the handler that fires compares equal values and clears the bold. ReadFlag is true for
        /// the whole sequence so that ValuesUpdated listeners can tell these updates from user
        /// edits. A final notification is raised after the flag is cleared.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            if (device.GetControlLoopGainFwdDelPowerDCRail(ref currentFwdDelDCRail) == 0)
                FwdDelPowerCDCRailNumUpDown.Value = currentFwdDelDCRail;
            if (device.GetControlLoopGainDCBiasCDCRail(ref currentCDCRail) == 0)
                DCBiasCDCRailNumUpDown.Value = currentCDCRail;
            if (device.GetControlLoopGainDCBiasCBiasDAC(ref currentCBiasDAC) == 0)
                DCBiasCBiasDACNumUpDown.Value = currentCBiasDAC;
            if (device.GetControlLoopGainDCBiasCDCRailEtherCAT(ref currentCDCRailEtherCAT) == 0)
                DCBiasCDCRailEtherCATNumUpDown.Value = currentCDCRailEtherCAT;
            if(device.GetControlLoopGainDCBiasCBiasDACEtherCAT(ref currentCBiasDACEtherCAT) == 0)
                DCBiasCBiasDACEtherCATNumUpDown.Value = currentCBiasDACEtherCAT;
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Only the boxes that differ from their field are written, in the same order Read uses. A
        /// nonzero return leaves that field and its bold font unchanged and does not stop the
        /// remaining writes. Example: if only the CBiasDAC box changed and its set call returns 0,
        /// the device sees a single call.
        /// </summary>
        public virtual void Send()
        {
            if (FwdDelPowerCDCRailNumUpDown.Value != currentFwdDelDCRail)
            {
                if (device.SetControlLoopGainFwdDelPowerDCRail((UInt16)FwdDelPowerCDCRailNumUpDown.Value) == 0)
                {
                    currentFwdDelDCRail = (UInt16)FwdDelPowerCDCRailNumUpDown.Value;
                    FwdDelPowerCDCRailNumUpDown.Font = new System.Drawing.Font(FwdDelPowerCDCRailNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if(DCBiasCDCRailNumUpDown.Value != currentCDCRail)
            {
                if(device.SetControlLoopGainDCBiasCDCRail((UInt16)DCBiasCDCRailNumUpDown.Value) == 0)
                {
                    currentCDCRail = (UInt16)DCBiasCDCRailNumUpDown.Value;
                    DCBiasCDCRailNumUpDown.Font = new System.Drawing.Font(DCBiasCDCRailNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if(DCBiasCBiasDACNumUpDown.Value != currentCBiasDAC)
            {
                if(device.SetControlLoopGainDCBiasCBiasDAC((UInt16)DCBiasCBiasDACNumUpDown.Value) == 0)
                {
                    currentCBiasDAC = (UInt16)DCBiasCBiasDACNumUpDown.Value;
                    DCBiasCBiasDACNumUpDown.Font = new System.Drawing.Font(DCBiasCBiasDACNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if(DCBiasCDCRailEtherCATNumUpDown.Value != currentCDCRailEtherCAT)
            {
                if(device.SetControlLoopGainDCBiasCDCRailEtherCAT((UInt16)DCBiasCDCRailEtherCATNumUpDown.Value) == 0)
                {
                    currentCDCRailEtherCAT = (UInt16)DCBiasCDCRailEtherCATNumUpDown.Value;
                    DCBiasCDCRailEtherCATNumUpDown.Font = new System.Drawing.Font(DCBiasCDCRailEtherCATNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if(DCBiasCBiasDACEtherCATNumUpDown.Value != currentCBiasDACEtherCAT)
            {
                if(device.SetControlLoopGainDCBiasCBiasDACEtherCAT((UInt16)DCBiasCBiasDACEtherCATNumUpDown.Value) == 0)
                {
                    currentCBiasDACEtherCAT = (UInt16)DCBiasCBiasDACEtherCATNumUpDown.Value;
                    DCBiasCBiasDACEtherCATNumUpDown.Font = new System.Drawing.Font(DCBiasCBiasDACEtherCATNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true at the first box that differs from its field, checked in Read order.
        /// Example: an unchanged FwdDel box and an edited CDCRail box give true on the second test.
        /// </summary>
        public bool ValuesAreDifferent()
        {
            if(FwdDelPowerCDCRailNumUpDown.Value != currentFwdDelDCRail)
            {
                return true;
            }
            if(DCBiasCDCRailNumUpDown.Value != currentCDCRail)
            {
                return true;
            }
            if(DCBiasCBiasDACNumUpDown.Value != currentCBiasDAC)
            {
                return true;
            }
            if(DCBiasCDCRailEtherCATNumUpDown.Value != currentCDCRailEtherCAT)
            {
                return true;
            }
            if(DCBiasCBiasDACEtherCATNumUpDown.Value != currentCBiasDACEtherCAT)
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
        /// The same rule applies in all five handlers: the font is bold if the box differs from its
        /// field and regular if it equals it, and then listeners are notified.
        /// </summary>
        private void FwdDelPowerCDCRailNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool isDifferent = FwdDelPowerCDCRailNumUpDown.Value != currentFwdDelDCRail;
            FwdDelPowerCDCRailNumUpDown.Font = new System.Drawing.Font(FwdDelPowerCDCRailNumUpDown.Font, isDifferent ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        private void DCBiasCDCRailNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool isDifferent = DCBiasCDCRailNumUpDown.Value != currentCDCRail;
            DCBiasCDCRailNumUpDown.Font = new System.Drawing.Font(DCBiasCDCRailNumUpDown.Font, isDifferent ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        private void DCBiasCBiasDACNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool isDifferent = DCBiasCBiasDACNumUpDown.Value != currentCBiasDAC;
            DCBiasCBiasDACNumUpDown.Font = new System.Drawing.Font(DCBiasCBiasDACNumUpDown.Font, isDifferent ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        private void DCBiasCDCRailEtherCATNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool isDifferent = DCBiasCDCRailEtherCATNumUpDown.Value != currentCDCRailEtherCAT;
            DCBiasCDCRailEtherCATNumUpDown.Font = new System.Drawing.Font(DCBiasCDCRailEtherCATNumUpDown.Font, isDifferent ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        private void DCBiasCBiasDACEtherCATNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool isDifferent = DCBiasCBiasDACEtherCATNumUpDown.Value != currentCBiasDACEtherCAT;
            DCBiasCBiasDACEtherCATNumUpDown.Font = new System.Drawing.Font(DCBiasCBiasDACEtherCATNumUpDown.Font, isDifferent ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every box runs from 0 to 65535, the full UInt16 range, so the casts in Send always fit.
        /// Each box's initial Value of 0 is set before its ValueChanged handler is attached, so
        /// building the control raises no notifications. The tab indexes run down the page with
        /// labels on even numbers and boxes on odd ones.
        /// </summary>
        private void InitializeComponent()
        {
            ControlLoopGainGroupBox = new AEGroupBox();
            DCBiasCBiasDACEtherCATNumUpDown = new AENumericUpDown();
            DCBiasCBiasDACEtherCATLabel = new AELabel();
            DCBiasCDCRailEtherCATNumUpDown = new AENumericUpDown();
            DCBiasCDCRailEtherCATLabel = new AELabel();
            DCBiasCBiasDACNumUpDown = new AENumericUpDown();
            DCBiasCBiasDACLabel = new AELabel();
            DCBiasCDCRailNumUpDown = new AENumericUpDown();
            DCBiasCDCRailLabel = new AELabel();
            FwdDelPowerCDCRailNumUpDown = new AENumericUpDown();
            FwdDelPowerCDCRailLabel = new AELabel();
            ControlLoopGainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DCBiasCBiasDACEtherCATNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DCBiasCDCRailEtherCATNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DCBiasCBiasDACNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DCBiasCDCRailNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FwdDelPowerCDCRailNumUpDown).BeginInit();
            SuspendLayout();

            ControlLoopGainGroupBox.BorderWidth = 1F;
            ControlLoopGainGroupBox.Controls.Add(DCBiasCBiasDACEtherCATNumUpDown);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCBiasDACEtherCATLabel);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCDCRailEtherCATNumUpDown);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCDCRailEtherCATLabel);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCBiasDACNumUpDown);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCBiasDACLabel);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCDCRailNumUpDown);
            ControlLoopGainGroupBox.Controls.Add(DCBiasCDCRailLabel);
            ControlLoopGainGroupBox.Controls.Add(FwdDelPowerCDCRailNumUpDown);
            ControlLoopGainGroupBox.Controls.Add(FwdDelPowerCDCRailLabel);
            ControlLoopGainGroupBox.Dock = DockStyle.Fill;
            ControlLoopGainGroupBox.Location = new System.Drawing.Point(0, 0);
            ControlLoopGainGroupBox.Name = "ControlLoopGainGroupBox";
            ControlLoopGainGroupBox.Size = new System.Drawing.Size(269, 159);
            ControlLoopGainGroupBox.TabIndex = 0;
            ControlLoopGainGroupBox.TabStop = false;
            ControlLoopGainGroupBox.Text = "Control Loop Gain";

            DCBiasCBiasDACEtherCATNumUpDown.Location = new System.Drawing.Point(170, 123);
            DCBiasCBiasDACEtherCATNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            DCBiasCBiasDACEtherCATNumUpDown.MonitorModeDependent = true;
            DCBiasCBiasDACEtherCATNumUpDown.Name = "DCBiasCBiasDACEtherCATNumUpDown";
            DCBiasCBiasDACEtherCATNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            DCBiasCBiasDACEtherCATNumUpDown.Size = new System.Drawing.Size(85, 20);
            DCBiasCBiasDACEtherCATNumUpDown.TabIndex = 9;
            DCBiasCBiasDACEtherCATNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            DCBiasCBiasDACEtherCATNumUpDown.ValueChanged += new EventHandler(DCBiasCBiasDACEtherCATNumUpDown_ValueChanged);

            DCBiasCBiasDACEtherCATLabel.AutoSize = true;
            DCBiasCBiasDACEtherCATLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            DCBiasCBiasDACEtherCATLabel.Location = new System.Drawing.Point(12, 125);
            DCBiasCBiasDACEtherCATLabel.Name = "DCBiasCBiasDACEtherCATLabel";
            DCBiasCBiasDACEtherCATLabel.Size = new System.Drawing.Size(152, 13);
            DCBiasCBiasDACEtherCATLabel.TabIndex = 8;
            DCBiasCBiasDACEtherCATLabel.Text = "DC Bias C Bias DAC EtherCAT";

            DCBiasCDCRailEtherCATNumUpDown.Location = new System.Drawing.Point(170, 97);
            DCBiasCDCRailEtherCATNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            DCBiasCDCRailEtherCATNumUpDown.MonitorModeDependent = true;
            DCBiasCDCRailEtherCATNumUpDown.Name = "DCBiasCDCRailEtherCATNumUpDown";
            DCBiasCDCRailEtherCATNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            DCBiasCDCRailEtherCATNumUpDown.Size = new System.Drawing.Size(85, 20);
            DCBiasCDCRailEtherCATNumUpDown.TabIndex = 7;
            DCBiasCDCRailEtherCATNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            DCBiasCDCRailEtherCATNumUpDown.ValueChanged += new EventHandler(DCBiasCDCRailEtherCATNumUpDown_ValueChanged);

            DCBiasCDCRailEtherCATLabel.AutoSize = true;
            DCBiasCDCRailEtherCATLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            DCBiasCDCRailEtherCATLabel.Location = new System.Drawing.Point(12, 99);
            DCBiasCDCRailEtherCATLabel.Name = "DCBiasCDCRailEtherCATLabel";
            DCBiasCDCRailEtherCATLabel.Size = new System.Drawing.Size(143, 13);
            DCBiasCDCRailEtherCATLabel.TabIndex = 6;
            DCBiasCDCRailEtherCATLabel.Text = "DC Bias C DC Rail EtherCAT";

            DCBiasCBiasDACNumUpDown.Location = new System.Drawing.Point(170, 71);
            DCBiasCBiasDACNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            DCBiasCBiasDACNumUpDown.MonitorModeDependent = true;
            DCBiasCBiasDACNumUpDown.Name = "DCBiasCBiasDACNumUpDown";
            DCBiasCBiasDACNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            DCBiasCBiasDACNumUpDown.Size = new System.Drawing.Size(85, 20);
            DCBiasCBiasDACNumUpDown.TabIndex = 5;
            DCBiasCBiasDACNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            DCBiasCBiasDACNumUpDown.ValueChanged += new EventHandler(DCBiasCBiasDACNumUpDown_ValueChanged);

            DCBiasCBiasDACLabel.AutoSize = true;
            DCBiasCBiasDACLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            DCBiasCBiasDACLabel.Location = new System.Drawing.Point(12, 73);
            DCBiasCBiasDACLabel.Name = "DCBiasCBiasDACLabel";
            DCBiasCBiasDACLabel.Size = new System.Drawing.Size(103, 13);
            DCBiasCBiasDACLabel.TabIndex = 4;
            DCBiasCBiasDACLabel.Text = "DC Bias C Bias DAC";

            DCBiasCDCRailNumUpDown.Location = new System.Drawing.Point(170, 45);
            DCBiasCDCRailNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            DCBiasCDCRailNumUpDown.MonitorModeDependent = true;
            DCBiasCDCRailNumUpDown.Name = "DCBiasCDCRailNumUpDown";
            DCBiasCDCRailNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            DCBiasCDCRailNumUpDown.Size = new System.Drawing.Size(85, 20);
            DCBiasCDCRailNumUpDown.TabIndex = 3;
            DCBiasCDCRailNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            DCBiasCDCRailNumUpDown.ValueChanged += new EventHandler(DCBiasCDCRailNumUpDown_ValueChanged);

            DCBiasCDCRailLabel.AutoSize = true;
            DCBiasCDCRailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            DCBiasCDCRailLabel.Location = new System.Drawing.Point(12, 47);
            DCBiasCDCRailLabel.Name = "DCBiasCDCRailLabel";
            DCBiasCDCRailLabel.Size = new System.Drawing.Size(94, 13);
            DCBiasCDCRailLabel.TabIndex = 2;
            DCBiasCDCRailLabel.Text = "DC Bias C DC Rail";

            FwdDelPowerCDCRailNumUpDown.Location = new System.Drawing.Point(170, 19);
            FwdDelPowerCDCRailNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            FwdDelPowerCDCRailNumUpDown.MonitorModeDependent = true;
            FwdDelPowerCDCRailNumUpDown.Name = "FwdDelPowerCDCRailNumUpDown";
            FwdDelPowerCDCRailNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            FwdDelPowerCDCRailNumUpDown.Size = new System.Drawing.Size(85, 20);
            FwdDelPowerCDCRailNumUpDown.TabIndex = 1;
            FwdDelPowerCDCRailNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            FwdDelPowerCDCRailNumUpDown.ValueChanged += new EventHandler(FwdDelPowerCDCRailNumUpDown_ValueChanged);

            FwdDelPowerCDCRailLabel.AutoSize = true;
            FwdDelPowerCDCRailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            FwdDelPowerCDCRailLabel.Location = new System.Drawing.Point(12, 21);
            FwdDelPowerCDCRailLabel.Name = "FwdDelPowerCDCRailLabel";
            FwdDelPowerCDCRailLabel.Size = new System.Drawing.Size(128, 13);
            FwdDelPowerCDCRailLabel.TabIndex = 0;
            FwdDelPowerCDCRailLabel.Text = "Fwd-Del Power C DC Rail";

            Controls.Add(ControlLoopGainGroupBox);
            Name = "ControlLoopGainZentenoControl";
            Size = new System.Drawing.Size(269, 159);
            ControlLoopGainGroupBox.ResumeLayout(false);
            ControlLoopGainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DCBiasCBiasDACEtherCATNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)DCBiasCDCRailEtherCATNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)DCBiasCBiasDACNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)DCBiasCDCRailNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)FwdDelPowerCDCRailNumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
