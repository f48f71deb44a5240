/*
 * Adds a fixed frequency memory mode choice to the basic frequency panel and keeps it in step with
 * an IFrequencyBasicAndMemoryMode device. The combo box index is the value exchanged with the
 * device: 0 is Volatile and 1 is Non-Volatile. Read and Send handle the memory mode first and then
 * hand over to the base. A cached mode drives the bold font and ValuesAreDifferent, in the same
 * way as the base fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public class FrequencyBasicAndMemoryModeControl : FrequencyBasicControl
    {
        IFrequencyBasicAndMemoryMode device;

        protected ushort currentMemoryMode;

        private IContainer components = null;

        public FrequencyBasicAndMemoryModeControl()
        {
            InitializeComponent();
        }

        public FrequencyBasicAndMemoryModeControl(IFrequencyBasicAndMemoryMode _device) : base(_device)
        {
            InitializeComponent();
            // Selecting index 0 fires SelectedIndexChanged while the cache is still 0, so the box
            // starts with a regular font; the handler does not use device, so assigning it
            // afterwards is fine.
            FixedFrequencyMemoryModeComboBox.SelectedIndex = 0;

            device = _device;
        }

        public override void Send()
        {
            // SelectedIndex is -1 when nothing is selected; this guard keeps that value from being
            // cast to ushort and sent as 65535.
            if (currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex && FixedFrequencyMemoryModeComboBox.SelectedIndex >= 0)
            {
                // The memory mode is written before the base fields.
                if (device.SetFixedFrequencyMemoryMode((ushort)FixedFrequencyMemoryModeComboBox.SelectedIndex) == 0)
                {
                    // Only a 0 result updates the cache; after a failed write the box stays bold
                    // and is sent again on the next Send.
                    currentMemoryMode = (ushort)FixedFrequencyMemoryModeComboBox.SelectedIndex;
                    FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Regular);
                }
            }

            base.Send();
        }

        public override void Read()
        {
            ReadFlag = true;

            // A mode outside the two items would make the SelectedIndex assignment throw
            // ArgumentOutOfRangeException.
            if (device.GetFixedFrequencyMemoryMode(ref currentMemoryMode) == 0)
            {
                FixedFrequencyMemoryModeComboBox.SelectedIndex = currentMemoryMode;
            }

            ReadFlag = false;

            base.Read();
        }

        public override bool ValuesAreDifferent()
        {

            if (currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex && FixedFrequencyMemoryModeComboBox.SelectedIndex >= 0)
                return true;

            return base.ValuesAreDifferent();
        }

        protected virtual void FixedFrequencyMemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike Send and ValuesAreDifferent, this has no -1 check, so a cleared selection
            // always differs from the ushort cache and shows bold.
            if (currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex)
            {
                FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        #region Designer Generated Code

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
            this.FixedFrequencyMemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FixedFrequencyMemoryModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyGroupBox
            // 
            this.FrequencyGroupBox.Controls.Add(this.FixedFrequencyMemoryModeComboBox);
            this.FrequencyGroupBox.Controls.Add(this.FixedFrequencyMemoryModeLabel);
            this.FrequencyGroupBox.Size = new System.Drawing.Size(325, 125);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.aeLabel1, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyModeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyModeComboBox, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencySlider, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyNumUpDown, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FrequencyUnitLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyMemoryModeLabel, 0);
            this.FrequencyGroupBox.Controls.SetChildIndex(this.FixedFrequencyMemoryModeComboBox, 0);
            // 
            // FixedFrequencyMemoryModeComboBox
            // 
            this.FixedFrequencyMemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FixedFrequencyMemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FixedFrequencyMemoryModeComboBox.FormattingEnabled = true;
            this.FixedFrequencyMemoryModeComboBox.Items.AddRange(new object[] {
            "Volatile",
            "Non-Volatile"});
            this.FixedFrequencyMemoryModeComboBox.Location = new System.Drawing.Point(222, 93);
            this.FixedFrequencyMemoryModeComboBox.MonitorModeDependent = true;
            this.FixedFrequencyMemoryModeComboBox.Name = "FixedFrequencyMemoryModeComboBox";
            this.FixedFrequencyMemoryModeComboBox.Size = new System.Drawing.Size(97, 23);
            this.FixedFrequencyMemoryModeComboBox.TabIndex = 8;
            this.FixedFrequencyMemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.FixedFrequencyMemoryModeComboBox_SelectedIndexChanged);
            // 
            // FixedFrequencyMemoryModeLabel
            // 
            this.FixedFrequencyMemoryModeLabel.AutoSize = true;
            this.FixedFrequencyMemoryModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FixedFrequencyMemoryModeLabel.Location = new System.Drawing.Point(15, 96);
            this.FixedFrequencyMemoryModeLabel.Name = "FixedFrequencyMemoryModeLabel";
            this.FixedFrequencyMemoryModeLabel.Size = new System.Drawing.Size(205, 17);
            this.FixedFrequencyMemoryModeLabel.TabIndex = 7;
            this.FixedFrequencyMemoryModeLabel.Text = "Fixed Frequency Memory Mode";
            // 
            // FrequencyBasicAndMemoryModeControl
            // 
            this.Name = "FrequencyBasicAndMemoryModeControl";
            this.Size = new System.Drawing.Size(325, 125);
            this.FrequencyGroupBox.ResumeLayout(false);
            this.FrequencyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FixedFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designer Generated Code

        #region Controls
        protected AEComboBox FixedFrequencyMemoryModeComboBox;
        protected AELabel FixedFrequencyMemoryModeLabel;
        #endregion
    }
}
