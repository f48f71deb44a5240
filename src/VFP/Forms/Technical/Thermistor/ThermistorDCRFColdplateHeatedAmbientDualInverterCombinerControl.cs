/*
 * Adds a second value column for Inverter 2 to the combiner panel. Its InitializeComponent sets
 * the shared group box to 400 by 239, moves and resizes the inherited labels and boxes, and adds
 * four read-only boxes at x 292. Read first runs the base Read and then fills the new column from
 * the dual-inverter device. Each field is written only when its getter returns zero. The base
 * class and this class hold the same device object, one under each interface type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    /// <summary>
    /// Adds an Inverter 2 column beside the base panel's fields, taking DC and RF coldplate, heated
    /// and ambient readings from the dual-inverter device.
    /// </summary>
    public class ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl : ThermistorDCRFColdplateHeatedAmbientCombinerControl
    {
        /// <summary>
        /// Kept separately from the base class field because the base stores its device as a
        /// narrower type that lacks the Inv2 getters.
        /// </summary>
        private IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter device;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The Inverter 2 column has four boxes, one for each Inv2 getter that Read calls; the
        /// coldplate and combiner rows keep a single value.
        /// </summary>
        private VFP.Forms.BaseControls.AELabel InverterTwoLabel;
        private VFP.Forms.BaseControls.AETextBox AmbientTextBox2;
        private VFP.Forms.BaseControls.AETextBox HeatedTextBox2;
        private VFP.Forms.BaseControls.AETextBox RFColdplateTextBox2;
        private VFP.Forms.BaseControls.AETextBox DCColdplateTextBox2;

        /// <summary>
        /// Designer constructor; the derived device field stays null, so calling Read on such an
        /// instance fails.
        /// </summary>
        public ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl() : base()
        {
            // Required designer variables.
            InitializeComponent();
        }

        /// <summary>
        /// The device goes to both constructors, so the base Read has its own device too.
        /// </summary>
        public ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl(IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter _device) : base(_device)
        {
            // Required designer variables.
            InitializeComponent();
            // This is the same object passed to base(_device), so both columns report from one
            // device.
            this.device = _device;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This is the class's own container, separate from the base class's private one; each
            // Dispose releases its own container before chaining.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Chaining passes disposal up through the combiner base, so the inherited controls are
            // released too.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RFColdplateTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.HeatedTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.InverterTwoLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCColdplateTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.ThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorGroupBox
            // 
            this.ThermistorGroupBox.Controls.Add(this.DCColdplateTextBox2);
            this.ThermistorGroupBox.Controls.Add(this.InverterTwoLabel);
            this.ThermistorGroupBox.Controls.Add(this.AmbientTextBox2);
            this.ThermistorGroupBox.Controls.Add(this.HeatedTextBox2);
            this.ThermistorGroupBox.Controls.Add(this.RFColdplateTextBox2);
            this.ThermistorGroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ThermistorGroupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ThermistorGroupBox.Size = new System.Drawing.Size(400, 239);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.CombinerLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.CombinerTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.DCColdPlateThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.RFColdPlateThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.HeatedThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.AmbientThermistorLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.ColdplateLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.InverterOneLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.DCColdplateTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.RFColdplateTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.HeatedTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.AmbientTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.ColdplateTextBox, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.RFColdplateTextBox2, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.HeatedTextBox2, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.AmbientTextBox2, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.InverterTwoLabel, 0);
            this.ThermistorGroupBox.Controls.SetChildIndex(this.DCColdplateTextBox2, 0);
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.Location = new System.Drawing.Point(199, 20);
            this.InverterOneLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // ColdplateLabel
            // 
            this.ColdplateLabel.Location = new System.Drawing.Point(7, 171);
            this.ColdplateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // AmbientThermistorLabel
            // 
            this.AmbientThermistorLabel.Location = new System.Drawing.Point(7, 139);
            this.AmbientThermistorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // HeatedThermistorLabel
            // 
            this.HeatedThermistorLabel.Location = new System.Drawing.Point(7, 107);
            this.HeatedThermistorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // RFColdPlateThermistorLabel
            // 
            this.RFColdPlateThermistorLabel.Location = new System.Drawing.Point(7, 75);
            this.RFColdPlateThermistorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // DCColdPlateThermistorLabel
            // 
            this.DCColdPlateThermistorLabel.Location = new System.Drawing.Point(7, 43);
            this.DCColdPlateThermistorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // ColdplateTextBox
            // 
            this.ColdplateTextBox.Location = new System.Drawing.Point(184, 167);
            this.ColdplateTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ColdplateTextBox.Size = new System.Drawing.Size(99, 22);
            // 
            // AmbientTextBox
            // 
            this.AmbientTextBox.Location = new System.Drawing.Point(184, 135);
            this.AmbientTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AmbientTextBox.Size = new System.Drawing.Size(99, 22);
            // 
            // HeatedTextBox
            // 
            this.HeatedTextBox.Location = new System.Drawing.Point(184, 103);
            this.HeatedTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.HeatedTextBox.Size = new System.Drawing.Size(99, 22);
            // 
            // RFColdplateTextBox
            // 
            this.RFColdplateTextBox.Location = new System.Drawing.Point(184, 71);
            this.RFColdplateTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.RFColdplateTextBox.Size = new System.Drawing.Size(99, 22);
            // 
            // DCColdplateTextBox
            // 
            this.DCColdplateTextBox.Location = new System.Drawing.Point(184, 39);
            this.DCColdplateTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DCColdplateTextBox.Size = new System.Drawing.Size(99, 22);
            // 
            // CombinerTextBox
            // 
            this.CombinerTextBox.Location = new System.Drawing.Point(184, 199);
            this.CombinerTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CombinerTextBox.Size = new System.Drawing.Size(99, 22);
            // 
            // CombinerLabel
            // 
            this.CombinerLabel.Location = new System.Drawing.Point(8, 202);
            this.CombinerLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // RFColdplateTextBox2
            // 
            this.RFColdplateTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFColdplateTextBox2.BackColor = System.Drawing.Color.Linen;
            this.RFColdplateTextBox2.Location = new System.Drawing.Point(292, 71);
            this.RFColdplateTextBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.RFColdplateTextBox2.MonitorModeDependent = false;
            this.RFColdplateTextBox2.Name = "RFColdplateTextBox2";
            this.RFColdplateTextBox2.ReadOnly = true;
            this.RFColdplateTextBox2.Size = new System.Drawing.Size(99, 22);
            this.RFColdplateTextBox2.TabIndex = 12;
            // 
            // HeatedTextBox2
            // 
            this.HeatedTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeatedTextBox2.BackColor = System.Drawing.Color.Linen;
            this.HeatedTextBox2.Location = new System.Drawing.Point(292, 103);
            this.HeatedTextBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.HeatedTextBox2.MonitorModeDependent = false;
            this.HeatedTextBox2.Name = "HeatedTextBox2";
            this.HeatedTextBox2.ReadOnly = true;
            this.HeatedTextBox2.Size = new System.Drawing.Size(99, 22);
            this.HeatedTextBox2.TabIndex = 13;
            // 
            // AmbientTextBox2
            // 
            this.AmbientTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTextBox2.BackColor = System.Drawing.Color.Linen;
            this.AmbientTextBox2.Location = new System.Drawing.Point(292, 135);
            this.AmbientTextBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AmbientTextBox2.MonitorModeDependent = false;
            this.AmbientTextBox2.Name = "AmbientTextBox2";
            this.AmbientTextBox2.ReadOnly = true;
            this.AmbientTextBox2.Size = new System.Drawing.Size(99, 22);
            this.AmbientTextBox2.TabIndex = 14;
            // 
            // InverterTwoLabel
            // 
            this.InverterTwoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InverterTwoLabel.AutoSize = true;
            this.InverterTwoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InverterTwoLabel.Location = new System.Drawing.Point(307, 20);
            this.InverterTwoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.InverterTwoLabel.Name = "InverterTwoLabel";
            this.InverterTwoLabel.Size = new System.Drawing.Size(68, 17);
            this.InverterTwoLabel.TabIndex = 16;
            this.InverterTwoLabel.Text = "Inverter 2";
            // 
            // DCColdplateTextBox2
            // 
            this.DCColdplateTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCColdplateTextBox2.BackColor = System.Drawing.Color.Linen;
            this.DCColdplateTextBox2.Location = new System.Drawing.Point(292, 39);
            this.DCColdplateTextBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DCColdplateTextBox2.MonitorModeDependent = false;
            this.DCColdplateTextBox2.Name = "DCColdplateTextBox2";
            this.DCColdplateTextBox2.ReadOnly = true;
            this.DCColdplateTextBox2.Size = new System.Drawing.Size(99, 22);
            this.DCColdplateTextBox2.TabIndex = 17;
            // 
            // ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl";
            this.Size = new System.Drawing.Size(400, 239);
            this.ThermistorGroupBox.ResumeLayout(false);
            this.ThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Read
        /// </summary>
        public override void Read()
        {
            // The base fills the Inverter 1 and combiner fields first; this method then adds only
            // the Inverter 2 column.
            base.Read();

            // Uses the same tenths scaling as the base class, so 312 shows as 31.2; a nonzero
            // return leaves that field unchanged.
            short result = 0;

            // DC Coldplate Thermistor
            if (device.GetDCColdplateInv2ThermistorTemperature(ref result) == 0)
                DCColdplateTextBox2.Text = ((decimal)result / 10).ToString();

            // RF Coldplate Thermistor
            if (device.GetRFColdplateInv2ThermistorTemperature(ref result) == 0)
                RFColdplateTextBox2.Text = ((decimal)result / 10).ToString();

            // Heated Thermistor
            if (device.GetHeatedInv2ThermistorTemperature(ref result) == 0)
                HeatedTextBox2.Text = ((decimal)result / 10).ToString();

            // Ambient Thermistor
            if (device.GetAmbientInv2ThermistorTemperature(ref result) == 0)
                AmbientTextBox2.Text = ((decimal)result / 10).ToString();
        }
    }
}
