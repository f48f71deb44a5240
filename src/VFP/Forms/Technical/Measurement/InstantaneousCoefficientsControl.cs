/*
 * Shows a 4×4 grid of signed 16-bit coefficients that a device returns for a chosen table. Any of
 * three triggers can start a Read: the Read button, a change of table, or UpdateControl while Auto
 * Refresh is checked. Each Read asks the device for the table whose number is the combo box index.
 * If the call returns 0 with enough bytes, Read decodes the bytes into the sixteen read-only
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Measurement
{
    public class InstantaneousCoefficientsControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; every Read calls it.
        /// </summary>
        private IInstantaneousCoefficients device;
        private IContainer components;
        protected AEGroupBox InstantaneousCoefficientsGroupBox;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton ReadButton;
        protected AETextBox C14TextBox;
        protected AELabel C14Label;
        protected AETextBox C13TextBox;
        protected AELabel C13Label;
        protected AETextBox C12TextBox;
        protected AELabel C12Label;
        protected AETextBox C11TextBox;
        protected AELabel C11Label;
        protected AELabel TableLabel;
        /// <summary>
        /// Its selected index is sent to the device as the table number, so it is 0 or 1 for the
        /// two items.
        /// </summary>
        private AEComboBox TableComboBox;
        protected AETextBox C44TextBox;
        protected AELabel C44Label;
        protected AETextBox C43TextBox;
        protected AELabel C43Label;
        protected AETextBox C42TextBox;
        protected AELabel C42Label;
        protected AETextBox C41TextBox;
        protected AELabel C41Label;
        protected AETextBox C34TextBox;
        protected AELabel C34Label;
        protected AETextBox C33TextBox;
        protected AELabel C33Label;
        protected AETextBox C32TextBox;
        protected AELabel C32Label;
        protected AETextBox C31TextBox;
        protected AELabel C31Label;
        protected AETextBox C24TextBox;
        protected AELabel C24Label;
        protected AETextBox C23TextBox;
        protected AELabel C23Label;
        protected AETextBox C22TextBox;
        protected AELabel C22Label;
        protected AETextBox C21TextBox;
        protected AELabel C21Label;

        /// <summary>
        /// Builds only the layout. No table is selected, so Read returns at its first check.
        /// </summary>
        public InstantaneousCoefficientsControl()
        {
            this.InitializeComponent();
        }

        public InstantaneousCoefficientsControl(IInstantaneousCoefficients _device)
        {
            this.InitializeComponent();
            this.device = _device;
            // Selecting index 0 raises SelectedIndexChanged, so construction already performs a
            // first Read. The device is assigned before that so the read can use it.
            this.TableComboBox.SelectedIndex = 0;
        }

        public virtual void Read()
        {
            // Index -1 means no table is chosen; Read then leaves the boxes unchanged.
            if (this.TableComboBox.SelectedIndex < 0) return;
            byte[] values;
            // On a non-zero result or fewer than 32 bytes, the boxes keep their previous text.
            // Each value is two bytes in row order, at offset ((row-1)*4 + (col-1))*2; for
            // example, C23 gives (1*4 + 2)*2 = 12.
            if (this.device.GetInstantaneousCoefficients((ushort)this.TableComboBox.SelectedIndex, out values) == 0 && values.Length >= 32)
            {
                this.C11TextBox.Text = BitConverter.ToInt16(values, 0).ToString();
                this.C12TextBox.Text = BitConverter.ToInt16(values, 2).ToString();
                this.C13TextBox.Text = BitConverter.ToInt16(values, 4).ToString();
                this.C14TextBox.Text = BitConverter.ToInt16(values, 6).ToString();
                this.C21TextBox.Text = BitConverter.ToInt16(values, 8).ToString();
                this.C22TextBox.Text = BitConverter.ToInt16(values, 10).ToString();
                this.C23TextBox.Text = BitConverter.ToInt16(values, 12).ToString();
                this.C24TextBox.Text = BitConverter.ToInt16(values, 14).ToString();
                this.C31TextBox.Text = BitConverter.ToInt16(values, 16).ToString();
                this.C32TextBox.Text = BitConverter.ToInt16(values, 18).ToString();
                this.C33TextBox.Text = BitConverter.ToInt16(values, 20).ToString();
                this.C34TextBox.Text = BitConverter.ToInt16(values, 22).ToString();
                this.C41TextBox.Text = BitConverter.ToInt16(values, 24).ToString();
                this.C42TextBox.Text = BitConverter.ToInt16(values, 26).ToString();
                this.C43TextBox.Text = BitConverter.ToInt16(values, 28).ToString();
                this.C44TextBox.Text = BitConverter.ToInt16(values, 30).ToString();
            }
        }

        /// <summary>
        /// Reads only while Auto Refresh is checked; otherwise each call does nothing.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (this.AutoRefreshCheckBox.Checked) this.Read();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }

        /// <summary>
        /// Re-reads so the grid follows the newly chosen table whenever the device call succeeds.
        /// </summary>
        private void TableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four columns of four read-only boxes with labels and fills the table list. It
        /// also hooks the combo box and button events that call Read.
        /// </summary>
        private void InitializeComponent()
        {
            this.InstantaneousCoefficientsGroupBox = new AEGroupBox();
            this.C44TextBox = new AETextBox();
            this.C44Label = new AELabel();
            this.C43TextBox = new AETextBox();
            this.C43Label = new AELabel();
            this.C42TextBox = new AETextBox();
            this.C42Label = new AELabel();
            this.C41TextBox = new AETextBox();
            this.C41Label = new AELabel();
            this.C34TextBox = new AETextBox();
            this.C34Label = new AELabel();
            this.C33TextBox = new AETextBox();
            this.C33Label = new AELabel();
            this.C32TextBox = new AETextBox();
            this.C32Label = new AELabel();
            this.C31TextBox = new AETextBox();
            this.C31Label = new AELabel();
            this.C24TextBox = new AETextBox();
            this.C24Label = new AELabel();
            this.C23TextBox = new AETextBox();
            this.C23Label = new AELabel();
            this.C22TextBox = new AETextBox();
            this.C22Label = new AELabel();
            this.C21TextBox = new AETextBox();
            this.C21Label = new AELabel();
            this.TableLabel = new AELabel();
            this.TableComboBox = new AEComboBox();
            this.AutoRefreshCheckBox = new AECheckBox();
            this.ReadButton = new AEButton();
            this.C14TextBox = new AETextBox();
            this.C14Label = new AELabel();
            this.C13TextBox = new AETextBox();
            this.C13Label = new AELabel();
            this.C12TextBox = new AETextBox();
            this.C12Label = new AELabel();
            this.C11TextBox = new AETextBox();
            this.C11Label = new AELabel();
            this.InstantaneousCoefficientsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // InstantaneousCoefficientsGroupBox
            // 
            this.InstantaneousCoefficientsGroupBox.BorderWidth = 1F;
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C44TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C44Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C43TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C43Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C42TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C42Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C41TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C41Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C34TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C34Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C33TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C33Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C32TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C32Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C31TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C31Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C24TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C24Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C23TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C23Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C22TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C22Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C21TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C21Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.TableLabel);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.TableComboBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.ReadButton);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C14TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C14Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C13TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C13Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C12TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C12Label);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C11TextBox);
            this.InstantaneousCoefficientsGroupBox.Controls.Add(this.C11Label);
            this.InstantaneousCoefficientsGroupBox.Dock = DockStyle.Fill;
            this.InstantaneousCoefficientsGroupBox.Location = new Point(0, 0);
            this.InstantaneousCoefficientsGroupBox.Name = "InstantaneousCoefficientsGroupBox";
            this.InstantaneousCoefficientsGroupBox.Size = new Size(637, 219);
            this.InstantaneousCoefficientsGroupBox.TabIndex = 0;
            this.InstantaneousCoefficientsGroupBox.TabStop = false;
            this.InstantaneousCoefficientsGroupBox.Text = "Instantaneous Coefficients";
            // 
            // C44TextBox
            // 
            this.C44TextBox.BackColor = Color.Linen;
            this.C44TextBox.Location = new Point(556, 151);
            this.C44TextBox.Name = "C44TextBox";
            this.C44TextBox.MonitorModeDependent = false;
            this.C44TextBox.ReadOnly = true;
            this.C44TextBox.Size = new Size(58, 22);
            this.C44TextBox.TabIndex = 35;
            // 
            // C44Label
            // 
            this.C44Label.AutoSize = true;
            this.C44Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C44Label.Location = new Point(480, 154);
            this.C44Label.Name = "C44Label";
            this.C44Label.Size = new Size(67, 17);
            this.C44Label.TabIndex = 34;
            this.C44Label.Text = "C44 (BQ)";
            // 
            // C43TextBox
            // 
            this.C43TextBox.BackColor = Color.Linen;
            this.C43TextBox.Location = new Point(556, 125);
            this.C43TextBox.Name = "C43TextBox";
            this.C43TextBox.MonitorModeDependent = false;
            this.C43TextBox.ReadOnly = true;
            this.C43TextBox.Size = new Size(58, 22);
            this.C43TextBox.TabIndex = 33;
            // 
            // C43Label
            // 
            this.C43Label.AutoSize = true;
            this.C43Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C43Label.Location = new Point(480, 128);
            this.C43Label.Name = "C43Label";
            this.C43Label.Size = new Size(59, 17);
            this.C43Label.TabIndex = 32;
            this.C43Label.Text = "C43 (BI)";
            // 
            // C42TextBox
            // 
            this.C42TextBox.BackColor = Color.Linen;
            this.C42TextBox.Location = new Point(556, 99);
            this.C42TextBox.Name = "C42TextBox";
            this.C42TextBox.MonitorModeDependent = false;
            this.C42TextBox.ReadOnly = true;
            this.C42TextBox.Size = new Size(58, 22);
            this.C42TextBox.TabIndex = 31;
            // 
            // C42Label
            // 
            this.C42Label.AutoSize = true;
            this.C42Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C42Label.Location = new Point(480, 102);
            this.C42Label.Name = "C42Label";
            this.C42Label.Size = new Size(67, 17);
            this.C42Label.TabIndex = 30;
            this.C42Label.Text = "C42 (AQ)";
            // 
            // C41TextBox
            // 
            this.C41TextBox.BackColor = Color.Linen;
            this.C41TextBox.Location = new Point(556, 73);
            this.C41TextBox.Name = "C41TextBox";
            this.C41TextBox.MonitorModeDependent = false;
            this.C41TextBox.ReadOnly = true;
            this.C41TextBox.Size = new Size(58, 22);
            this.C41TextBox.TabIndex = 29;
            // 
            // C41Label
            // 
            this.C41Label.AutoSize = true;
            this.C41Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C41Label.Location = new Point(480, 76);
            this.C41Label.Name = "C41Label";
            this.C41Label.Size = new Size(59, 17);
            this.C41Label.TabIndex = 28;
            this.C41Label.Text = "C41 (AI)";
            // 
            // C34TextBox
            // 
            this.C34TextBox.BackColor = Color.Linen;
            this.C34TextBox.Location = new Point(399, 151);
            this.C34TextBox.Name = "C34TextBox";
            this.C34TextBox.MonitorModeDependent = false;
            this.C34TextBox.ReadOnly = true;
            this.C34TextBox.Size = new Size(58, 22);
            this.C34TextBox.TabIndex = 27;
            // 
            // C34Label
            // 
            this.C34Label.AutoSize = true;
            this.C34Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C34Label.Location = new Point(323, 154);
            this.C34Label.Name = "C34Label";
            this.C34Label.Size = new Size(67, 17);
            this.C34Label.TabIndex = 26;
            this.C34Label.Text = "C34 (BQ)";
            // 
            // C33TextBox
            // 
            this.C33TextBox.BackColor = Color.Linen;
            this.C33TextBox.Location = new Point(399, 125);
            this.C33TextBox.Name = "C33TextBox";
            this.C33TextBox.MonitorModeDependent = false;
            this.C33TextBox.ReadOnly = true;
            this.C33TextBox.Size = new Size(58, 22);
            this.C33TextBox.TabIndex = 25;
            // 
            // C33Label
            // 
            this.C33Label.AutoSize = true;
            this.C33Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C33Label.Location = new Point(323, 128);
            this.C33Label.Name = "C33Label";
            this.C33Label.Size = new Size(59, 17);
            this.C33Label.TabIndex = 24;
            this.C33Label.Text = "C33 (BI)";
            // 
            // C32TextBox
            // 
            this.C32TextBox.BackColor = Color.Linen;
            this.C32TextBox.Location = new Point(399, 99);
            this.C32TextBox.Name = "C32TextBox";
            this.C32TextBox.MonitorModeDependent = false;
            this.C32TextBox.ReadOnly = true;
            this.C32TextBox.Size = new Size(58, 22);
            this.C32TextBox.TabIndex = 23;
            // 
            // C32Label
            // 
            this.C32Label.AutoSize = true;
            this.C32Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C32Label.Location = new Point(323, 102);
            this.C32Label.Name = "C32Label";
            this.C32Label.Size = new Size(67, 17);
            this.C32Label.TabIndex = 22;
            this.C32Label.Text = "C32 (AQ)";
            // 
            // C31TextBox
            // 
            this.C31TextBox.BackColor = Color.Linen;
            this.C31TextBox.Location = new Point(399, 73);
            this.C31TextBox.Name = "C31TextBox";
            this.C31TextBox.MonitorModeDependent = false;
            this.C31TextBox.ReadOnly = true;
            this.C31TextBox.Size = new Size(58, 22);
            this.C31TextBox.TabIndex = 21;
            // 
            // C31Label
            // 
            this.C31Label.AutoSize = true;
            this.C31Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C31Label.Location = new Point(323, 76);
            this.C31Label.Name = "C31Label";
            this.C31Label.Size = new Size(59, 17);
            this.C31Label.TabIndex = 20;
            this.C31Label.Text = "C31 (AI)";
            // 
            // C24TextBox
            // 
            this.C24TextBox.BackColor = Color.Linen;
            this.C24TextBox.Location = new Point(244, 151);
            this.C24TextBox.Name = "C24TextBox";
            this.C24TextBox.MonitorModeDependent = false;
            this.C24TextBox.ReadOnly = true;
            this.C24TextBox.Size = new Size(58, 22);
            this.C24TextBox.TabIndex = 19;
            // 
            // C24Label
            // 
            this.C24Label.AutoSize = true;
            this.C24Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C24Label.Location = new Point(168, 154);
            this.C24Label.Name = "C24Label";
            this.C24Label.Size = new Size(67, 17);
            this.C24Label.TabIndex = 18;
            this.C24Label.Text = "C24 (BQ)";
            // 
            // C23TextBox
            // 
            this.C23TextBox.BackColor = Color.Linen;
            this.C23TextBox.Location = new Point(244, 125);
            this.C23TextBox.Name = "C23TextBox";
            this.C23TextBox.MonitorModeDependent = false;
            this.C23TextBox.ReadOnly = true;
            this.C23TextBox.Size = new Size(58, 22);
            this.C23TextBox.TabIndex = 17;
            // 
            // C23Label
            // 
            this.C23Label.AutoSize = true;
            this.C23Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C23Label.Location = new Point(168, 128);
            this.C23Label.Name = "C23Label";
            this.C23Label.Size = new Size(59, 17);
            this.C23Label.TabIndex = 16;
            this.C23Label.Text = "C23 (BI)";
            // 
            // C22TextBox
            // 
            this.C22TextBox.BackColor = Color.Linen;
            this.C22TextBox.Location = new Point(244, 99);
            this.C22TextBox.Name = "C22TextBox";
            this.C22TextBox.MonitorModeDependent = false;
            this.C22TextBox.ReadOnly = true;
            this.C22TextBox.Size = new Size(58, 22);
            this.C22TextBox.TabIndex = 15;
            // 
            // C22Label
            // 
            this.C22Label.AutoSize = true;
            this.C22Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C22Label.Location = new Point(168, 102);
            this.C22Label.Name = "C22Label";
            this.C22Label.Size = new Size(67, 17);
            this.C22Label.TabIndex = 14;
            this.C22Label.Text = "C22 (AQ)";
            // 
            // C21TextBox
            // 
            this.C21TextBox.BackColor = Color.Linen;
            this.C21TextBox.Location = new Point(244, 73);
            this.C21TextBox.Name = "C21TextBox";
            this.C21TextBox.MonitorModeDependent = false;
            this.C21TextBox.ReadOnly = true;
            this.C21TextBox.Size = new Size(58, 22);
            this.C21TextBox.TabIndex = 13;
            // 
            // C21Label
            // 
            this.C21Label.AutoSize = true;
            this.C21Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C21Label.Location = new Point(168, 76);
            this.C21Label.Name = "C21Label";
            this.C21Label.Size = new Size(59, 17);
            this.C21Label.TabIndex = 12;
            this.C21Label.Text = "C21 (AI)";
            // 
            // TableLabel
            // 
            this.TableLabel.AutoSize = true;
            this.TableLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.TableLabel.Location = new Point(8, 24);
            this.TableLabel.Name = "TableLabel";
            this.TableLabel.Size = new Size(44, 17);
            this.TableLabel.TabIndex = 11;
            this.TableLabel.Text = "Table";
            // 
            // TableComboBox
            // 
            this.TableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TableComboBox.FormattingEnabled = true;
            this.TableComboBox.Items.AddRange(new object[] {
            "Standard",
            "Medium Frequency"});
            this.TableComboBox.Location = new Point(145, 21);
            this.TableComboBox.Name = "TableComboBox";
            this.TableComboBox.Size = new Size(121, 23);
            this.TableComboBox.TabIndex = 10;
            this.TableComboBox.SelectedIndexChanged += new EventHandler(this.TableComboBox_SelectedIndexChanged);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new Point(436, 190);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new Size(109, 21);
            this.AutoRefreshCheckBox.TabIndex = 9;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ReadButton.Location = new Point(556, 190);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(75, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);
            // 
            // C14TextBox
            // 
            this.C14TextBox.BackColor = Color.Linen;
            this.C14TextBox.Location = new Point(92, 151);
            this.C14TextBox.Name = "C14TextBox";
            this.C14TextBox.MonitorModeDependent = false;
            this.C14TextBox.ReadOnly = true;
            this.C14TextBox.Size = new Size(58, 22);
            this.C14TextBox.TabIndex = 8;
            // 
            // C14Label
            // 
            this.C14Label.AutoSize = true;
            this.C14Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C14Label.Location = new Point(16, 154);
            this.C14Label.Name = "C14Label";
            this.C14Label.Size = new Size(67, 17);
            this.C14Label.TabIndex = 7;
            this.C14Label.Text = "C14 (BQ)";
            // 
            // C13TextBox
            // 
            this.C13TextBox.BackColor = Color.Linen;
            this.C13TextBox.Location = new Point(92, 125);
            this.C13TextBox.Name = "C13TextBox";
            this.C13TextBox.MonitorModeDependent = false;
            this.C13TextBox.ReadOnly = true;
            this.C13TextBox.Size = new Size(58, 22);
            this.C13TextBox.TabIndex = 6;
            // 
            // C13Label
            // 
            this.C13Label.AutoSize = true;
            this.C13Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C13Label.Location = new Point(16, 128);
            this.C13Label.Name = "C13Label";
            this.C13Label.Size = new Size(59, 17);
            this.C13Label.TabIndex = 5;
            this.C13Label.Text = "C13 (BI)";
            // 
            // C12TextBox
            // 
            this.C12TextBox.BackColor = Color.Linen;
            this.C12TextBox.Location = new Point(92, 99);
            this.C12TextBox.Name = "C12TextBox";
            this.C12TextBox.MonitorModeDependent = false;
            this.C12TextBox.ReadOnly = true;
            this.C12TextBox.Size = new Size(58, 22);
            this.C12TextBox.TabIndex = 4;
            // 
            // C12Label
            // 
            this.C12Label.AutoSize = true;
            this.C12Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C12Label.Location = new Point(16, 102);
            this.C12Label.Name = "C12Label";
            this.C12Label.Size = new Size(67, 17);
            this.C12Label.TabIndex = 3;
            this.C12Label.Text = "C12 (AQ)";
            // 
            // C11TextBox
            // 
            this.C11TextBox.BackColor = Color.Linen;
            this.C11TextBox.Location = new Point(92, 73);
            this.C11TextBox.Name = "C11TextBox";
            this.C11TextBox.MonitorModeDependent = false;
            this.C11TextBox.ReadOnly = true;
            this.C11TextBox.Size = new Size(58, 22);
            this.C11TextBox.TabIndex = 2;
            // 
            // C11Label
            // 
            this.C11Label.AutoSize = true;
            this.C11Label.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.C11Label.Location = new Point(16, 76);
            this.C11Label.Name = "C11Label";
            this.C11Label.Size = new Size(59, 17);
            this.C11Label.TabIndex = 1;
            this.C11Label.Text = "C11 (AI)";
            // 
            // InstantaneousCoefficientsControl
            // 
            this.Controls.Add(this.InstantaneousCoefficientsGroupBox);
            this.Name = "InstantaneousCoefficientsControl";
            this.Size = new Size(637, 219);
            this.InstantaneousCoefficientsGroupBox.ResumeLayout(false);
            this.InstantaneousCoefficientsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
