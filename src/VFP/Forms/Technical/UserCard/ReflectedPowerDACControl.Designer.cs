using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.UserCard
{
	partial class ReflectedPowerDACControl
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected VFP.Forms.BaseControls.AEGroupBox DACGroupBox;
		protected VFP.Forms.BaseControls.AEButton GainOffsetReadButton;
		protected VFP.Forms.BaseControls.AEButton GainOffsetSendButton;
		protected VFP.Forms.BaseControls.AELabel SourceLabel;
		protected VFP.Forms.BaseControls.AELabel DestinationLabel;
		protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
		protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
		protected VFP.Forms.BaseControls.AENumericUpDown OffsetNumUpDown;
		protected VFP.Forms.BaseControls.AELabel OffsetLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown GainNumUpDown;
		protected VFP.Forms.BaseControls.AELabel GainLabel;
		protected VFP.Forms.BaseControls.AEButton DCBiasReadButton;
		protected VFP.Forms.BaseControls.AEScrollBar PowerScrollBar;
		protected VFP.Forms.BaseControls.AENumericUpDown PowerNumUpDown;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.DACGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.PowerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.PowerScrollBar = new VFP.Forms.BaseControls.AEScrollBar();
			this.GainOffsetReadButton = new VFP.Forms.BaseControls.AEButton();
			this.GainOffsetSendButton = new VFP.Forms.BaseControls.AEButton();
			this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
			this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
			this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
			this.GainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.GainLabel = new VFP.Forms.BaseControls.AELabel();
			this.DCBiasReadButton = new VFP.Forms.BaseControls.AEButton();
			this.DACGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PowerNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// DACGroupBox
			// 
			this.DACGroupBox.BorderWidth = 1F;
			this.DACGroupBox.Controls.Add(this.PowerNumUpDown);
			this.DACGroupBox.Controls.Add(this.PowerScrollBar);
			this.DACGroupBox.Controls.Add(this.GainOffsetReadButton);
			this.DACGroupBox.Controls.Add(this.GainOffsetSendButton);
			this.DACGroupBox.Controls.Add(this.SourceLabel);
			this.DACGroupBox.Controls.Add(this.DestinationLabel);
			this.DACGroupBox.Controls.Add(this.SourceComboBox);
			this.DACGroupBox.Controls.Add(this.DestinationComboBox);
			this.DACGroupBox.Controls.Add(this.OffsetNumUpDown);
			this.DACGroupBox.Controls.Add(this.OffsetLabel);
			this.DACGroupBox.Controls.Add(this.GainNumUpDown);
			this.DACGroupBox.Controls.Add(this.GainLabel);
			this.DACGroupBox.Controls.Add(this.DCBiasReadButton);
			this.DACGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DACGroupBox.Location = new System.Drawing.Point(0, 0);
			this.DACGroupBox.Name = "DACGroupBox";
			this.DACGroupBox.Size = new System.Drawing.Size(550, 112);
			this.DACGroupBox.TabIndex = 0;
			this.DACGroupBox.TabStop = false;
			this.DACGroupBox.Text = "Reflected Power DAC";
			// 
			// PowerNumUpDown
			// 
			this.PowerNumUpDown.Location = new System.Drawing.Point(138, 26);
			this.PowerNumUpDown.Maximum = new decimal(new int[] 
			{
			65535,
			0,
			0,
			0});
			this.PowerNumUpDown.MonitorModeDependent = false;
			this.PowerNumUpDown.Name = "PowerNumUpDown";
			this.PowerNumUpDown.Size = new System.Drawing.Size(75, 20);
			this.PowerNumUpDown.TabIndex = 14;
			this.PowerNumUpDown.Value = new decimal(new int[] 
			{
			0,
			0,
			0,
			0});
			this.PowerNumUpDown.ValueChanged += new System.EventHandler(this.PowerNumUpDown_ValueChanged);
			// 
			// PowerScrollBar
			// 
			this.PowerScrollBar.LargeChange = 100;
			this.PowerScrollBar.Location = new System.Drawing.Point(6, 26);
			this.PowerScrollBar.Maximum = 65535;
			this.PowerScrollBar.MonitorModeDependent = false;
			this.PowerScrollBar.Name = "PowerScrollBar";
			this.PowerScrollBar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
			this.PowerScrollBar.Size = new System.Drawing.Size(126, 19);
			this.PowerScrollBar.TabIndex = 13;
			this.PowerScrollBar.ValueChanged += new System.EventHandler(this.PowerScrollBar_ValueChanged);
			// 
			// GainOffsetReadButton
			// 
			this.GainOffsetReadButton.Location = new System.Drawing.Point(457, 81);
			this.GainOffsetReadButton.Name = "GainOffsetReadButton";
			this.GainOffsetReadButton.Size = new System.Drawing.Size(75, 23);
			this.GainOffsetReadButton.TabIndex = 12;
			this.GainOffsetReadButton.Text = "Read";
			this.GainOffsetReadButton.UseVisualStyleBackColor = false;
			this.GainOffsetReadButton.Click += new System.EventHandler(this.GainOffsetReadButton_Click);
			// 
			// GainOffsetSendButton
			// 
			this.GainOffsetSendButton.Location = new System.Drawing.Point(457, 52);
			this.GainOffsetSendButton.Name = "GainOffsetSendButton";
			this.GainOffsetSendButton.Size = new System.Drawing.Size(75, 23);
			this.GainOffsetSendButton.TabIndex = 11;
			this.GainOffsetSendButton.Text = "Send";
			this.GainOffsetSendButton.UseVisualStyleBackColor = false;
			this.GainOffsetSendButton.Click += new System.EventHandler(this.GainOffsetSendButton_Click);
			// 
			// SourceLabel
			// 
			this.SourceLabel.AutoSize = true;
			this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.SourceLabel.Location = new System.Drawing.Point(242, 83);
			this.SourceLabel.Name = "SourceLabel";
			this.SourceLabel.Size = new System.Drawing.Size(41, 13);
			this.SourceLabel.TabIndex = 10;
			this.SourceLabel.Text = "Source";
			// 
			// DestinationLabel
			// 
			this.DestinationLabel.AutoSize = true;
			this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DestinationLabel.Location = new System.Drawing.Point(242, 56);
			this.DestinationLabel.Name = "DestinationLabel";
			this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
			this.DestinationLabel.TabIndex = 9;
			this.DestinationLabel.Text = "Destination";
			// 
			// SourceComboBox
			// 
			this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SourceComboBox.FormattingEnabled = true;
			this.SourceComboBox.Items.AddRange(new object[] {
			"RAM",
			"EEPROM"});
			this.SourceComboBox.Location = new System.Drawing.Point(308, 80);
			this.SourceComboBox.Name = "SourceComboBox";
			this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
			this.SourceComboBox.TabIndex = 8;
			this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
			// 
			// DestinationComboBox
			// 
			this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DestinationComboBox.FormattingEnabled = true;
			this.DestinationComboBox.Items.AddRange(new object[] {
			"RAM",
			"RAM & EEPROM"});
			this.DestinationComboBox.Location = new System.Drawing.Point(308, 53);
			this.DestinationComboBox.Name = "DestinationComboBox";
			this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
			this.DestinationComboBox.TabIndex = 7;
			this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
			// 
			// OffsetNumUpDown
			// 
			this.OffsetNumUpDown.Location = new System.Drawing.Point(451, 26);
			this.OffsetNumUpDown.Maximum = new decimal(new int[] 
			{
			32767,
			0,
			0,
			0});
			this.OffsetNumUpDown.Minimum = new decimal(new int[] 
			{
			32767,
			0,
			0,
			-2147483648});
			this.OffsetNumUpDown.MonitorModeDependent = false;
			this.OffsetNumUpDown.Name = "OffsetNumUpDown";
			this.OffsetNumUpDown.Size = new System.Drawing.Size(81, 20);
			this.OffsetNumUpDown.TabIndex = 6;
			this.OffsetNumUpDown.Value = new decimal(new int[] 
			{
			0,
			0,
			0,
			0});
			this.OffsetNumUpDown.ValueChanged += new System.EventHandler(this.OffsetNumUpDown_ValueChanged);
			// 
			// OffsetLabel
			// 
			this.OffsetLabel.AutoSize = true;
			this.OffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.OffsetLabel.Location = new System.Drawing.Point(410, 29);
			this.OffsetLabel.Name = "OffsetLabel";
			this.OffsetLabel.Size = new System.Drawing.Size(35, 13);
			this.OffsetLabel.TabIndex = 5;
			this.OffsetLabel.Text = "Offset";
			// 
			// GainNumUpDown
			// 
			this.GainNumUpDown.Location = new System.Drawing.Point(308, 26);
			this.GainNumUpDown.Maximum = new decimal(new int[] 
			{
			32767,
			0,
			0,
			0});
			this.GainNumUpDown.Minimum = new decimal(new int[] 
			{
			32767,
			0,
			0,
			-2147483648});
			this.GainNumUpDown.MonitorModeDependent = false;
			this.GainNumUpDown.Name = "GainNumUpDown";
			this.GainNumUpDown.Size = new System.Drawing.Size(81, 20);
			this.GainNumUpDown.TabIndex = 4;
			this.GainNumUpDown.Value = new decimal(new int[] 
			{
			0,
			0,
			0,
			0});
			this.GainNumUpDown.ValueChanged += new System.EventHandler(this.GainNumUpDown_ValueChanged);
			// 
			// GainLabel
			// 
			this.GainLabel.AutoSize = true;
			this.GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.GainLabel.Location = new System.Drawing.Point(242, 28);
			this.GainLabel.Name = "GainLabel";
			this.GainLabel.Size = new System.Drawing.Size(29, 13);
			this.GainLabel.TabIndex = 3;
			this.GainLabel.Text = "Gain";
			// 
			// DCBiasReadButton
			// 
			this.DCBiasReadButton.Location = new System.Drawing.Point(138, 52);
			this.DCBiasReadButton.Name = "DCBiasReadButton";
			this.DCBiasReadButton.Size = new System.Drawing.Size(75, 23);
			this.DCBiasReadButton.TabIndex = 2;
			this.DCBiasReadButton.Text = "Read";
			this.DCBiasReadButton.UseVisualStyleBackColor = false;
			this.DCBiasReadButton.Click += new System.EventHandler(this.DCBiasReadButton_Click);
			// 
			// ReflectedPowerDACControl
			// 
			this.Controls.Add(this.DACGroupBox);
			this.Name = "ReflectedPowerDACControl";
			this.Size = new System.Drawing.Size(550, 112);
			this.DACGroupBox.ResumeLayout(false);
			this.DACGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PowerNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
