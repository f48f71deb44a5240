/*
 * Shows two RF control thermistor temperatures in read-only text boxes, which Read fills from the
 * device passed to the constructor. Read runs when the Refresh button is clicked, and through
 * UpdateControl on each timed update while Auto Refresh is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public class RFControlThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Source of the readings; it stays null after the parameterless constructor, so Read needs
        /// the constructor that sets it.
        /// </summary>
        IRFControlThermistor device;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox RFControlThermistorGroupBox;
        protected AETextBox RFControlT1ThermistorTextBox;
        protected AELabel RFControlT1ThermistorLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton RefreshButton;
        protected AETextBox RFControlT2ThermistorTextBox;
        protected AELabel RFControlT2ThermistorLabel;

        public RFControlThermistorControl()
        {
            InitializeComponent();
        }

        public RFControlThermistorControl(IRFControlThermistor _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Device values are in tenths of a degree, so 253 shows as 25.3. A nonzero return leaves
        /// that box showing its previous text.
        /// </summary>
        public virtual void Read()
        {
            short temp = 0;
            if (device.GetRFControlThermistorTemperature(1, ref temp) == 0)
            {
                RFControlT1ThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetRFControlThermistorTemperature(2, ref temp) == 0)
            {
                RFControlT2ThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
        }

        /// <summary>
        /// Timed updates do not query the device while Auto Refresh is unchecked.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }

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
            this.RFControlThermistorGroupBox = new AEGroupBox();
            this.AutoRefreshCheckBox = new AECheckBox();
            this.RefreshButton = new AEButton();
            this.RFControlT1ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFControlT1ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFControlT2ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFControlT2ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFControlThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RFControlThermistorGroupBox
            // 
            this.RFControlThermistorGroupBox.BorderWidth = 1F;
            this.RFControlThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.RFControlThermistorGroupBox.Controls.Add(this.RefreshButton);
            this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT2ThermistorTextBox);
            this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT2ThermistorLabel);
            this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT1ThermistorTextBox);
            this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT1ThermistorLabel);
            this.RFControlThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RFControlThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RFControlThermistorGroupBox.Name = "RFControlThermistorGroupBox";
            this.RFControlThermistorGroupBox.Size = new System.Drawing.Size(275, 107);
            this.RFControlThermistorGroupBox.TabIndex = 0;
            this.RFControlThermistorGroupBox.TabStop = false;
            this.RFControlThermistorGroupBox.Text = "RF Control Thermistor (°C)";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 82);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 6;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(194, 78);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 1;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // RFControlT1ThermistorTextBox
            // 
            this.RFControlT1ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFControlT1ThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.RFControlT1ThermistorTextBox.Location = new System.Drawing.Point(169, 25);
            this.RFControlT1ThermistorTextBox.MonitorModeDependent = false;
            this.RFControlT1ThermistorTextBox.Name = "RFControlT1ThermistorTextBox";
            this.RFControlT1ThermistorTextBox.ReadOnly = true;
            this.RFControlT1ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.RFControlT1ThermistorTextBox.TabIndex = 1;
            // 
            // RFControlT1ThermistorLabel
            // 
            this.RFControlT1ThermistorLabel.AutoSize = true;
            this.RFControlT1ThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFControlT1ThermistorLabel.Location = new System.Drawing.Point(10, 28);
            this.RFControlT1ThermistorLabel.Name = "RFControlT1ThermistorLabel";
            this.RFControlT1ThermistorLabel.Size = new System.Drawing.Size(125, 13);
            this.RFControlT1ThermistorLabel.TabIndex = 0;
            this.RFControlT1ThermistorLabel.Text = "RF Control T1 Thermistor";
            // 
            // RFControlT2ThermistorTextBox
            // 
            this.RFControlT2ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFControlT2ThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.RFControlT2ThermistorTextBox.Location = new System.Drawing.Point(169, 51);
            this.RFControlT2ThermistorTextBox.MonitorModeDependent = false;
            this.RFControlT2ThermistorTextBox.Name = "RFControlT2ThermistorTextBox";
            this.RFControlT2ThermistorTextBox.ReadOnly = true;
            this.RFControlT2ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.RFControlT2ThermistorTextBox.TabIndex = 3;
            // 
            // RFControlT2ThermistorLabel
            // 
            this.RFControlT2ThermistorLabel.AutoSize = true;
            this.RFControlT2ThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFControlT2ThermistorLabel.Location = new System.Drawing.Point(10, 54);
            this.RFControlT2ThermistorLabel.Name = "RFControlT2ThermistorLabel";
            this.RFControlT2ThermistorLabel.Size = new System.Drawing.Size(125, 13);
            this.RFControlT2ThermistorLabel.TabIndex = 2;
            this.RFControlT2ThermistorLabel.Text = "RF Control T2 Thermistor";
            // 
            // RFControlThermistorControl
            // 
            this.Controls.Add(this.RFControlThermistorGroupBox);
            this.Name = "RFControlThermistorControl";
            this.Size = new System.Drawing.Size(275, 107);
            this.RFControlThermistorGroupBox.ResumeLayout(false);
            this.RFControlThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
