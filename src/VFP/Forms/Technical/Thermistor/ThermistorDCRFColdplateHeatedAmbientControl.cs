/*
 * Shows five temperatures from a device given to the constructor, in a docked group box of
 * read-only text boxes. The boxes are anchored top-right, so the value column follows the panel's
 * right edge when the panel widens. The constructor builds the controls through
 * InitializeComponent and then stores the device. Read asks each sensor in turn and writes a
 * scaled value only when that getter returns zero. RefreshButton_Click just calls Read, and
 * subclasses can override Read and reuse the protected fields to add columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    /// <summary>
    /// Service-screen panel showing five Inverter 1 temperatures in read-only fields, filled in by
    /// Read from the device given to the constructor.
    /// </summary>
    public class ThermistorDCRFColdplateHeatedAmbientControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Set only by the device constructor and used by every Read call; it is the panel's only
        /// source of readings.
        /// </summary>
        private IThermistorDCRFColdplateHeatedAmbient device;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Docked to fill the control, and every label and text box is its child, so derived panels
        /// add their own fields to this box's Controls.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox ThermistorGroupBox;
        /// <summary>
        /// Labels and text boxes are protected so derived panels can move and resize them in their
        /// own InitializeComponent.
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel InverterOneLabel;
        protected VFP.Forms.BaseControls.AELabel ColdplateLabel;
        protected VFP.Forms.BaseControls.AELabel AmbientThermistorLabel;
        protected VFP.Forms.BaseControls.AELabel HeatedThermistorLabel;
        protected VFP.Forms.BaseControls.AELabel RFColdPlateThermistorLabel;
        protected VFP.Forms.BaseControls.AELabel DCColdPlateThermistorLabel;
        /// <summary>
        /// One read-only box per sensor getter, filled only by Read; TabIndex runs 6 to 10 from top
        /// to bottom, from DC coldplate down to coldplate.
        /// </summary>
        protected VFP.Forms.BaseControls.AETextBox ColdplateTextBox;
        protected VFP.Forms.BaseControls.AETextBox AmbientTextBox;
        protected VFP.Forms.BaseControls.AETextBox HeatedTextBox;
        protected VFP.Forms.BaseControls.AETextBox RFColdplateTextBox;
        protected VFP.Forms.BaseControls.AETextBox DCColdplateTextBox;

        /// <summary>
        /// Lets the Windows Forms designer create the panel and show its layout.
        /// </summary>
        public ThermistorDCRFColdplateHeatedAmbientControl() : base()
        {
            // Required designer variables.
            InitializeComponent();
        }

        /// <summary>
        /// Read needs a device, so only this constructor gives a usable panel; the parameterless
        /// one leaves device null and Read would throw.
        /// </summary>
        public ThermistorDCRFColdplateHeatedAmbientControl(IThermistorDCRFColdplateHeatedAmbient _device) : base()
        {
            // Required designer variables.
            InitializeComponent();
            // Assigned after InitializeComponent, so the controls already exist by the time the
            // device can be used; nothing touches the device until Read is called.
            this.device = _device;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the managed path; when disposing is false, only
            // the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base UserControl releases the child controls it owns,
            // including the group box.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ColdplateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.HeatedTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFColdplateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCColdplateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.InverterOneLabel = new VFP.Forms.BaseControls.AELabel();
            this.ColdplateLabel = new VFP.Forms.BaseControls.AELabel();
            this.AmbientThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.HeatedThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFColdPlateThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCColdPlateThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorGroupBox
            // 
            this.ThermistorGroupBox.BorderWidth = 1F;
            this.ThermistorGroupBox.Controls.Add(this.ColdplateTextBox);
            this.ThermistorGroupBox.Controls.Add(this.AmbientTextBox);
            this.ThermistorGroupBox.Controls.Add(this.HeatedTextBox);
            this.ThermistorGroupBox.Controls.Add(this.RFColdplateTextBox);
            this.ThermistorGroupBox.Controls.Add(this.DCColdplateTextBox);
            this.ThermistorGroupBox.Controls.Add(this.InverterOneLabel);
            this.ThermistorGroupBox.Controls.Add(this.ColdplateLabel);
            this.ThermistorGroupBox.Controls.Add(this.AmbientThermistorLabel);
            this.ThermistorGroupBox.Controls.Add(this.HeatedThermistorLabel);
            this.ThermistorGroupBox.Controls.Add(this.RFColdPlateThermistorLabel);
            this.ThermistorGroupBox.Controls.Add(this.DCColdPlateThermistorLabel);
            this.ThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ThermistorGroupBox.Name = "ThermistorGroupBox";
            this.ThermistorGroupBox.Size = new System.Drawing.Size(300, 178);
            this.ThermistorGroupBox.TabIndex = 0;
            this.ThermistorGroupBox.TabStop = false;
            this.ThermistorGroupBox.Text = "Temperatures (°C)";
            // 
            // ColdplateTextBox
            // 
            this.ColdplateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ColdplateTextBox.BackColor = System.Drawing.Color.Linen;
            this.ColdplateTextBox.Location = new System.Drawing.Point(194, 136);
            this.ColdplateTextBox.MonitorModeDependent = false;
            this.ColdplateTextBox.Name = "ColdplateTextBox";
            this.ColdplateTextBox.ReadOnly = true;
            this.ColdplateTextBox.Size = new System.Drawing.Size(100, 20);
            this.ColdplateTextBox.TabIndex = 10;
            // 
            // AmbientTextBox
            // 
            this.AmbientTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTextBox.BackColor = System.Drawing.Color.Linen;
            this.AmbientTextBox.Location = new System.Drawing.Point(194, 110);
            this.AmbientTextBox.MonitorModeDependent = false;
            this.AmbientTextBox.Name = "AmbientTextBox";
            this.AmbientTextBox.ReadOnly = true;
            this.AmbientTextBox.Size = new System.Drawing.Size(100, 20);
            this.AmbientTextBox.TabIndex = 9;
            // 
            // HeatedTextBox
            // 
            this.HeatedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeatedTextBox.BackColor = System.Drawing.Color.Linen;
            this.HeatedTextBox.Location = new System.Drawing.Point(194, 84);
            this.HeatedTextBox.MonitorModeDependent = false;
            this.HeatedTextBox.Name = "HeatedTextBox";
            this.HeatedTextBox.ReadOnly = true;
            this.HeatedTextBox.Size = new System.Drawing.Size(100, 20);
            this.HeatedTextBox.TabIndex = 8;
            // 
            // RFColdplateTextBox
            // 
            this.RFColdplateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFColdplateTextBox.BackColor = System.Drawing.Color.Linen;
            this.RFColdplateTextBox.Location = new System.Drawing.Point(194, 58);
            this.RFColdplateTextBox.MonitorModeDependent = false;
            this.RFColdplateTextBox.Name = "RFColdplateTextBox";
            this.RFColdplateTextBox.ReadOnly = true;
            this.RFColdplateTextBox.Size = new System.Drawing.Size(100, 20);
            this.RFColdplateTextBox.TabIndex = 7;
            // 
            // DCColdplateTextBox
            // 
            this.DCColdplateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCColdplateTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCColdplateTextBox.Location = new System.Drawing.Point(194, 32);
            this.DCColdplateTextBox.MonitorModeDependent = false;
            this.DCColdplateTextBox.Name = "DCColdplateTextBox";
            this.DCColdplateTextBox.ReadOnly = true;
            this.DCColdplateTextBox.Size = new System.Drawing.Size(100, 20);
            this.DCColdplateTextBox.TabIndex = 6;
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InverterOneLabel.AutoSize = true;
            this.InverterOneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InverterOneLabel.Location = new System.Drawing.Point(216, 16);
            this.InverterOneLabel.Name = "InverterOneLabel";
            this.InverterOneLabel.Size = new System.Drawing.Size(52, 13);
            this.InverterOneLabel.TabIndex = 5;
            this.InverterOneLabel.Text = "Inverter 1";
            // 
            // ColdplateLabel
            // 
            this.ColdplateLabel.AutoSize = true;
            this.ColdplateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ColdplateLabel.Location = new System.Drawing.Point(6, 139);
            this.ColdplateLabel.Name = "ColdplateLabel";
            this.ColdplateLabel.Size = new System.Drawing.Size(51, 13);
            this.ColdplateLabel.TabIndex = 4;
            this.ColdplateLabel.Text = "Coldplate";
            // 
            // AmbientThermistorLabel
            // 
            this.AmbientThermistorLabel.AutoSize = true;
            this.AmbientThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AmbientThermistorLabel.Location = new System.Drawing.Point(5, 113);
            this.AmbientThermistorLabel.Name = "AmbientThermistorLabel";
            this.AmbientThermistorLabel.Size = new System.Drawing.Size(93, 13);
            this.AmbientThermistorLabel.TabIndex = 3;
            this.AmbientThermistorLabel.Text = "Ambient thermistor";
            // 
            // HeatedThermistorLabel
            // 
            this.HeatedThermistorLabel.AutoSize = true;
            this.HeatedThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HeatedThermistorLabel.Location = new System.Drawing.Point(6, 87);
            this.HeatedThermistorLabel.Name = "HeatedThermistorLabel";
            this.HeatedThermistorLabel.Size = new System.Drawing.Size(90, 13);
            this.HeatedThermistorLabel.TabIndex = 2;
            this.HeatedThermistorLabel.Text = "Heated thermistor";
            // 
            // RFColdPlateThermistorLabel
            // 
            this.RFColdPlateThermistorLabel.AutoSize = true;
            this.RFColdPlateThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFColdPlateThermistorLabel.Location = new System.Drawing.Point(5, 61);
            this.RFColdPlateThermistorLabel.Name = "RFColdPlateThermistorLabel";
            this.RFColdPlateThermistorLabel.Size = new System.Drawing.Size(115, 13);
            this.RFColdPlateThermistorLabel.TabIndex = 1;
            this.RFColdPlateThermistorLabel.Text = "RF coldplate thermistor";
            // 
            // DCColdPlateThermistorLabel
            // 
            this.DCColdPlateThermistorLabel.AutoSize = true;
            this.DCColdPlateThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCColdPlateThermistorLabel.Location = new System.Drawing.Point(5, 35);
            this.DCColdPlateThermistorLabel.Name = "DCColdPlateThermistorLabel";
            this.DCColdPlateThermistorLabel.Size = new System.Drawing.Size(116, 13);
            this.DCColdPlateThermistorLabel.TabIndex = 0;
            this.DCColdPlateThermistorLabel.Text = "DC coldplate thermistor";
            // 
            // ThermistorDCRFColdplateHeatedAmbientControl
            // 
            this.Controls.Add(this.ThermistorGroupBox);
            this.Name = "ThermistorDCRFColdplateHeatedAmbientControl";
            this.Size = new System.Drawing.Size(300, 178);
            this.ThermistorGroupBox.ResumeLayout(false);
            this.ThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each reading is in tenths of a degree Celsius: a raw 253 shows as 25.3 and -47 as -4.7.
        /// </summary>
        public virtual void Read()
        {
            // One buffer serves every sensor, so a call that fails after changing it cannot leak
            // into another field, because its value is only shown on a zero return.
            short result = 0;

            // DC Coldplate Thermistor
            if (device.GetDCColdplateThermistorTemperature(ref result) == 0)
                DCColdplateTextBox.Text = ((decimal)result / 10).ToString();

            // RF Coldplate Thermistor
            if (device.GetRFColdplateThermistorTemperature(ref result) == 0)
                RFColdplateTextBox.Text = ((decimal)result / 10).ToString();

            // Heated Thermistor
            if (device.GetHeatedThermistorTemperature(ref result) == 0)
                HeatedTextBox.Text = ((decimal)result / 10).ToString();

            // Ambient Thermistor
            if (device.GetAmbientThermistorTemperature(ref result) == 0)
                AmbientTextBox.Text = ((decimal)result / 10).ToString();

            // Coldplate Thermistor
            if (device.GetColdplateTemperature(ref result) == 0)
                ColdplateTextBox.Text = ((decimal)result / 10).ToString();
        }

        #region ITechnicalPageControl Implementation

        /// <summary>
        /// The refresh action only rereads the sensors; fields keep their last text until a read
        /// succeeds.
        /// </summary>
        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            // Read is virtual, so a subclass's override runs here, and one click refreshes every
            // column that subclass adds.
            Read();
        }
        #endregion
    }
}
