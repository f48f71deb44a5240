/*
 * A configuration page that shows four checkboxes mirroring bits 0 to 3 of the device's match pin
 * diode position byte. Read fetches the byte, caches each bit in the current* fields and copies
 * them into the checkboxes. Each edit is compared against that cache and the differing box is
 * drawn bold. Send packs the boxes back into a byte and writes it only when something differs; on
 * success it updates the cache and clears the bold. While auto refresh is on, the boxes are
 * disabled and UpdateControl re-runs Read on the UI thread.
 */
namespace VFP.Forms.Configuration.Match
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;
    using VFP.Tools;

    public class MatchPinDiodeControl : UserControl, IConfigurationPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Last values read from or accepted by the device; the checkboxes are compared with these
        /// to find unsent edits.
        /// </summary>
        protected bool currentShunt1 = false;
        protected bool currentShunt2 = false;
        protected bool currentShunt3 = false;
        protected bool currentSeries1 = false;
        private IContainer components = null;
        protected AEGroupBox SplitCWGroupBox;
        private AECheckBox Series1CheckBox;
        private AECheckBox Shunt3CheckBox;
        private AECheckBox Shunt2CheckBox;
        private AECheckBox Shunt1CheckBox;
        private AECheckBox AutoRefreshCheckBox;
        protected IMatchPinDiode Device { get; set; }

        public event EventHandler ValuesUpdated;

        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// Raised after every checkbox edit and every Send so the hosting page can re-check
        /// ValuesAreDifferent.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null) { ValuesUpdated(this, EventArgs.Empty); }
        }

        public MatchPinDiodeControl()
        {
            InitializeComponent();
        }

        public MatchPinDiodeControl(IMatchPinDiode _device)
        {
            InitializeComponent();
            Device = _device;
        }

        public virtual void Read()
        {
            byte position;
            // On a nonzero result the cache is left as it was and the boxes are still reset from
            // it, which discards any unsent edits.
            if (Device.GetMatchPinDiodePositions(out position) == 0)
            {
                // Bit 0 is Shunt 1 and bit 3 is Series 1; higher bits are ignored. For example,
                // 0x05 turns on Shunt 1 and Shunt 3 only.
                currentShunt1 = ByteTools.GetBit(position, 0);
                currentShunt2 = ByteTools.GetBit(position, 1);
                currentShunt3 = ByteTools.GetBit(position, 2);
                currentSeries1 = ByteTools.GetBit(position, 3);
            }

            // Setting Checked raises CheckedChanged only when the value changes, and the new value
            // then equals the cache, so the handler draws that box in regular font.
            Shunt1CheckBox.Checked = currentShunt1;
            Shunt2CheckBox.Checked = currentShunt2;
            Shunt3CheckBox.Checked = currentShunt3;
            Series1CheckBox.Checked = currentSeries1;
        }

        public virtual void Send()
        {
            // When nothing differs, no write is made, but OnValuesUpdated is still raised.
            if(Shunt1CheckBox.Checked != currentShunt1
                || Shunt2CheckBox.Checked != currentShunt2
                || Shunt3CheckBox.Checked != currentShunt3
                || Series1CheckBox.Checked != currentSeries1)
            {
                byte newPosition = 0x00;

                // Packing mirrors the bit order in Read. For example, with Shunt 2 and Series 1
                // checked the result is 2 | 8 = 0x0A.
                newPosition |= (byte)(Shunt1CheckBox.Checked ? 1 : 0);
                newPosition |= (byte)(Shunt2CheckBox.Checked ? 2 : 0);
                newPosition |= (byte)(Shunt3CheckBox.Checked ? 4 : 0);
                newPosition |= (byte)(Series1CheckBox.Checked ? 8 : 0);

                // On failure the cache is untouched, so the boxes stay bold and ValuesAreDifferent
                // keeps returning true.
                if (Device.SetMatchPinDiodePositions(newPosition) == 0)
                {
                    currentShunt1 = Shunt1CheckBox.Checked;
                    // The font is reset here because updating the cache does not raise
                    // CheckedChanged.
                    Shunt1CheckBox.Font = new Font(Shunt1CheckBox.Font, FontStyle.Regular);
                    currentShunt2 = Shunt2CheckBox.Checked;
                    Shunt2CheckBox.Font = new Font(Shunt2CheckBox.Font, FontStyle.Regular);
                    currentShunt3 = Shunt3CheckBox.Checked;
                    Shunt3CheckBox.Font = new Font(Shunt3CheckBox.Font, FontStyle.Regular);
                    currentSeries1 = Series1CheckBox.Checked;
                    Series1CheckBox.Font = new Font(Series1CheckBox.Font, FontStyle.Regular);
                }
            }

            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            return Shunt1CheckBox.Checked != currentShunt1
                || Shunt2CheckBox.Checked != currentShunt2
                || Shunt3CheckBox.Checked != currentShunt3
                || Series1CheckBox.Checked != currentSeries1;
        }

        /// <summary>
        /// Bold marks a box whose state differs from the last read or sent value.
        /// </summary>
        private void Shunt1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool valueIsDifferent = Shunt1CheckBox.Checked != currentShunt1;
            Shunt1CheckBox.Font = new Font(Shunt1CheckBox.Font, valueIsDifferent ? FontStyle.Bold : FontStyle.Regular);
            OnValuesUpdated();
        }

        private void Shunt2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool valueIsDifferent = Shunt2CheckBox.Checked != currentShunt2;
            Shunt2CheckBox.Font = new Font(Shunt2CheckBox.Font, valueIsDifferent ? FontStyle.Bold : FontStyle.Regular);
            OnValuesUpdated();
        }

        private void Shunt3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool valueIsDifferent = Shunt3CheckBox.Checked != currentShunt3;
            Shunt3CheckBox.Font = new Font(Shunt3CheckBox.Font, valueIsDifferent ? FontStyle.Bold : FontStyle.Regular);
            OnValuesUpdated();
        }

        private void Series1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool valueIsDifferent = Series1CheckBox.Checked != currentSeries1;
            Series1CheckBox.Font = new Font(Series1CheckBox.Font, valueIsDifferent ? FontStyle.Bold : FontStyle.Regular);
            OnValuesUpdated();
        }

        private void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Manual edits are allowed only when auto refresh is off, since each refresh's Read
            // overwrites the checkboxes.
            bool onLoad = !AutoRefreshCheckBox.Checked;
            Shunt1CheckBox.Enabled = onLoad;
            Shunt2CheckBox.Enabled = onLoad;
            Shunt3CheckBox.Enabled = onLoad;
            Series1CheckBox.Enabled = onLoad;
        }

        public void UpdateControl()
        {
            if (AutoRefreshCheckBox.Checked)
            {
                // BeginInvoke queues Read on the control's UI thread and returns at once, so the
                // caller does not wait for the device read.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    Read();
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SplitCWGroupBox = new AEGroupBox();
            this.AutoRefreshCheckBox = new AECheckBox();
            this.Series1CheckBox = new AECheckBox();
            this.Shunt3CheckBox = new AECheckBox();
            this.Shunt2CheckBox = new AECheckBox();
            this.Shunt1CheckBox = new AECheckBox();
            this.SplitCWGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitCWGroupBox
            // 
            this.SplitCWGroupBox.BorderWidth = 1F;
            this.SplitCWGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.SplitCWGroupBox.Controls.Add(this.Series1CheckBox);
            this.SplitCWGroupBox.Controls.Add(this.Shunt3CheckBox);
            this.SplitCWGroupBox.Controls.Add(this.Shunt2CheckBox);
            this.SplitCWGroupBox.Controls.Add(this.Shunt1CheckBox);
            this.SplitCWGroupBox.Dock = DockStyle.Fill;
            this.SplitCWGroupBox.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SplitCWGroupBox.Location = new Point(0, 0);
            this.SplitCWGroupBox.Name = "SplitCWGroupBox";
            this.SplitCWGroupBox.Size = new Size(325, 147);
            this.SplitCWGroupBox.TabIndex = 0;
            this.SplitCWGroupBox.TabStop = false;
            this.SplitCWGroupBox.Text = "Match Pin Diode";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new Point(210, 113);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new Size(109, 21);
            this.AutoRefreshCheckBox.TabIndex = 5;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            this.AutoRefreshCheckBox.CheckedChanged += new EventHandler(this.AutoRefreshCheckBox_CheckedChanged);
            // 
            // Series1CheckBox
            // 
            this.Series1CheckBox.AutoSize = true;
            this.Series1CheckBox.Location = new Point(20, 113);
            this.Series1CheckBox.Name = "Series1CheckBox";
            this.Series1CheckBox.Size = new Size(78, 21);
            this.Series1CheckBox.TabIndex = 4;
            this.Series1CheckBox.Text = "Series 1";
            this.Series1CheckBox.UseVisualStyleBackColor = false;
            this.Series1CheckBox.CheckedChanged += new EventHandler(this.Series1CheckBox_CheckedChanged);
            // 
            // Shunt3CheckBox
            // 
            this.Shunt3CheckBox.AutoSize = true;
            this.Shunt3CheckBox.Location = new Point(20, 86);
            this.Shunt3CheckBox.Name = "Shunt3CheckBox";
            this.Shunt3CheckBox.Size = new Size(75, 21);
            this.Shunt3CheckBox.TabIndex = 3;
            this.Shunt3CheckBox.Text = "Shunt 3";
            this.Shunt3CheckBox.UseVisualStyleBackColor = false;
            this.Shunt3CheckBox.CheckedChanged += new EventHandler(this.Shunt3CheckBox_CheckedChanged);
            // 
            // Shunt2CheckBox
            // 
            this.Shunt2CheckBox.AutoSize = true;
            this.Shunt2CheckBox.Location = new Point(20, 59);
            this.Shunt2CheckBox.Name = "Shunt2CheckBox";
            this.Shunt2CheckBox.Size = new Size(75, 21);
            this.Shunt2CheckBox.TabIndex = 2;
            this.Shunt2CheckBox.Text = "Shunt 2";
            this.Shunt2CheckBox.UseVisualStyleBackColor = false;
            this.Shunt2CheckBox.CheckedChanged += new EventHandler(this.Shunt2CheckBox_CheckedChanged);
            // 
            // Shunt1CheckBox
            // 
            this.Shunt1CheckBox.AutoSize = true;
            this.Shunt1CheckBox.Location = new Point(20, 32);
            this.Shunt1CheckBox.Name = "Shunt1CheckBox";
            this.Shunt1CheckBox.Size = new Size(75, 21);
            this.Shunt1CheckBox.TabIndex = 1;
            this.Shunt1CheckBox.Text = "Shunt 1";
            this.Shunt1CheckBox.UseVisualStyleBackColor = false;
            this.Shunt1CheckBox.CheckedChanged += new EventHandler(this.Shunt1CheckBox_CheckedChanged);
            // 
            // MatchPinDiodeControl
            // 
            this.Controls.Add(this.SplitCWGroupBox);
            this.Name = "MatchPinDiodeControl";
            this.Size = new Size(325, 147);
            this.SplitCWGroupBox.ResumeLayout(false);
            this.SplitCWGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }  
}
