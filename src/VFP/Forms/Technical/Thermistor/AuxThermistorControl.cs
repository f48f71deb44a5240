/*
 * Shows one auxiliary thermistor temperature, in °C, in a read-only text box. Read asks the
 * IAuxControlThermistor device for the value. It runs when the Refresh button is clicked, or when
 * UpdateControl is called while Auto Refresh is checked.
 */
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
    public class AuxThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        #region Constructors

        public AuxThermistorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets the device; after the parameterless one the device is null,
        /// so Read needs a device passed here.
        /// </summary>
        public AuxThermistorControl(IAuxControlThermistor _device)
        {
            InitializeComponent();
            device = _device;
        }

        #endregion

        #region Public Functions

        public virtual void Read()
        {
            short temp = 0;

            // A return of 0 counts as success; on any other return the text box keeps its previous
            // text.
            if (device.GetAuxThermistorTemperature(ref temp) == 0)
            {
                // The raw value is in tenths of a degree, so 253 displays as 25.3 and -15 as -1.5.
                AuxThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
        }

        #endregion

        #region ITimedUpdateControl Members

        /// <summary>
        /// A timer-driven caller can call this on every tick; unchecking Auto Refresh stops the
        /// reads without detaching the control.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        #endregion

        #region Event Handlers

        protected virtual void RefreshButton_Click(object sender, System.EventArgs e)
        {
            Read();
        }

        #endregion

        #region Misc.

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
            this.AmbientThermistorGroupBox = new BaseControls.AEGroupBox();
            this.AutoRefreshCheckBox = new BaseControls.AECheckBox();
            this.RefreshButton = new BaseControls.AEButton();
            this.AuxThermistorTextBox = new BaseControls.AETextBox();
            this.AuxThermistorLabel = new BaseControls.AELabel();
            this.AmbientThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AmbientThermistorGroupBox
            // 
            this.AmbientThermistorGroupBox.BorderWidth = 1F;
            this.AmbientThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.AmbientThermistorGroupBox.Controls.Add(this.RefreshButton);
            this.AmbientThermistorGroupBox.Controls.Add(this.AuxThermistorTextBox);
            this.AmbientThermistorGroupBox.Controls.Add(this.AuxThermistorLabel);
            this.AmbientThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AmbientThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.AmbientThermistorGroupBox.Name = "AmbientThermistorGroupBox";
            this.AmbientThermistorGroupBox.Size = new System.Drawing.Size(275, 84);
            this.AmbientThermistorGroupBox.TabIndex = 0;
            this.AmbientThermistorGroupBox.TabStop = false;
            this.AmbientThermistorGroupBox.Text = "Aux Thermistor (°C)";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 55);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 6;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(194, 51);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 1;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // AuxThermistorTextBox
            // 
            this.AuxThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AuxThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.AuxThermistorTextBox.Location = new System.Drawing.Point(169, 25);
            this.AuxThermistorTextBox.MonitorModeDependent = false;
            this.AuxThermistorTextBox.Name = "AuxThermistorTextBox";
            this.AuxThermistorTextBox.ReadOnly = true;
            this.AuxThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.AuxThermistorTextBox.TabIndex = 1;
            // 
            // AuxThermistorLabel
            // 
            this.AuxThermistorLabel.AutoSize = true;
            this.AuxThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AuxThermistorLabel.Location = new System.Drawing.Point(10, 28);
            this.AuxThermistorLabel.Name = "AuxThermistorLabel";
            this.AuxThermistorLabel.Size = new System.Drawing.Size(77, 13);
            this.AuxThermistorLabel.TabIndex = 0;
            this.AuxThermistorLabel.Text = "Aux Thermistor";
            // 
            // AuxThermistorControl
            // 
            this.Controls.Add(this.AmbientThermistorGroupBox);
            this.Name = "AuxThermistorControl";
            this.Size = new System.Drawing.Size(275, 84);
            this.AmbientThermistorGroupBox.ResumeLayout(false);
            this.AmbientThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set only by the injecting constructor and read on every Read call.
        /// </summary>
        private IAuxControlThermistor device;
        private System.ComponentModel.IContainer components;
        protected BaseControls.AEGroupBox AmbientThermistorGroupBox;
        protected BaseControls.AETextBox AuxThermistorTextBox;
        protected BaseControls.AELabel AuxThermistorLabel;
        protected BaseControls.AECheckBox AutoRefreshCheckBox;
        protected BaseControls.AEButton RefreshButton;

        #endregion

    }
}
