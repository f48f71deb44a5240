using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    partial class DCSection12CHADCControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DCSection12CHADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PA4VoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PA2VoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PhaseXVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BusVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PA1VoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PA3VoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Inverter1Label = new VFP.Forms.BaseControls.AELabel();
            this.PA4VoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.PA2VoltageTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseXVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.BusVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.PA3VoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.PA1VoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.HeatedThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.StickThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SurgePowerTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.HeatedThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.AmbientThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.StickThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.SurgePowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseZVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseZVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PhaseYVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PhaseYVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCSection12CHADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCSection12CHADCGroupBox
            // 
            this.DCSection12CHADCGroupBox.BorderWidth = 1F;
            this.DCSection12CHADCGroupBox.Controls.Add(this.HeatedThermistorTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.AmbientThermistorTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.StickThermistorTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.SurgePowerTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.HeatedThermistorLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.AmbientThermistorLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.StickThermistorLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.SurgePowerLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA4VoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA2VoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PhaseZVoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PhaseYVoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PhaseXVoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.BusVoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA1VoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA3VoltageTextBox);
            this.DCSection12CHADCGroupBox.Controls.Add(this.Inverter1Label);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA4VoltageLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA2VoltageTempLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PhaseZVoltageLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PhaseYVoltageLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PhaseXVoltageLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.BusVoltageLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA3VoltageLabel);
            this.DCSection12CHADCGroupBox.Controls.Add(this.PA1VoltageLabel);
            this.DCSection12CHADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCSection12CHADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCSection12CHADCGroupBox.Name = "DCSection12CHADCGroupBox";
            this.DCSection12CHADCGroupBox.Size = new System.Drawing.Size(217, 351);
            this.DCSection12CHADCGroupBox.TabIndex = 0;
            this.DCSection12CHADCGroupBox.TabStop = false;
            this.DCSection12CHADCGroupBox.Text = "DC Section 12 CH ADC";
            // 
            // PA4VoltageTextBox
            // 
            this.PA4VoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PA4VoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PA4VoltageTextBox.Location = new System.Drawing.Point(157, 217);
            this.PA4VoltageTextBox.MonitorModeDependent = false;
            this.PA4VoltageTextBox.Name = "PA4VoltageTextBox";
            this.PA4VoltageTextBox.ReadOnly = true;
            this.PA4VoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PA4VoltageTextBox.TabIndex = 16;
            // 
            // PA2VoltageTextBox
            // 
            this.PA2VoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PA2VoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PA2VoltageTextBox.Location = new System.Drawing.Point(157, 191);
            this.PA2VoltageTextBox.MonitorModeDependent = false;
            this.PA2VoltageTextBox.Name = "PA2VoltageTextBox";
            this.PA2VoltageTextBox.ReadOnly = true;
            this.PA2VoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PA2VoltageTextBox.TabIndex = 15;
            // 
            // PhaseXVoltageTextBox
            // 
            this.PhaseXVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseXVoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PhaseXVoltageTextBox.Location = new System.Drawing.Point(157, 113);
            this.PhaseXVoltageTextBox.MonitorModeDependent = false;
            this.PhaseXVoltageTextBox.Name = "PhaseXVoltageTextBox";
            this.PhaseXVoltageTextBox.ReadOnly = true;
            this.PhaseXVoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PhaseXVoltageTextBox.TabIndex = 12;
            // 
            // BusVoltageTextBox
            // 
            this.BusVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BusVoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.BusVoltageTextBox.Location = new System.Drawing.Point(157, 87);
            this.BusVoltageTextBox.MonitorModeDependent = false;
            this.BusVoltageTextBox.Name = "BusVoltageTextBox";
            this.BusVoltageTextBox.ReadOnly = true;
            this.BusVoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.BusVoltageTextBox.TabIndex = 11;
            // 
            // PA1VoltageTextBox
            // 
            this.PA1VoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PA1VoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PA1VoltageTextBox.Location = new System.Drawing.Point(157, 35);
            this.PA1VoltageTextBox.MonitorModeDependent = false;
            this.PA1VoltageTextBox.Name = "PA1VoltageTextBox";
            this.PA1VoltageTextBox.ReadOnly = true;
            this.PA1VoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PA1VoltageTextBox.TabIndex = 10;
            // 
            // PA3VoltageTextBox
            // 
            this.PA3VoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PA3VoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PA3VoltageTextBox.Location = new System.Drawing.Point(157, 61);
            this.PA3VoltageTextBox.MonitorModeDependent = false;
            this.PA3VoltageTextBox.Name = "PA3VoltageTextBox";
            this.PA3VoltageTextBox.ReadOnly = true;
            this.PA3VoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PA3VoltageTextBox.TabIndex = 9;
            // 
            // Inverter1Label
            // 
            this.Inverter1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Inverter1Label.AutoSize = true;
            this.Inverter1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Inverter1Label.Location = new System.Drawing.Point(159, 16);
            this.Inverter1Label.Name = "Inverter1Label";
            this.Inverter1Label.Size = new System.Drawing.Size(52, 13);
            this.Inverter1Label.TabIndex = 8;
            this.Inverter1Label.Text = "Inverter 1";
            // 
            // PA4VoltageLabel
            // 
            this.PA4VoltageLabel.AutoSize = true;
            this.PA4VoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PA4VoltageLabel.Location = new System.Drawing.Point(12, 220);
            this.PA4VoltageLabel.Name = "PA4VoltageLabel";
            this.PA4VoltageLabel.Size = new System.Drawing.Size(69, 13);
            this.PA4VoltageLabel.TabIndex = 7;
            this.PA4VoltageLabel.Text = "PA 4 Voltage";
            // 
            // PA2VoltageTempLabel
            // 
            this.PA2VoltageTempLabel.AutoSize = true;
            this.PA2VoltageTempLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PA2VoltageTempLabel.Location = new System.Drawing.Point(12, 194);
            this.PA2VoltageTempLabel.Name = "PA2VoltageTempLabel";
            this.PA2VoltageTempLabel.Size = new System.Drawing.Size(69, 13);
            this.PA2VoltageTempLabel.TabIndex = 6;
            this.PA2VoltageTempLabel.Text = "PA 2 Voltage";
            // 
            // PhaseXVoltageLabel
            // 
            this.PhaseXVoltageLabel.AutoSize = true;
            this.PhaseXVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PhaseXVoltageLabel.Location = new System.Drawing.Point(12, 116);
            this.PhaseXVoltageLabel.Name = "PhaseXVoltageLabel";
            this.PhaseXVoltageLabel.Size = new System.Drawing.Size(86, 13);
            this.PhaseXVoltageLabel.TabIndex = 3;
            this.PhaseXVoltageLabel.Text = "Phase X Voltage";
            // 
            // BusVoltageLabel
            // 
            this.BusVoltageLabel.AutoSize = true;
            this.BusVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BusVoltageLabel.Location = new System.Drawing.Point(12, 90);
            this.BusVoltageLabel.Name = "BusVoltageLabel";
            this.BusVoltageLabel.Size = new System.Drawing.Size(64, 13);
            this.BusVoltageLabel.TabIndex = 2;
            this.BusVoltageLabel.Text = "Bus Voltage";
            // 
            // PA3VoltageLabel
            // 
            this.PA3VoltageLabel.AutoSize = true;
            this.PA3VoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PA3VoltageLabel.Location = new System.Drawing.Point(12, 64);
            this.PA3VoltageLabel.Name = "PA3VoltageLabel";
            this.PA3VoltageLabel.Size = new System.Drawing.Size(69, 13);
            this.PA3VoltageLabel.TabIndex = 1;
            this.PA3VoltageLabel.Text = "PA 3 Voltage";
            // 
            // PA1VoltageLabel
            // 
            this.PA1VoltageLabel.AutoSize = true;
            this.PA1VoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PA1VoltageLabel.Location = new System.Drawing.Point(12, 38);
            this.PA1VoltageLabel.Name = "PA1VoltageLabel";
            this.PA1VoltageLabel.Size = new System.Drawing.Size(69, 13);
            this.PA1VoltageLabel.TabIndex = 0;
            this.PA1VoltageLabel.Text = "PA 1 Voltage";
            // 
            // HeatedThermistorTextBox
            // 
            this.HeatedThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeatedThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.HeatedThermistorTextBox.Location = new System.Drawing.Point(157, 321);
            this.HeatedThermistorTextBox.MonitorModeDependent = false;
            this.HeatedThermistorTextBox.Name = "HeatedThermistorTextBox";
            this.HeatedThermistorTextBox.ReadOnly = true;
            this.HeatedThermistorTextBox.Size = new System.Drawing.Size(54, 20);
            this.HeatedThermistorTextBox.TabIndex = 24;
            // 
            // AmbientThermistorTextBox
            // 
            this.AmbientThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.AmbientThermistorTextBox.Location = new System.Drawing.Point(157, 295);
            this.AmbientThermistorTextBox.MonitorModeDependent = false;
            this.AmbientThermistorTextBox.Name = "AmbientThermistorTextBox";
            this.AmbientThermistorTextBox.ReadOnly = true;
            this.AmbientThermistorTextBox.Size = new System.Drawing.Size(54, 20);
            this.AmbientThermistorTextBox.TabIndex = 23;
            // 
            // StickThermistorTextBox
            // 
            this.StickThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StickThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.StickThermistorTextBox.Location = new System.Drawing.Point(157, 269);
            this.StickThermistorTextBox.MonitorModeDependent = false;
            this.StickThermistorTextBox.Name = "StickThermistorTextBox";
            this.StickThermistorTextBox.ReadOnly = true;
            this.StickThermistorTextBox.Size = new System.Drawing.Size(54, 20);
            this.StickThermistorTextBox.TabIndex = 22;
            // 
            // SurgePowerTextBox
            // 
            this.SurgePowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SurgePowerTextBox.BackColor = System.Drawing.Color.Linen;
            this.SurgePowerTextBox.Location = new System.Drawing.Point(157, 243);
            this.SurgePowerTextBox.MonitorModeDependent = false;
            this.SurgePowerTextBox.Name = "SurgePowerTextBox";
            this.SurgePowerTextBox.ReadOnly = true;
            this.SurgePowerTextBox.Size = new System.Drawing.Size(54, 20);
            this.SurgePowerTextBox.TabIndex = 21;
            // 
            // HeatedThermistorLabel
            // 
            this.HeatedThermistorLabel.AutoSize = true;
            this.HeatedThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HeatedThermistorLabel.Location = new System.Drawing.Point(12, 324);
            this.HeatedThermistorLabel.Name = "HeatedThermistorLabel";
            this.HeatedThermistorLabel.Size = new System.Drawing.Size(91, 13);
            this.HeatedThermistorLabel.TabIndex = 20;
            this.HeatedThermistorLabel.Text = "Heater Thermistor";
            // 
            // AmbientThermistorLabel
            // 
            this.AmbientThermistorLabel.AutoSize = true;
            this.AmbientThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AmbientThermistorLabel.Location = new System.Drawing.Point(12, 298);
            this.AmbientThermistorLabel.Name = "AmbientThermistorLabel";
            this.AmbientThermistorLabel.Size = new System.Drawing.Size(97, 13);
            this.AmbientThermistorLabel.TabIndex = 19;
            this.AmbientThermistorLabel.Text = "Ambient Thermistor";
            // 
            // StickThermistorLabel
            // 
            this.StickThermistorLabel.AutoSize = true;
            this.StickThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StickThermistorLabel.Location = new System.Drawing.Point(12, 272);
            this.StickThermistorLabel.Name = "StickThermistorLabel";
            this.StickThermistorLabel.Size = new System.Drawing.Size(83, 13);
            this.StickThermistorLabel.TabIndex = 18;
            this.StickThermistorLabel.Text = "Stick Thermistor";
            // 
            // SurgePowerLabel
            // 
            this.SurgePowerLabel.AutoSize = true;
            this.SurgePowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SurgePowerLabel.Location = new System.Drawing.Point(12, 246);
            this.SurgePowerLabel.Name = "SurgePowerLabel";
            this.SurgePowerLabel.Size = new System.Drawing.Size(68, 13);
            this.SurgePowerLabel.TabIndex = 17;
            this.SurgePowerLabel.Text = "Surge Power";
            // 
            // PhaseZVoltageLabel
            // 
            this.PhaseZVoltageLabel.AutoSize = true;
            this.PhaseZVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PhaseZVoltageLabel.Location = new System.Drawing.Point(12, 168);
            this.PhaseZVoltageLabel.Name = "PhaseZVoltageLabel";
            this.PhaseZVoltageLabel.Size = new System.Drawing.Size(86, 13);
            this.PhaseZVoltageLabel.TabIndex = 5;
            this.PhaseZVoltageLabel.Text = "Phase Z Voltage";
            // 
            // PhaseZVoltageTextBox
            // 
            this.PhaseZVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseZVoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PhaseZVoltageTextBox.Location = new System.Drawing.Point(157, 165);
            this.PhaseZVoltageTextBox.MonitorModeDependent = false;
            this.PhaseZVoltageTextBox.Name = "PhaseZVoltageTextBox";
            this.PhaseZVoltageTextBox.ReadOnly = true;
            this.PhaseZVoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PhaseZVoltageTextBox.TabIndex = 14;
            // 
            // PhaseYVoltageTextBox
            // 
            this.PhaseYVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseYVoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.PhaseYVoltageTextBox.Location = new System.Drawing.Point(157, 139);
            this.PhaseYVoltageTextBox.MonitorModeDependent = false;
            this.PhaseYVoltageTextBox.Name = "PhaseYVoltageTextBox";
            this.PhaseYVoltageTextBox.ReadOnly = true;
            this.PhaseYVoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.PhaseYVoltageTextBox.TabIndex = 13;
            // 
            // PhaseYVoltageLabel
            // 
            this.PhaseYVoltageLabel.AutoSize = true;
            this.PhaseYVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PhaseYVoltageLabel.Location = new System.Drawing.Point(12, 142);
            this.PhaseYVoltageLabel.Name = "PhaseYVoltageLabel";
            this.PhaseYVoltageLabel.Size = new System.Drawing.Size(86, 13);
            this.PhaseYVoltageLabel.TabIndex = 4;
            this.PhaseYVoltageLabel.Text = "Phase Y Voltage";
            // 
            // DCSection12CHADCControl
            // 
            this.Controls.Add(this.DCSection12CHADCGroupBox);
            this.Name = "DCSection12CHADCControl";
            this.Size = new System.Drawing.Size(217, 351);
            this.DCSection12CHADCGroupBox.ResumeLayout(false);
            this.DCSection12CHADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControls.AEGroupBox DCSection12CHADCGroupBox;    
        protected BaseControls.AETextBox PA4VoltageTextBox;
        protected BaseControls.AETextBox PA2VoltageTextBox;
        protected BaseControls.AETextBox PhaseXVoltageTextBox;
        protected BaseControls.AETextBox BusVoltageTextBox;
        protected BaseControls.AETextBox PA1VoltageTextBox;
        protected BaseControls.AETextBox PA3VoltageTextBox;
        protected BaseControls.AELabel Inverter1Label;
        protected BaseControls.AELabel PA4VoltageLabel;
        protected BaseControls.AELabel PA2VoltageTempLabel;
        protected BaseControls.AELabel PhaseXVoltageLabel;
        protected BaseControls.AELabel BusVoltageLabel;
        protected BaseControls.AELabel PA3VoltageLabel;
        protected BaseControls.AELabel PA1VoltageLabel;
        protected BaseControls.AETextBox HeatedThermistorTextBox;
        protected BaseControls.AETextBox AmbientThermistorTextBox;
        protected BaseControls.AETextBox StickThermistorTextBox;
        protected BaseControls.AETextBox SurgePowerTextBox;
        protected BaseControls.AELabel HeatedThermistorLabel;
        protected BaseControls.AELabel AmbientThermistorLabel;
        protected BaseControls.AELabel StickThermistorLabel;
        protected BaseControls.AELabel SurgePowerLabel;
        protected BaseControls.AETextBox PhaseZVoltageTextBox;
        protected BaseControls.AETextBox PhaseYVoltageTextBox;
        protected BaseControls.AELabel PhaseZVoltageLabel;
        protected BaseControls.AELabel PhaseYVoltageLabel;
    }
}
