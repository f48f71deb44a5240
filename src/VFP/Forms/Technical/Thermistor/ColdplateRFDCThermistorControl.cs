/*
 * Shows four temperatures in read-only boxes inside a docked group box: the coldplate plus the 2
 * MHz RF, 13 MHz RF and DC thermistors. Read asks the device for each one in turn. It writes a
 * value only when that call returns 0, converting from tenths of a degree. The Refresh button
 * always triggers Read, while UpdateControl does so only when Auto Refresh is checked. Both go
 * through the virtual Read, so a subclass can extend it.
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
    public class ColdplateRFDCThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        #region Constructor [ColdplateRFDCThermistorControl()]
        public ColdplateRFDCThermistorControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Constructor [ColdplateRFDCThermistorControl(IColdplateRFDCThermistor _device)]
        public ColdplateRFDCThermistorControl(IColdplateRFDCThermistor _device)
        {
            InitializeComponent();
            // Read needs this device, which the parameterless constructor leaves unset.
            device = _device;
        }
        #endregion

        #region Method [void Read()]
        public virtual void Read()
        {
            // One variable serves all four calls. Each box is set only on a zero return, so a
            // failed call never shows a value left over from the previous sensor.
            short value = 0;
            if (device.GetColdplateTemperature(ref value) == 0)
            {
                // A raw 215 is shown as 21.5. The decimal cast keeps the fraction that integer
                // division by 10 would drop.
                ColdplateTemperatureTextBox.Text = ((decimal)value / 10).ToString();
            }
            if (device.Get2MHzRFThermistorTemperature(ref value) == 0)
            {
                RF2TextBox.Text = ((decimal)value / 10).ToString();
            }
            if (device.Get13MHzRFThermistorTemperature(ref value) == 0)
            {
                RF13TextBox.Text = ((decimal)value / 10).ToString();
            }
            if (device.GetDCThermistorTemperature(ref value) == 0)
            {
                DCTextBox.Text = ((decimal)value / 10).ToString();
            }
        }
        #endregion

        #region Method [void UpdateControl()]
        public virtual void UpdateControl()
        {
            // Clearing the box turns each later UpdateControl call into a no-op.
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }
        #endregion

        #region Method [void RefreshButton_Click(object sender, EventArgs e)]
        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }
        #endregion

        #region Method [void Dispose(bool disposing)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Member [private IColdplateRFDCThermistor device]
        private IColdplateRFDCThermistor device;
        #endregion

        private System.ComponentModel.IContainer components;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ColdplateWaterThermistorGroupBox = new AEGroupBox();
            AutoRefreshCheckBox = new AECheckBox();
            RefreshButton = new AEButton();
            RF13TextBox = new AETextBox();
            RF13Label = new AELabel();
            RF2TextBox = new AETextBox();
            RF2Label = new AELabel();
            ColdplateTemperatureTextBox = new AETextBox();
            ColdplateTemperatureLabel = new AELabel();
            DCTextBox = new AETextBox();
            DCLabel = new AELabel();
            ColdplateWaterThermistorGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // ColdplateWaterThermistorGroupBox
            // 
            ColdplateWaterThermistorGroupBox.BorderWidth = 1F;
            ColdplateWaterThermistorGroupBox.Controls.Add(DCTextBox);
            ColdplateWaterThermistorGroupBox.Controls.Add(DCLabel);
            ColdplateWaterThermistorGroupBox.Controls.Add(AutoRefreshCheckBox);
            ColdplateWaterThermistorGroupBox.Controls.Add(RefreshButton);
            ColdplateWaterThermistorGroupBox.Controls.Add(RF13TextBox);
            ColdplateWaterThermistorGroupBox.Controls.Add(RF13Label);
            ColdplateWaterThermistorGroupBox.Controls.Add(RF2TextBox);
            ColdplateWaterThermistorGroupBox.Controls.Add(RF2Label);
            ColdplateWaterThermistorGroupBox.Controls.Add(ColdplateTemperatureTextBox);
            ColdplateWaterThermistorGroupBox.Controls.Add(ColdplateTemperatureLabel);
            ColdplateWaterThermistorGroupBox.Dock = DockStyle.Fill;
            ColdplateWaterThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            ColdplateWaterThermistorGroupBox.Name = "ColdplateWaterThermistorGroupBox";
            ColdplateWaterThermistorGroupBox.Size = new System.Drawing.Size(275, 170);
            ColdplateWaterThermistorGroupBox.TabIndex = 0;
            ColdplateWaterThermistorGroupBox.TabStop = false;
            ColdplateWaterThermistorGroupBox.Text = "Coldplate And Water Thermistor (°C)";
            // 
            // AutoRefreshCheckBox
            // 
            AutoRefreshCheckBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            AutoRefreshCheckBox.AutoSize = true;
            AutoRefreshCheckBox.Location = new System.Drawing.Point(74, 142);
            AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            AutoRefreshCheckBox.Size = new System.Drawing.Size(109, 21);
            AutoRefreshCheckBox.TabIndex = 6;
            AutoRefreshCheckBox.Text = "Auto Refresh";
            AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            RefreshButton.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            RefreshButton.Location = new System.Drawing.Point(194, 138);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new System.Drawing.Size(75, 23);
            RefreshButton.TabIndex = 1;
            RefreshButton.Text = "Refresh";
            RefreshButton.UseVisualStyleBackColor = false;
            RefreshButton.Click += RefreshButton_Click;
            // 
            // RF13TextBox
            // 
            RF13TextBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            RF13TextBox.BackColor = Color.Linen;
            RF13TextBox.Location = new System.Drawing.Point(169, 77);
            RF13TextBox.MonitorModeDependent = false;
            RF13TextBox.Name = "RF13TextBox";
            RF13TextBox.ReadOnly = true;
            RF13TextBox.Size = new System.Drawing.Size(100, 22);
            RF13TextBox.TabIndex = 5;
            // 
            // RF13Label
            // 
            RF13Label.AutoSize = true;
            RF13Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            RF13Label.Location = new System.Drawing.Point(10, 80);
            RF13Label.Name = "RF13Label";
            RF13Label.Size = new System.Drawing.Size(150, 17);
            RF13Label.TabIndex = 4;
            RF13Label.Text = "13 MHz RF Thermistor";
            // 
            // RF2TextBox
            // 
            RF2TextBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            RF2TextBox.BackColor = Color.Linen;
            RF2TextBox.Location = new System.Drawing.Point(169, 51);
            RF2TextBox.MonitorModeDependent = false;
            RF2TextBox.Name = "RF2TextBox";
            RF2TextBox.ReadOnly = true;
            RF2TextBox.Size = new System.Drawing.Size(100, 22);
            RF2TextBox.TabIndex = 3;
            // 
            // RF2Label
            // 
            RF2Label.AutoSize = true;
            RF2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            RF2Label.Location = new System.Drawing.Point(10, 54);
            RF2Label.Name = "RF2Label";
            RF2Label.Size = new System.Drawing.Size(138, 17);
            RF2Label.TabIndex = 2;
            RF2Label.Text = "2MHz RF Thermistor";
            // 
            // ColdplateTemperatureTextBox
            // 
            ColdplateTemperatureTextBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            ColdplateTemperatureTextBox.BackColor = Color.Linen;
            ColdplateTemperatureTextBox.Location = new System.Drawing.Point(169, 25);
            ColdplateTemperatureTextBox.MonitorModeDependent = false;
            ColdplateTemperatureTextBox.Name = "ColdplateTemperatureTextBox";
            ColdplateTemperatureTextBox.ReadOnly = true;
            ColdplateTemperatureTextBox.Size = new System.Drawing.Size(100, 22);
            ColdplateTemperatureTextBox.TabIndex = 1;
            // 
            // ColdplateTemperatureLabel
            // 
            ColdplateTemperatureLabel.AutoSize = true;
            ColdplateTemperatureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            ColdplateTemperatureLabel.Location = new System.Drawing.Point(10, 28);
            ColdplateTemperatureLabel.Name = "ColdplateTemperatureLabel";
            ColdplateTemperatureLabel.Size = new System.Drawing.Size(153, 17);
            ColdplateTemperatureLabel.TabIndex = 0;
            ColdplateTemperatureLabel.Text = "Coldplate Temperature";
            // 
            // DCTextBox
            // 
            DCTextBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            DCTextBox.BackColor = Color.Linen;
            DCTextBox.Location = new System.Drawing.Point(169, 105);
            DCTextBox.MonitorModeDependent = false;
            DCTextBox.Name = "DCTextBox";
            DCTextBox.ReadOnly = true;
            DCTextBox.Size = new System.Drawing.Size(100, 22);
            DCTextBox.TabIndex = 8;
            // 
            // DCLabel
            // 
            DCLabel.AutoSize = true;
            DCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            DCLabel.Location = new System.Drawing.Point(10, 108);
            DCLabel.Name = "DCLabel";
            DCLabel.Size = new System.Drawing.Size(99, 17);
            DCLabel.TabIndex = 7;
            DCLabel.Text = "DC Thermistor";
            // 
            // ColdplateRFDCThermistorControl
            // 
            Controls.Add(ColdplateWaterThermistorGroupBox);
            Name = "ColdplateRFDCThermistorControl";
            Size = new System.Drawing.Size(275, 170);
            ColdplateWaterThermistorGroupBox.ResumeLayout(false);
            ColdplateWaterThermistorGroupBox.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Unlike the other controls this one is private, so a subclass cannot reach the group box
        /// to add rows.
        /// </summary>
        private AEGroupBox ColdplateWaterThermistorGroupBox;
        protected AETextBox ColdplateTemperatureTextBox;
        protected AELabel ColdplateTemperatureLabel;
        protected AETextBox RF13TextBox;
        protected AELabel RF13Label;
        protected AETextBox RF2TextBox;
        protected AELabel RF2Label;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton RefreshButton;
        protected AETextBox DCTextBox;
        protected AELabel DCLabel;
    }
}
