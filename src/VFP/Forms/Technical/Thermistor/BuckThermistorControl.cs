/*
 * Shows buck thermistor readings T1 and T2 in read-only text boxes. They are refreshed on demand
 * by the Refresh button, or on each UpdateControl call when Auto Refresh is checked. Both paths go
 * through the virtual Read, so a subclass that overrides it gets its extra sensors refreshed by
 * the same controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
    public class BuckThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        public BuckThermistorControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets the device, and Read dereferences it, so a control built with
        /// the parameterless constructor cannot read.
        /// </summary>
        public BuckThermistorControl(IBuckThermistor _device)
        {
            this.InitializeComponent();
            this.device = _device;
        }

        public virtual void Read()
        {
            // Temperatures arrive as tenths of a degree, so a raw value of 253 shows as 25.3. A
            // nonzero return code skips the update and keeps the old text in that box.
            short a = 0;

            if (this.device.GetBuckThermistorTemperature(1, ref a) == 0)
            {
                this.BuckT1ThermistorTextBox.Text = ((decimal)a / 10).ToString();
            }

            if (this.device.GetBuckThermistorTemperature(2, ref a) == 0)
            {
                this.BuckT2ThermistorTextBox.Text = ((decimal)a / 10).ToString();
            }
        }

        public virtual void UpdateControl()
        {
            // With the box unchecked, a timed update does nothing, and the Refresh button is the
            // only way to read.
            if (this.AutoRefreshCheckBox.Checked)
            {
                this.Read();
            }
        }

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IBuckThermistor device;

        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BuckThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.BuckT2ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckT2ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BuckT1ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckT1ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BuckThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BuckThermistorGroupBox
            // 
            this.BuckThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.BuckThermistorGroupBox.Controls.Add(this.RefreshButton);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT2ThermistorTextBox);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT2ThermistorLabel);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT1ThermistorTextBox);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT1ThermistorLabel);
            this.BuckThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BuckThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BuckThermistorGroupBox.Name = "BuckThermistorGroupBox";
            this.BuckThermistorGroupBox.Size = new System.Drawing.Size(275, 107);
            this.BuckThermistorGroupBox.TabIndex = 0;
            this.BuckThermistorGroupBox.TabStop = false;
            this.BuckThermistorGroupBox.Text = "Buck Thermistor (°C)";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 82);
            this.AutoRefreshCheckBox.MonitorModeDependent = false;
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
            this.RefreshButton.MonitorModeDependent = false;
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 1;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // BuckT2ThermistorTextBox
            // 
            this.BuckT2ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BuckT2ThermistorTextBox.Location = new System.Drawing.Point(169, 51);
            this.BuckT2ThermistorTextBox.MonitorModeDependent = false;
            this.BuckT2ThermistorTextBox.Name = "BuckT2ThermistorTextBox";
            this.BuckT2ThermistorTextBox.ReadOnly = true;
            this.BuckT2ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BuckT2ThermistorTextBox.TabIndex = 3;
            // 
            // BuckT2ThermistorLabel
            // 
            this.BuckT2ThermistorLabel.AutoSize = true;
            this.BuckT2ThermistorLabel.Location = new System.Drawing.Point(10, 54);
            this.BuckT2ThermistorLabel.Name = "BuckT2ThermistorLabel";
            this.BuckT2ThermistorLabel.Size = new System.Drawing.Size(100, 13);
            this.BuckT2ThermistorLabel.TabIndex = 2;
            this.BuckT2ThermistorLabel.Text = "Buck T2 Thermistor";
            // 
            // BuckT1ThermistorTextBox
            // 
            this.BuckT1ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BuckT1ThermistorTextBox.Location = new System.Drawing.Point(169, 25);
            this.BuckT1ThermistorTextBox.MonitorModeDependent = false;
            this.BuckT1ThermistorTextBox.Name = "BuckT1ThermistorTextBox";
            this.BuckT1ThermistorTextBox.ReadOnly = true;
            this.BuckT1ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BuckT1ThermistorTextBox.TabIndex = 1;
            // 
            // BuckT1ThermistorLabel
            // 
            this.BuckT1ThermistorLabel.AutoSize = true;
            this.BuckT1ThermistorLabel.Location = new System.Drawing.Point(10, 28);
            this.BuckT1ThermistorLabel.Name = "BuckT1ThermistorLabel";
            this.BuckT1ThermistorLabel.Size = new System.Drawing.Size(100, 13);
            this.BuckT1ThermistorLabel.TabIndex = 0;
            this.BuckT1ThermistorLabel.Text = "Buck T1 Thermistor";
            // 
            // BuckThermistorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.BuckThermistorGroupBox);
            this.Name = "BuckThermistorControl";
            this.Size = new System.Drawing.Size(275, 107);
            this.BuckThermistorGroupBox.ResumeLayout(false);
            this.BuckThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        

        #endregion

        protected AEGroupBox BuckThermistorGroupBox;
        protected AETextBox BuckT1ThermistorTextBox;
        protected AELabel BuckT1ThermistorLabel;
        protected AETextBox BuckT2ThermistorTextBox;
        protected AELabel BuckT2ThermistorLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton RefreshButton;
    }
}
