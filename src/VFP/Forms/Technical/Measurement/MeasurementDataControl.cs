/*
 * Shows forward and reflected I/Q values for three measurement stages in a grid of read-only text
 * boxes, one row per stage. Read runs when the Read button is clicked, or from UpdateControl while
 * Auto Refresh is checked. Each stage whose device call returns 0 is written to its row through
 * ShowStage. Read and UpdateControl are virtual and ShowStage is protected, so a derived page can
 * replace the device calls and still fill the same grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Shows the forward and reflected I/Q values that IMeasurementData reads at its three stages:
    /// uncorrected voltage, corrected voltage and corrected power.
    /// </summary>
    public class MeasurementDataControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        private IMeasurementData device;

        private IContainer components;
        protected AEGroupBox MeasurementDataGroupBox;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton ReadButton;

        /// <summary>
        /// One row per stage (uncorrected voltage, corrected voltage, corrected power), columns
        /// forward I, forward Q, reflected I, reflected Q.
        /// </summary>
        protected AETextBox[,] ValueTextBoxes = new AETextBox[3, 4];

        /// <summary>
        /// Designer constructor; the device stays null.
        /// </summary>
        public MeasurementDataControl()
        {
            InitializeComponent();
        }

        public MeasurementDataControl(IMeasurementData _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Reads the three stages; a stage whose call fails keeps its previous values.
        /// </summary>
        public virtual void Read()
        {
            // The device calls take their values in the order reflected Q, reflected I, forward Q,
            // forward I. ShowStage reorders them to the on-screen column order: forward I, forward
            // Q, reflected I, reflected Q.
            int reflectedQ = 0, reflectedI = 0, forwardQ = 0, forwardI = 0;
            if (device.GetUncorrectedVoltageMeasurementData(ref reflectedQ, ref reflectedI, ref forwardQ, ref forwardI) == 0)
            {
                ShowStage(0, forwardI, forwardQ, reflectedI, reflectedQ);
            }
            if (device.GetCorrectedVoltageMeasurementData(ref reflectedQ, ref reflectedI, ref forwardQ, ref forwardI) == 0)
            {
                ShowStage(1, forwardI, forwardQ, reflectedI, reflectedQ);
            }
            if (device.GetCorrectedPowerMeasurementData(ref reflectedQ, ref reflectedI, ref forwardQ, ref forwardI) == 0)
            {
                ShowStage(2, forwardI, forwardQ, reflectedI, reflectedQ);
            }
        }

        /// <summary>
        /// Reads on the timed update only while Auto Refresh is checked.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        /// <summary>
        /// Writes one stage's four raw values into its row.
        /// </summary>
        protected void ShowStage(int stage, int forwardI, int forwardQ, int reflectedI, int reflectedQ)
        {
            // The stage must be 0 to 2; any other value throws IndexOutOfRangeException on the
            // array.
            ValueTextBoxes[stage, 0].Text = forwardI.ToString();
            ValueTextBoxes[stage, 1].Text = forwardQ.ToString();
            ValueTextBoxes[stage, 2].Text = reflectedI.ToString();
            ValueTextBoxes[stage, 3].Text = reflectedQ.ToString();
        }

        private void ReadButton_Click(object sender, EventArgs e)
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

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid is laid out by formula: column x = 130 + column × 82 and row y = 35 + stage ×
        /// 26. For example, stage 2, column 3 sits at (376, 87), lined up with the Read button's x
        /// of 376. Stage labels use y = 38 + stage × 26 so they line up with their text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            string[] stageNames = { "Uncorrected Voltage", "Corrected Voltage", "Corrected Power" };
            string[] valueNames = { "Forward I", "Forward Q", "Reflected I", "Reflected Q" };

            this.MeasurementDataGroupBox = new AEGroupBox();
            this.AutoRefreshCheckBox = new AECheckBox();
            this.ReadButton = new AEButton();
            this.MeasurementDataGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MeasurementDataGroupBox
            // 
            this.MeasurementDataGroupBox.BorderWidth = 1;
            this.MeasurementDataGroupBox.Dock = DockStyle.Fill;
            this.MeasurementDataGroupBox.Location = new Point(0, 0);
            this.MeasurementDataGroupBox.Name = "MeasurementDataGroupBox";
            this.MeasurementDataGroupBox.Size = new Size(470, 135);
            this.MeasurementDataGroupBox.TabIndex = 0;
            this.MeasurementDataGroupBox.TabStop = false;
            this.MeasurementDataGroupBox.Text = "Measurement Data";
            for (int column = 0; column < 4; column++)
            {
                AELabel valueLabel = new AELabel();
                valueLabel.AutoSize = true;
                valueLabel.Location = new Point(130 + column * 82, 18);
                valueLabel.Name = "ValueLabel" + column;
                valueLabel.Text = valueNames[column];
                this.MeasurementDataGroupBox.Controls.Add(valueLabel);
            }
            for (int stage = 0; stage < 3; stage++)
            {
                AELabel stageLabel = new AELabel();
                stageLabel.AutoSize = true;
                stageLabel.Location = new Point(6, 38 + stage * 26);
                stageLabel.Name = "StageLabel" + stage;
                stageLabel.Text = stageNames[stage];
                this.MeasurementDataGroupBox.Controls.Add(stageLabel);
                for (int column = 0; column < 4; column++)
                {
                    AETextBox valueTextBox = new AETextBox();
                    valueTextBox.BackColor = Color.Linen;
                    valueTextBox.Location = new Point(130 + column * 82, 35 + stage * 26);
                    valueTextBox.MonitorModeDependent = false;
                    valueTextBox.Name = "ValueTextBox" + stage + column;
                    valueTextBox.ReadOnly = true;
                    valueTextBox.Size = new Size(76, 20);
                    this.ValueTextBoxes[stage, column] = valueTextBox;
                    this.MeasurementDataGroupBox.Controls.Add(valueTextBox);
                }
            }
            this.MeasurementDataGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.MeasurementDataGroupBox.Controls.Add(this.ReadButton);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new Point(9, 110);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new Size(85, 17);
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ReadButton.Location = new Point(376, 106);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(82, 23);
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);
            // 
            // MeasurementDataControl
            // 
            this.Controls.Add(this.MeasurementDataGroupBox);
            this.Name = "MeasurementDataControl";
            this.Size = new Size(470, 135);
            this.MeasurementDataGroupBox.ResumeLayout(false);
            this.MeasurementDataGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
