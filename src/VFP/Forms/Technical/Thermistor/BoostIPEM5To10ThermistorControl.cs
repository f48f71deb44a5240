/*
 * Shows the temperatures of boost IPEM thermistors 5 through 10, in °C, in six read-only text
 * boxes. Read queries the IBoostIPEMThermistor device once per index. Each successful reading goes
 * into the box for that index, converted from tenths of a degree. Read runs when the Refresh
 * button is clicked, or when UpdateControl is called while Auto Refresh is checked.
 */
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
    public class BoostIPEM5To10ThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        #region Constructors

        public BoostIPEM5To10ThermistorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor stores the device, which Read needs; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public BoostIPEM5To10ThermistorControl(IBoostIPEMThermistor _device)
        {
            InitializeComponent();
            device = _device;
        }

        #endregion

        #region Public Functions

        public virtual void Read()
        {
            // One variable is reused for all six queries. After a failed query its value is never
            // displayed, because only a zero return writes a box.
            short temp = 0;

            // The index passed to the device matches the box it fills: 5 fills Boost5, and so on
            // through 10. Each query stands alone, so one failure leaves only that box showing
            // stale text.
            if (device.GetBoostThermistorTemperature(5, ref temp) == 0)
            {
                // Tenths to degrees: a raw 412 shows as 41.2, using decimal so no binary rounding
                // appears.
                Boost5IPEMThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetBoostThermistorTemperature(6, ref temp) == 0)
            {
                Boost6IPEMThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetBoostThermistorTemperature(7, ref temp) == 0)
            {
                Boost7IPEMThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetBoostThermistorTemperature(8, ref temp) == 0)
            {
                Boost8IPEMThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetBoostThermistorTemperature(9, ref temp) == 0)
            {
                Boost9IPEMThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetBoostThermistorTemperature(10, ref temp) == 0)
            {
                Boost10IPEMThermistorTextBox.Text = ((decimal)temp / 10).ToString();
            }
        }

        #endregion

        #region ITimedUpdateControl Members

        /// <summary>
        /// Reads all six sensors only when Auto Refresh is checked, so an external timer can call
        /// this unconditionally.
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
            // A manual refresh reads all six sensors, whatever the Auto Refresh setting.
            Read();
        }

        #endregion

        #region Misc.

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, not during
            // finalization; the child controls are released through the base call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BoostThermistorGroupBox = new BaseControls.AEGroupBox();
            this.Boost10IPEMThermistorTextBox = new BaseControls.AETextBox();
            this.Boost10IPEMThermistorLabel = new BaseControls.AELabel();
            this.Boost9IPEMThermistorTextBox = new BaseControls.AETextBox();
            this.Boost9IPEMThermistorLabel = new BaseControls.AELabel();
            this.Boost8IPEMThermistorTextBox = new BaseControls.AETextBox();
            this.Boost8IPEMThermistorLabel = new BaseControls.AELabel();
            this.AutoRefreshCheckBox = new BaseControls.AECheckBox();
            this.RefreshButton = new BaseControls.AEButton();
            this.Boost7IPEMThermistorTextBox = new BaseControls.AETextBox();
            this.Boost7IPEMThermistorLabel = new BaseControls.AELabel();
            this.Boost6IPEMThermistorTextBox = new BaseControls.AETextBox();
            this.Boost6IPEMThermistorLabel = new BaseControls.AELabel();
            this.Boost5IPEMThermistorTextBox = new BaseControls.AETextBox();
            this.Boost5IPEMThermistorLabel = new BaseControls.AELabel();
            this.BoostThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BoostThermistorGroupBox
            // 
            this.BoostThermistorGroupBox.BorderWidth = 1F;
            this.BoostThermistorGroupBox.Controls.Add(this.Boost10IPEMThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost10IPEMThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost9IPEMThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost9IPEMThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost8IPEMThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost8IPEMThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.BoostThermistorGroupBox.Controls.Add(this.RefreshButton);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost7IPEMThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost7IPEMThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost6IPEMThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost6IPEMThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost5IPEMThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.Boost5IPEMThermistorLabel);
            this.BoostThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BoostThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BoostThermistorGroupBox.Name = "BoostThermistorGroupBox";
            this.BoostThermistorGroupBox.Size = new System.Drawing.Size(275, 215);
            this.BoostThermistorGroupBox.TabIndex = 0;
            this.BoostThermistorGroupBox.TabStop = false;
            this.BoostThermistorGroupBox.Text = "Boost IPEM Thermistor Temperatures (°C)";
            // 
            // Boost10IPEMThermistorTextBox
            // 
            this.Boost10IPEMThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boost10IPEMThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.Boost10IPEMThermistorTextBox.Location = new System.Drawing.Point(169, 155);
            this.Boost10IPEMThermistorTextBox.MonitorModeDependent = false;
            this.Boost10IPEMThermistorTextBox.Name = "Boost10IPEMThermistorTextBox";
            this.Boost10IPEMThermistorTextBox.ReadOnly = true;
            this.Boost10IPEMThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.Boost10IPEMThermistorTextBox.TabIndex = 12;
            // 
            // Boost10IPEMThermistorLabel
            // 
            this.Boost10IPEMThermistorLabel.AutoSize = true;
            this.Boost10IPEMThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Boost10IPEMThermistorLabel.Location = new System.Drawing.Point(10, 158);
            this.Boost10IPEMThermistorLabel.Name = "Boost10IPEMThermistorLabel";
            this.Boost10IPEMThermistorLabel.Size = new System.Drawing.Size(130, 13);
            this.Boost10IPEMThermistorLabel.TabIndex = 11;
            this.Boost10IPEMThermistorLabel.Text = "Boost 10 IPEM Thermistor";
            // 
            // Boost9IPEMThermistorTextBox
            // 
            this.Boost9IPEMThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boost9IPEMThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.Boost9IPEMThermistorTextBox.Location = new System.Drawing.Point(169, 129);
            this.Boost9IPEMThermistorTextBox.MonitorModeDependent = false;
            this.Boost9IPEMThermistorTextBox.Name = "Boost9IPEMThermistorTextBox";
            this.Boost9IPEMThermistorTextBox.ReadOnly = true;
            this.Boost9IPEMThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.Boost9IPEMThermistorTextBox.TabIndex = 10;
            // 
            // Boost9IPEMThermistorLabel
            // 
            this.Boost9IPEMThermistorLabel.AutoSize = true;
            this.Boost9IPEMThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Boost9IPEMThermistorLabel.Location = new System.Drawing.Point(10, 132);
            this.Boost9IPEMThermistorLabel.Name = "Boost9IPEMThermistorLabel";
            this.Boost9IPEMThermistorLabel.Size = new System.Drawing.Size(124, 13);
            this.Boost9IPEMThermistorLabel.TabIndex = 9;
            this.Boost9IPEMThermistorLabel.Text = "Boost 9 IPEM Thermistor";
            // 
            // Boost8IPEMThermistorTextBox
            // 
            this.Boost8IPEMThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boost8IPEMThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.Boost8IPEMThermistorTextBox.Location = new System.Drawing.Point(169, 103);
            this.Boost8IPEMThermistorTextBox.MonitorModeDependent = false;
            this.Boost8IPEMThermistorTextBox.Name = "Boost8IPEMThermistorTextBox";
            this.Boost8IPEMThermistorTextBox.ReadOnly = true;
            this.Boost8IPEMThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.Boost8IPEMThermistorTextBox.TabIndex = 8;
            // 
            // Boost8IPEMThermistorLabel
            // 
            this.Boost8IPEMThermistorLabel.AutoSize = true;
            this.Boost8IPEMThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Boost8IPEMThermistorLabel.Location = new System.Drawing.Point(10, 106);
            this.Boost8IPEMThermistorLabel.Name = "Boost8IPEMThermistorLabel";
            this.Boost8IPEMThermistorLabel.Size = new System.Drawing.Size(124, 13);
            this.Boost8IPEMThermistorLabel.TabIndex = 7;
            this.Boost8IPEMThermistorLabel.Text = "Boost 8 IPEM Thermistor";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 190);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 6;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(194, 186);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 1;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // Boost7IPEMThermistorTextBox
            // 
            this.Boost7IPEMThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boost7IPEMThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.Boost7IPEMThermistorTextBox.Location = new System.Drawing.Point(169, 77);
            this.Boost7IPEMThermistorTextBox.MonitorModeDependent = false;
            this.Boost7IPEMThermistorTextBox.Name = "Boost7IPEMThermistorTextBox";
            this.Boost7IPEMThermistorTextBox.ReadOnly = true;
            this.Boost7IPEMThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.Boost7IPEMThermistorTextBox.TabIndex = 5;
            // 
            // Boost7IPEMThermistorLabel
            // 
            this.Boost7IPEMThermistorLabel.AutoSize = true;
            this.Boost7IPEMThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Boost7IPEMThermistorLabel.Location = new System.Drawing.Point(10, 80);
            this.Boost7IPEMThermistorLabel.Name = "Boost7IPEMThermistorLabel";
            this.Boost7IPEMThermistorLabel.Size = new System.Drawing.Size(124, 13);
            this.Boost7IPEMThermistorLabel.TabIndex = 4;
            this.Boost7IPEMThermistorLabel.Text = "Boost 7 IPEM Thermistor";
            // 
            // Boost6IPEMThermistorTextBox
            // 
            this.Boost6IPEMThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boost6IPEMThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.Boost6IPEMThermistorTextBox.Location = new System.Drawing.Point(169, 51);
            this.Boost6IPEMThermistorTextBox.MonitorModeDependent = false;
            this.Boost6IPEMThermistorTextBox.Name = "Boost6IPEMThermistorTextBox";
            this.Boost6IPEMThermistorTextBox.ReadOnly = true;
            this.Boost6IPEMThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.Boost6IPEMThermistorTextBox.TabIndex = 3;
            // 
            // Boost6IPEMThermistorLabel
            // 
            this.Boost6IPEMThermistorLabel.AutoSize = true;
            this.Boost6IPEMThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Boost6IPEMThermistorLabel.Location = new System.Drawing.Point(10, 54);
            this.Boost6IPEMThermistorLabel.Name = "Boost6IPEMThermistorLabel";
            this.Boost6IPEMThermistorLabel.Size = new System.Drawing.Size(124, 13);
            this.Boost6IPEMThermistorLabel.TabIndex = 2;
            this.Boost6IPEMThermistorLabel.Text = "Boost 6 IPEM Thermistor";
            // 
            // Boost5IPEMThermistorTextBox
            // 
            this.Boost5IPEMThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Boost5IPEMThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.Boost5IPEMThermistorTextBox.Location = new System.Drawing.Point(169, 25);
            this.Boost5IPEMThermistorTextBox.MonitorModeDependent = false;
            this.Boost5IPEMThermistorTextBox.Name = "Boost5IPEMThermistorTextBox";
            this.Boost5IPEMThermistorTextBox.ReadOnly = true;
            this.Boost5IPEMThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.Boost5IPEMThermistorTextBox.TabIndex = 1;
            // 
            // Boost5IPEMThermistorLabel
            // 
            this.Boost5IPEMThermistorLabel.AutoSize = true;
            this.Boost5IPEMThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Boost5IPEMThermistorLabel.Location = new System.Drawing.Point(10, 28);
            this.Boost5IPEMThermistorLabel.Name = "Boost5IPEMThermistorLabel";
            this.Boost5IPEMThermistorLabel.Size = new System.Drawing.Size(124, 13);
            this.Boost5IPEMThermistorLabel.TabIndex = 0;
            this.Boost5IPEMThermistorLabel.Text = "Boost 5 IPEM Thermistor";
            // 
            // BoostIPEM5To10ThermistorControl
            // 
            this.Controls.Add(this.BoostThermistorGroupBox);
            this.Name = "BoostIPEM5To10ThermistorControl";
            this.Size = new System.Drawing.Size(275, 215);
            this.BoostThermistorGroupBox.ResumeLayout(false);
            this.BoostThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Queried with indices 5 to 10 in Read; null unless passed to the second constructor.
        /// </summary>
        private IBoostIPEMThermistor device;
        private System.ComponentModel.IContainer components;
        protected BaseControls.AETextBox Boost5IPEMThermistorTextBox;
        protected BaseControls.AELabel Boost5IPEMThermistorLabel;
        protected BaseControls.AETextBox Boost7IPEMThermistorTextBox;
        protected BaseControls.AELabel Boost7IPEMThermistorLabel;
        protected BaseControls.AETextBox Boost6IPEMThermistorTextBox;
        protected BaseControls.AELabel Boost6IPEMThermistorLabel;
        protected BaseControls.AECheckBox AutoRefreshCheckBox;
        protected BaseControls.AEButton RefreshButton;
        protected BaseControls.AEGroupBox BoostThermistorGroupBox;
        protected BaseControls.AETextBox Boost10IPEMThermistorTextBox;
        protected BaseControls.AELabel Boost10IPEMThermistorLabel;
        protected BaseControls.AETextBox Boost9IPEMThermistorTextBox;
        protected BaseControls.AELabel Boost9IPEMThermistorLabel;
        protected BaseControls.AETextBox Boost8IPEMThermistorTextBox;
        protected BaseControls.AELabel Boost8IPEMThermistorLabel;

        #endregion

    }
}
