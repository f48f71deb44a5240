/*
 * Extends the two-sensor buck thermistor panel to six sensors. The base constructor builds the
 * group box with T1, T2 and the refresh controls. This class's own layout step then adds T3 to T6
 * to the same box, grows it, and moves the refresh controls down. Read is virtual, so the
 * inherited Refresh button and the inherited UpdateControl both reach the override here. That
 * override reads T1 and T2 through the base and then T3 to T6.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
    public class BuckThermistor6Control : BuckThermistorControl
    {
        public BuckThermistor6Control()
        {
            InitializeComponent();
        }

        public BuckThermistor6Control(IBuckThermistor _device)
            : base(_device)
        {
            InitializeComponent();
            // The base class keeps its device field private, so this class stores its own copy of
            // the same reference to read sensors 3 to 6.
            this.device = _device;
        }

        public override void Read()
        {
            // T1 and T2 are filled first. Each sensor after that is read and shown on its own, so
            // one failed read leaves only that box with its earlier text.
            base.Read();

            short a = 0;

            if (this.device.GetBuckThermistorTemperature(3, ref a) == 0)
            {
                this.BuckT3ThermistorTextBox.Text = ((decimal)a / 10).ToString();
            }

            if (this.device.GetBuckThermistorTemperature(4, ref a) == 0)
            {
                this.BuckT4ThermistorTextBox.Text = ((decimal)a / 10).ToString();
            }

            if (this.device.GetBuckThermistorTemperature(5, ref a) == 0)
            {
                this.BuckT5ThermistorTextBox.Text = ((decimal)a / 10).ToString();
            }

            if (this.device.GetBuckThermistorTemperature(6, ref a) == 0)
            {
                this.BuckT6ThermistorTextBox.Text = ((decimal)a / 10).ToString();
            }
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
            this.BuckT6ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckT6ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BuckT5ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckT5ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BuckT4ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckT4ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BuckT3ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckT3ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BuckThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BuckThermistorGroupBox
            // 
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT6ThermistorTextBox);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT6ThermistorLabel);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT5ThermistorTextBox);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT5ThermistorLabel);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT4ThermistorTextBox);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT4ThermistorLabel);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT3ThermistorTextBox);
            this.BuckThermistorGroupBox.Controls.Add(this.BuckT3ThermistorLabel);
            this.BuckThermistorGroupBox.Size = new System.Drawing.Size(275, 219);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT1ThermistorLabel, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT1ThermistorTextBox, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT2ThermistorLabel, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT2ThermistorTextBox, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.RefreshButton, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.AutoRefreshCheckBox, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT3ThermistorLabel, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT3ThermistorTextBox, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT4ThermistorLabel, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT4ThermistorTextBox, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT5ThermistorLabel, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT5ThermistorTextBox, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT6ThermistorLabel, 0);
            this.BuckThermistorGroupBox.Controls.SetChildIndex(this.BuckT6ThermistorTextBox, 0);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(103, 190);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(194, 187);
            // 
            // BuckT6ThermistorTextBox
            // 
            this.BuckT6ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BuckT6ThermistorTextBox.Location = new System.Drawing.Point(169, 155);
            this.BuckT6ThermistorTextBox.MonitorModeDependent = false;
            this.BuckT6ThermistorTextBox.Name = "BuckT6ThermistorTextBox";
            this.BuckT6ThermistorTextBox.ReadOnly = true;
            this.BuckT6ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BuckT6ThermistorTextBox.TabIndex = 22;
            // 
            // BuckT6ThermistorLabel
            // 
            this.BuckT6ThermistorLabel.AutoSize = true;
            this.BuckT6ThermistorLabel.Location = new System.Drawing.Point(10, 158);
            this.BuckT6ThermistorLabel.Name = "BuckT6ThermistorLabel";
            this.BuckT6ThermistorLabel.Size = new System.Drawing.Size(100, 13);
            this.BuckT6ThermistorLabel.TabIndex = 21;
            this.BuckT6ThermistorLabel.Text = "Buck T6 Thermistor";
            // 
            // BuckT5ThermistorTextBox
            // 
            this.BuckT5ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BuckT5ThermistorTextBox.Location = new System.Drawing.Point(169, 129);
            this.BuckT5ThermistorTextBox.MonitorModeDependent = false;
            this.BuckT5ThermistorTextBox.Name = "BuckT5ThermistorTextBox";
            this.BuckT5ThermistorTextBox.ReadOnly = true;
            this.BuckT5ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BuckT5ThermistorTextBox.TabIndex = 20;
            // 
            // BuckT5ThermistorLabel
            // 
            this.BuckT5ThermistorLabel.AutoSize = true;
            this.BuckT5ThermistorLabel.Location = new System.Drawing.Point(10, 132);
            this.BuckT5ThermistorLabel.Name = "BuckT5ThermistorLabel";
            this.BuckT5ThermistorLabel.Size = new System.Drawing.Size(100, 13);
            this.BuckT5ThermistorLabel.TabIndex = 19;
            this.BuckT5ThermistorLabel.Text = "Buck T5 Thermistor";
            // 
            // BuckT4ThermistorTextBox
            // 
            this.BuckT4ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BuckT4ThermistorTextBox.Location = new System.Drawing.Point(169, 103);
            this.BuckT4ThermistorTextBox.MonitorModeDependent = false;
            this.BuckT4ThermistorTextBox.Name = "BuckT4ThermistorTextBox";
            this.BuckT4ThermistorTextBox.ReadOnly = true;
            this.BuckT4ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BuckT4ThermistorTextBox.TabIndex = 18;
            // 
            // BuckT4ThermistorLabel
            // 
            this.BuckT4ThermistorLabel.AutoSize = true;
            this.BuckT4ThermistorLabel.Location = new System.Drawing.Point(10, 106);
            this.BuckT4ThermistorLabel.Name = "BuckT4ThermistorLabel";
            this.BuckT4ThermistorLabel.Size = new System.Drawing.Size(100, 13);
            this.BuckT4ThermistorLabel.TabIndex = 17;
            this.BuckT4ThermistorLabel.Text = "Buck T4 Thermistor";
            // 
            // BuckT3ThermistorTextBox
            // 
            this.BuckT3ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BuckT3ThermistorTextBox.Location = new System.Drawing.Point(169, 77);
            this.BuckT3ThermistorTextBox.MonitorModeDependent = false;
            this.BuckT3ThermistorTextBox.Name = "BuckT3ThermistorTextBox";
            this.BuckT3ThermistorTextBox.ReadOnly = true;
            this.BuckT3ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BuckT3ThermistorTextBox.TabIndex = 16;
            // 
            // BuckT3ThermistorLabel
            // 
            this.BuckT3ThermistorLabel.AutoSize = true;
            this.BuckT3ThermistorLabel.Location = new System.Drawing.Point(10, 80);
            this.BuckT3ThermistorLabel.Name = "BuckT3ThermistorLabel";
            this.BuckT3ThermistorLabel.Size = new System.Drawing.Size(100, 13);
            this.BuckT3ThermistorLabel.TabIndex = 15;
            this.BuckT3ThermistorLabel.Text = "Buck T3 Thermistor";
            // 
            // BuckThermsistor6Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BuckThermsistor6Control";
            this.Size = new System.Drawing.Size(275, 219);
            this.BuckThermistorGroupBox.ResumeLayout(false);
            this.BuckThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        

        #endregion

        protected AETextBox BuckT6ThermistorTextBox;
        protected AELabel BuckT6ThermistorLabel;
        protected AETextBox BuckT5ThermistorTextBox;
        protected AELabel BuckT5ThermistorLabel;
        protected AETextBox BuckT4ThermistorTextBox;
        protected AELabel BuckT4ThermistorLabel;
        protected AETextBox BuckT3ThermistorTextBox;
        protected AELabel BuckT3ThermistorLabel;
    }
}
