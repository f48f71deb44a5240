namespace VFP.Forms.DataLogging
{
	partial class CommunicationDataLoggingControl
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
			this.ResetLogDataGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.ResetNVSRAMLogButton = new VFP.Forms.BaseControls.AEButton();
			this.ResetRAMLogButton = new VFP.Forms.BaseControls.AEButton();
			this.ControlSourceLoggingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.EthernetPortCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.ColdfireFlashPortCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.ColdfireHostPortCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.ReadButton = new VFP.Forms.BaseControls.AEButton();
			this.MemoryBufferConfigGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.LinearBufferRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.CircularBufferRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.CommLoggingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.EnabledRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.DisabledRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.MemoryBufferGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.LogToNVSRAMRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.LogToRAMRadioButton = new VFP.Forms.BaseControls.AERadioButton();
			this.LogViewerButton = new VFP.Forms.BaseControls.AEButton();
			this.ResetLogDataGroupBox.SuspendLayout();
			this.ControlSourceLoggingGroupBox.SuspendLayout();
			this.MemoryBufferConfigGroupBox.SuspendLayout();
			this.CommLoggingGroupBox.SuspendLayout();
			this.MemoryBufferGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ResetLogDataGroupBox
			// 
			this.ResetLogDataGroupBox.Controls.Add(this.ResetNVSRAMLogButton);
			this.ResetLogDataGroupBox.Controls.Add(this.ResetRAMLogButton);
			this.ResetLogDataGroupBox.Location = new System.Drawing.Point(222, 74);
			this.ResetLogDataGroupBox.Name = "ResetLogDataGroupBox";
			this.ResetLogDataGroupBox.Size = new System.Drawing.Size(213, 92);
			this.ResetLogDataGroupBox.TabIndex = 16;
			this.ResetLogDataGroupBox.TabStop = false;
			this.ResetLogDataGroupBox.Text = "Reset Log Data";
			// 
			// ResetNVSRAMLogButton
			// 
			this.ResetNVSRAMLogButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ResetNVSRAMLogButton.Location = new System.Drawing.Point(5, 55);
			this.ResetNVSRAMLogButton.MonitorModeDependent = false;
			this.ResetNVSRAMLogButton.Name = "ResetNVSRAMLogButton";
			this.ResetNVSRAMLogButton.Size = new System.Drawing.Size(204, 23);
			this.ResetNVSRAMLogButton.TabIndex = 1;
			this.ResetNVSRAMLogButton.Text = "Reset NVSRAM Log";
			this.ResetNVSRAMLogButton.UseVisualStyleBackColor = false;
			this.ResetNVSRAMLogButton.Click += new System.EventHandler(this.ResetNVSRAMLogButton_Click);
			// 
			// ResetRAMLogButton
			// 
			this.ResetRAMLogButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ResetRAMLogButton.Location = new System.Drawing.Point(5, 26);
			this.ResetRAMLogButton.MonitorModeDependent = false;
			this.ResetRAMLogButton.Name = "ResetRAMLogButton";
			this.ResetRAMLogButton.Size = new System.Drawing.Size(203, 23);
			this.ResetRAMLogButton.TabIndex = 0;
			this.ResetRAMLogButton.Text = "Reset RAM Log";
			this.ResetRAMLogButton.UseVisualStyleBackColor = false;
			this.ResetRAMLogButton.Click += new System.EventHandler(this.ResetRAMLogButton_Click);
			// 
			// ControlSourceLoggingGroupBox
			// 
			this.ControlSourceLoggingGroupBox.Controls.Add(this.EthernetPortCheckBox);
			this.ControlSourceLoggingGroupBox.Controls.Add(this.ColdfireFlashPortCheckBox);
			this.ControlSourceLoggingGroupBox.Controls.Add(this.ColdfireHostPortCheckBox);
			this.ControlSourceLoggingGroupBox.Location = new System.Drawing.Point(3, 74);
			this.ControlSourceLoggingGroupBox.Name = "ControlSourceLoggingGroupBox";
			this.ControlSourceLoggingGroupBox.Size = new System.Drawing.Size(213, 92);
			this.ControlSourceLoggingGroupBox.TabIndex = 15;
			this.ControlSourceLoggingGroupBox.TabStop = false;
			this.ControlSourceLoggingGroupBox.Text = "Control Source Logging";
			// 
			// EthernetPortCheckBox
			// 
			this.EthernetPortCheckBox.AutoSize = true;
			this.EthernetPortCheckBox.Location = new System.Drawing.Point(6, 68);
			this.EthernetPortCheckBox.MonitorModeDependent = false;
			this.EthernetPortCheckBox.Name = "EthernetPortCheckBox";
			this.EthernetPortCheckBox.Size = new System.Drawing.Size(85, 17);
			this.EthernetPortCheckBox.TabIndex = 4;
			this.EthernetPortCheckBox.Text = "Ethernet Port";
			this.EthernetPortCheckBox.UseVisualStyleBackColor = false;
			this.EthernetPortCheckBox.CheckedChanged += new System.EventHandler(this.EthernetPortCheckBox_CheckedChanged);
			// 
			// ColdfireFlashPortCheckBox
			// 
			this.ColdfireFlashPortCheckBox.AutoSize = true;
			this.ColdfireFlashPortCheckBox.Location = new System.Drawing.Point(6, 45);
			this.ColdfireFlashPortCheckBox.MonitorModeDependent = false;
			this.ColdfireFlashPortCheckBox.Name = "ColdfireFlashPortCheckBox";
			this.ColdfireFlashPortCheckBox.Size = new System.Drawing.Size(108, 17);
			this.ColdfireFlashPortCheckBox.TabIndex = 3;
			this.ColdfireFlashPortCheckBox.Text = "Coldfire Flash Port";
			this.ColdfireFlashPortCheckBox.UseVisualStyleBackColor = false;
			this.ColdfireFlashPortCheckBox.CheckedChanged += new System.EventHandler(this.ColdfireFlashPortCheckBox_CheckedChanged);
			// 
			// ColdfireHostPortCheckBox
			// 
			this.ColdfireHostPortCheckBox.AutoSize = true;
			this.ColdfireHostPortCheckBox.Location = new System.Drawing.Point(6, 22);
			this.ColdfireHostPortCheckBox.MonitorModeDependent = false;
			this.ColdfireHostPortCheckBox.Name = "ColdfireHostPortCheckBox";
			this.ColdfireHostPortCheckBox.Size = new System.Drawing.Size(105, 17);
			this.ColdfireHostPortCheckBox.TabIndex = 2;
			this.ColdfireHostPortCheckBox.Text = "Coldfire Host Port";
			this.ColdfireHostPortCheckBox.UseVisualStyleBackColor = false;
			this.ColdfireHostPortCheckBox.CheckedChanged += new System.EventHandler(this.ColdfireHostPortCheckBox_CheckedChanged);
			// 
			// ReadButton
			// 
			this.ReadButton.Location = new System.Drawing.Point(335, 200);
			this.ReadButton.MonitorModeDependent = false;
			this.ReadButton.Name = "ReadButton";
			this.ReadButton.Size = new System.Drawing.Size(100, 23);
			this.ReadButton.TabIndex = 14;
			this.ReadButton.Text = "Read";
			this.ReadButton.UseVisualStyleBackColor = false;
			this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
			// 
			// MemoryBufferConfigGroupBox
			// 
			this.MemoryBufferConfigGroupBox.Controls.Add(this.LinearBufferRadioButton);
			this.MemoryBufferConfigGroupBox.Controls.Add(this.CircularBufferRadioButton);
			this.MemoryBufferConfigGroupBox.Location = new System.Drawing.Point(295, 3);
			this.MemoryBufferConfigGroupBox.Name = "MemoryBufferConfigGroupBox";
			this.MemoryBufferConfigGroupBox.Size = new System.Drawing.Size(140, 65);
			this.MemoryBufferConfigGroupBox.TabIndex = 13;
			this.MemoryBufferConfigGroupBox.TabStop = false;
			this.MemoryBufferConfigGroupBox.Text = "Memory Buffer Config";
			// 
			// LinearBufferRadioButton
			// 
			this.LinearBufferRadioButton.AutoSize = true;
			this.LinearBufferRadioButton.Location = new System.Drawing.Point(6, 42);
			this.LinearBufferRadioButton.MonitorModeDependent = false;
			this.LinearBufferRadioButton.Name = "LinearBufferRadioButton";
			this.LinearBufferRadioButton.Size = new System.Drawing.Size(84, 17);
			this.LinearBufferRadioButton.TabIndex = 1;
			this.LinearBufferRadioButton.TabStop = true;
			this.LinearBufferRadioButton.Text = "Linear Buffer";
			this.LinearBufferRadioButton.UseVisualStyleBackColor = false;
			this.LinearBufferRadioButton.CheckedChanged += new System.EventHandler(this.LinearBufferRadioButton_CheckedChanged);
			// 
			// CircularBufferRadioButton
			// 
			this.CircularBufferRadioButton.AutoSize = true;
			this.CircularBufferRadioButton.Location = new System.Drawing.Point(6, 19);
			this.CircularBufferRadioButton.MonitorModeDependent = false;
			this.CircularBufferRadioButton.Name = "CircularBufferRadioButton";
			this.CircularBufferRadioButton.Size = new System.Drawing.Size(90, 17);
			this.CircularBufferRadioButton.TabIndex = 0;
			this.CircularBufferRadioButton.TabStop = true;
			this.CircularBufferRadioButton.Text = "Circular Buffer";
			this.CircularBufferRadioButton.UseVisualStyleBackColor = false;
			this.CircularBufferRadioButton.CheckedChanged += new System.EventHandler(this.CircularBufferRadioButton_CheckedChanged);
			// 
			// CommLoggingGroupBox
			// 
			this.CommLoggingGroupBox.Controls.Add(this.EnabledRadioButton);
			this.CommLoggingGroupBox.Controls.Add(this.DisabledRadioButton);
			this.CommLoggingGroupBox.Location = new System.Drawing.Point(3, 3);
			this.CommLoggingGroupBox.Name = "CommLoggingGroupBox";
			this.CommLoggingGroupBox.Size = new System.Drawing.Size(140, 65);
			this.CommLoggingGroupBox.TabIndex = 11;
			this.CommLoggingGroupBox.TabStop = false;
			this.CommLoggingGroupBox.Text = "Communication Logging";
			// 
			// EnabledRadioButton
			// 
			this.EnabledRadioButton.AutoSize = true;
			this.EnabledRadioButton.Location = new System.Drawing.Point(6, 42);
			this.EnabledRadioButton.MonitorModeDependent = false;
			this.EnabledRadioButton.Name = "EnabledRadioButton";
			this.EnabledRadioButton.Size = new System.Drawing.Size(63, 17);
			this.EnabledRadioButton.TabIndex = 1;
			this.EnabledRadioButton.TabStop = true;
			this.EnabledRadioButton.Text = "Enabled";
			this.EnabledRadioButton.UseVisualStyleBackColor = false;
			this.EnabledRadioButton.CheckedChanged += new System.EventHandler(this.EnabledRadioButton_CheckedChanged);
			// 
			// DisabledRadioButton
			// 
			this.DisabledRadioButton.AutoSize = true;
			this.DisabledRadioButton.Location = new System.Drawing.Point(6, 19);
			this.DisabledRadioButton.MonitorModeDependent = false;
			this.DisabledRadioButton.Name = "DisabledRadioButton";
			this.DisabledRadioButton.Size = new System.Drawing.Size(65, 17);
			this.DisabledRadioButton.TabIndex = 0;
			this.DisabledRadioButton.TabStop = true;
			this.DisabledRadioButton.Text = "Disabled";
			this.DisabledRadioButton.UseVisualStyleBackColor = false;
			this.DisabledRadioButton.CheckedChanged += new System.EventHandler(this.DisabledRadioButton_CheckedChanged);
			// 
			// MemoryBufferGroupBox
			// 
			this.MemoryBufferGroupBox.Controls.Add(this.LogToNVSRAMRadioButton);
			this.MemoryBufferGroupBox.Controls.Add(this.LogToRAMRadioButton);
			this.MemoryBufferGroupBox.Location = new System.Drawing.Point(149, 3);
			this.MemoryBufferGroupBox.Name = "MemoryBufferGroupBox";
			this.MemoryBufferGroupBox.Size = new System.Drawing.Size(140, 65);
			this.MemoryBufferGroupBox.TabIndex = 12;
			this.MemoryBufferGroupBox.TabStop = false;
			this.MemoryBufferGroupBox.Text = "Memory Buffer";
			// 
			// LogToNVSRAMRadioButton
			// 
			this.LogToNVSRAMRadioButton.AutoSize = true;
			this.LogToNVSRAMRadioButton.Location = new System.Drawing.Point(6, 42);
			this.LogToNVSRAMRadioButton.MonitorModeDependent = false;
			this.LogToNVSRAMRadioButton.Name = "LogToNVSRAMRadioButton";
			this.LogToNVSRAMRadioButton.Size = new System.Drawing.Size(107, 17);
			this.LogToNVSRAMRadioButton.TabIndex = 1;
			this.LogToNVSRAMRadioButton.TabStop = true;
			this.LogToNVSRAMRadioButton.Text = "Log To NVSRAM";
			this.LogToNVSRAMRadioButton.UseVisualStyleBackColor = false;
			this.LogToNVSRAMRadioButton.CheckedChanged += new System.EventHandler(this.LogToNVSRAMRadioButton_CheckedChanged);
			// 
			// LogToRAMRadioButton
			// 
			this.LogToRAMRadioButton.AutoSize = true;
			this.LogToRAMRadioButton.Location = new System.Drawing.Point(6, 19);
			this.LogToRAMRadioButton.MonitorModeDependent = false;
			this.LogToRAMRadioButton.Name = "LogToRAMRadioButton";
			this.LogToRAMRadioButton.Size = new System.Drawing.Size(85, 17);
			this.LogToRAMRadioButton.TabIndex = 0;
			this.LogToRAMRadioButton.TabStop = true;
			this.LogToRAMRadioButton.Text = "Log To RAM";
			this.LogToRAMRadioButton.UseVisualStyleBackColor = false;
			this.LogToRAMRadioButton.CheckedChanged += new System.EventHandler(this.LogToRAMRadioButton_CheckedChanged);
			// 
			// LogViewerButton
			// 
			this.LogViewerButton.Location = new System.Drawing.Point(335, 172);
			this.LogViewerButton.MonitorModeDependent = false;
			this.LogViewerButton.Name = "LogViewerButton";
			this.LogViewerButton.Size = new System.Drawing.Size(100, 23);
			this.LogViewerButton.TabIndex = 17;
			this.LogViewerButton.Text = "Log Viewer";
			this.LogViewerButton.UseVisualStyleBackColor = false;
			this.LogViewerButton.Click += new System.EventHandler(this.LogViewerButton_Click);
			// 
			// CommunicationDataLoggingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.LogViewerButton);
			this.Controls.Add(this.ResetLogDataGroupBox);
			this.Controls.Add(this.ControlSourceLoggingGroupBox);
			this.Controls.Add(this.ReadButton);
			this.Controls.Add(this.MemoryBufferConfigGroupBox);
			this.Controls.Add(this.CommLoggingGroupBox);
			this.Controls.Add(this.MemoryBufferGroupBox);
			this.Name = "CommunicationDataLoggingControl";
			this.Size = new System.Drawing.Size(439, 227);
			this.ResetLogDataGroupBox.ResumeLayout(false);
			this.ControlSourceLoggingGroupBox.ResumeLayout(false);
			this.ControlSourceLoggingGroupBox.PerformLayout();
			this.MemoryBufferConfigGroupBox.ResumeLayout(false);
			this.MemoryBufferConfigGroupBox.PerformLayout();
			this.CommLoggingGroupBox.ResumeLayout(false);
			this.CommLoggingGroupBox.PerformLayout();
			this.MemoryBufferGroupBox.ResumeLayout(false);
			this.MemoryBufferGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		protected BaseControls.AEGroupBox ResetLogDataGroupBox;
		protected BaseControls.AEButton ResetNVSRAMLogButton;
		protected BaseControls.AEButton ResetRAMLogButton;
		protected BaseControls.AEGroupBox ControlSourceLoggingGroupBox;
		protected BaseControls.AECheckBox ColdfireHostPortCheckBox;
		protected BaseControls.AEButton ReadButton;
		protected BaseControls.AEGroupBox MemoryBufferConfigGroupBox;
		protected BaseControls.AERadioButton LinearBufferRadioButton;
		protected BaseControls.AERadioButton CircularBufferRadioButton;
		protected BaseControls.AEGroupBox CommLoggingGroupBox;
		protected BaseControls.AERadioButton EnabledRadioButton;
		protected BaseControls.AERadioButton DisabledRadioButton;
		protected BaseControls.AEGroupBox MemoryBufferGroupBox;
		protected BaseControls.AERadioButton LogToNVSRAMRadioButton;
		protected BaseControls.AERadioButton LogToRAMRadioButton;
		protected BaseControls.AECheckBox EthernetPortCheckBox;
		protected BaseControls.AECheckBox ColdfireFlashPortCheckBox;
		protected BaseControls.AEButton LogViewerButton;
	}
}
