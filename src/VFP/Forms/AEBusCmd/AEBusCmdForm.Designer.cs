using VFP.Forms.BaseControls;
namespace VFP.Forms.AEBusCmd
{
    public partial class AEBusCmdForm : VFP.Forms.DeviceBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox CommandParametersGroupBox;
        protected VFP.Forms.BaseControls.AELabel CommandLabel;
        protected VFP.Forms.BaseControls.AEButton ExecuteButton;
        protected VFP.Forms.BaseControls.AETextBox CommandTextBox;
        protected VFP.Forms.BaseControls.AELabel WriteDataLabel;
        protected VFP.Forms.BaseControls.AEGroupBox DeviceResponseGroupBox;
        protected VFP.Forms.BaseControls.AELabel ReadDataLabel;
        protected VFP.Forms.BaseControls.AELabel TextLabel;
        protected VFP.Forms.BaseControls.AETextBox StringValueTextBox;
        protected VFP.Forms.BaseControls.AEComboBox ReadByteFormatComboBox;
        protected VFP.Forms.BaseControls.AETextBox ReadBytesTextBox;
        protected VFP.Forms.BaseControls.AETextBox WriteDataTextBox;
        protected VFP.Forms.BaseControls.AELabel WriteBytesLabel;
        protected VFP.Forms.BaseControls.AETextBox WriteBytesTextBox;
        protected VFP.Forms.BaseControls.AELabel ReadBytesLabel;
        protected VFP.Forms.BaseControls.AELabel ExecutionTimeLabel;
        protected VFP.Forms.BaseControls.AETextBox ExecutionTimeTextBox;
        private VFP.Forms.BaseControls.AERichTextBox ReadDataTextBox;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CommandParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.WriteDataTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ExecuteButton = new VFP.Forms.BaseControls.AEButton();
            this.CommandTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.WriteDataLabel = new VFP.Forms.BaseControls.AELabel();
            this.CommandLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeviceResponseGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadDataTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.ExecutionTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ExecutionTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.WriteBytesLabel = new VFP.Forms.BaseControls.AELabel();
            this.WriteBytesTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ReadBytesLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReadByteFormatComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ReadBytesTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.TextLabel = new VFP.Forms.BaseControls.AELabel();
            this.StringValueTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ReadDataLabel = new VFP.Forms.BaseControls.AELabel();
            this.CommandParametersGroupBox.SuspendLayout();
            this.DeviceResponseGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(5, 360);
            this.SimpleMonitorUserControl.Margin = new System.Windows.Forms.Padding(4);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(557, 24);
            // 
            // CommandParametersGroupBox
            // 
            this.CommandParametersGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandParametersGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CommandParametersGroupBox.BorderWidth = 1F;
            this.CommandParametersGroupBox.Controls.Add(this.WriteDataTextBox);
            this.CommandParametersGroupBox.Controls.Add(this.ExecuteButton);
            this.CommandParametersGroupBox.Controls.Add(this.CommandTextBox);
            this.CommandParametersGroupBox.Controls.Add(this.WriteDataLabel);
            this.CommandParametersGroupBox.Controls.Add(this.CommandLabel);
            this.CommandParametersGroupBox.Location = new System.Drawing.Point(6, 26);
            this.CommandParametersGroupBox.Name = "CommandParametersGroupBox";
            this.CommandParametersGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.CommandParametersGroupBox.Size = new System.Drawing.Size(555, 94);
            this.CommandParametersGroupBox.TabIndex = 1;
            this.CommandParametersGroupBox.TabStop = false;
            this.CommandParametersGroupBox.Text = "Command Parameters";
            // 
            // WriteDataTextBox
            // 
            this.WriteDataTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WriteDataTextBox.Location = new System.Drawing.Point(91, 58);
            this.WriteDataTextBox.MonitorModeDependent = false;
            this.WriteDataTextBox.Name = "WriteDataTextBox";
            this.WriteDataTextBox.Size = new System.Drawing.Size(450, 20);
            this.WriteDataTextBox.TabIndex = 5;
            this.WriteDataTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandParametersTextBox_KeyDown);
            // 
            // ExecuteButton
            // 
            this.ExecuteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExecuteButton.AutoSize = true;
            this.ExecuteButton.Enabled = false;
            this.ExecuteButton.Location = new System.Drawing.Point(466, 20);
            this.ExecuteButton.Name = "ExecuteButton";
            this.ExecuteButton.Size = new System.Drawing.Size(75, 29);
            this.ExecuteButton.TabIndex = 4;
            this.ExecuteButton.Text = "Execute";
            this.ExecuteButton.UseVisualStyleBackColor = false;
            this.ExecuteButton.Click += new System.EventHandler(this.ExecuteButton_Click);
            // 
            // CommandTextBox
            // 
            this.CommandTextBox.Location = new System.Drawing.Point(91, 23);
            this.CommandTextBox.MonitorModeDependent = false;
            this.CommandTextBox.Name = "CommandTextBox";
            this.CommandTextBox.Size = new System.Drawing.Size(67, 20);
            this.CommandTextBox.TabIndex = 2;
            this.CommandTextBox.TextChanged += new System.EventHandler(this.CommandTextBox_TextChanged);
            this.CommandTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandParametersTextBox_KeyDown);
            // 
            // WriteDataLabel
            // 
            this.WriteDataLabel.AutoSize = true;
            this.WriteDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.WriteDataLabel.Location = new System.Drawing.Point(18, 61);
            this.WriteDataLabel.Name = "WriteDataLabel";
            this.WriteDataLabel.Size = new System.Drawing.Size(58, 13);
            this.WriteDataLabel.TabIndex = 1;
            this.WriteDataLabel.Text = "Write Data";
            // 
            // CommandLabel
            // 
            this.CommandLabel.AutoSize = true;
            this.CommandLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CommandLabel.Location = new System.Drawing.Point(18, 26);
            this.CommandLabel.Name = "CommandLabel";
            this.CommandLabel.Size = new System.Drawing.Size(54, 13);
            this.CommandLabel.TabIndex = 0;
            this.CommandLabel.Text = "Command";
            // 
            // DeviceResponseGroupBox
            // 
            this.DeviceResponseGroupBox.BorderWidth = 1F;
            this.DeviceResponseGroupBox.Controls.Add(this.ReadDataTextBox);
            this.DeviceResponseGroupBox.Controls.Add(this.ExecutionTimeLabel);
            this.DeviceResponseGroupBox.Controls.Add(this.ExecutionTimeTextBox);
            this.DeviceResponseGroupBox.Controls.Add(this.WriteBytesLabel);
            this.DeviceResponseGroupBox.Controls.Add(this.WriteBytesTextBox);
            this.DeviceResponseGroupBox.Controls.Add(this.ReadBytesLabel);
            this.DeviceResponseGroupBox.Controls.Add(this.ReadByteFormatComboBox);
            this.DeviceResponseGroupBox.Controls.Add(this.ReadBytesTextBox);
            this.DeviceResponseGroupBox.Controls.Add(this.TextLabel);
            this.DeviceResponseGroupBox.Controls.Add(this.StringValueTextBox);
            this.DeviceResponseGroupBox.Controls.Add(this.ReadDataLabel);
            this.DeviceResponseGroupBox.Location = new System.Drawing.Point(6, 126);
            this.DeviceResponseGroupBox.Name = "DeviceResponseGroupBox";
            this.DeviceResponseGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.DeviceResponseGroupBox.Size = new System.Drawing.Size(555, 230);
            this.DeviceResponseGroupBox.TabIndex = 2;
            this.DeviceResponseGroupBox.TabStop = false;
            this.DeviceResponseGroupBox.Text = "Device Response";
            // 
            // ReadDataTextBox
            // 
            this.ReadDataTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadDataTextBox.AutoScroll = true;
            this.ReadDataTextBox.AutoWordSelection = false;
            this.ReadDataTextBox.BulletIndent = 0;
            this.ReadDataTextBox.HideSelection = true;
            this.ReadDataTextBox.Location = new System.Drawing.Point(91, 18);
            this.ReadDataTextBox.MaxLength = 2147483647;
            this.ReadDataTextBox.Multiline = true;
            this.ReadDataTextBox.Name = "ReadDataTextBox";
            this.ReadDataTextBox.ReadOnly = false;
            this.ReadDataTextBox.ScrollbarsVisible = true;
            this.ReadDataTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            this.ReadDataTextBox.Size = new System.Drawing.Size(450, 104);
            this.ReadDataTextBox.TabIndex = 15;
            this.ReadDataTextBox.WordWrap = true;
            // 
            // ExecutionTimeLabel
            // 
            this.ExecutionTimeLabel.AutoSize = true;
            this.ExecutionTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ExecutionTimeLabel.Location = new System.Drawing.Point(366, 188);
            this.ExecutionTimeLabel.Name = "ExecutionTimeLabel";
            this.ExecutionTimeLabel.Size = new System.Drawing.Size(102, 13);
            this.ExecutionTimeLabel.TabIndex = 14;
            this.ExecutionTimeLabel.Text = "Execution Time (ms)";
            // 
            // ExecutionTimeTextBox
            // 
            this.ExecutionTimeTextBox.Location = new System.Drawing.Point(474, 185);
            this.ExecutionTimeTextBox.MonitorModeDependent = false;
            this.ExecutionTimeTextBox.Name = "ExecutionTimeTextBox";
            this.ExecutionTimeTextBox.Size = new System.Drawing.Size(67, 20);
            this.ExecutionTimeTextBox.TabIndex = 13;
            // 
            // WriteBytesLabel
            // 
            this.WriteBytesLabel.AutoSize = true;
            this.WriteBytesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.WriteBytesLabel.Location = new System.Drawing.Point(191, 188);
            this.WriteBytesLabel.Name = "WriteBytesLabel";
            this.WriteBytesLabel.Size = new System.Drawing.Size(61, 13);
            this.WriteBytesLabel.TabIndex = 12;
            this.WriteBytesLabel.Text = "Write Bytes";
            // 
            // WriteBytesTextBox
            // 
            this.WriteBytesTextBox.Location = new System.Drawing.Point(264, 185);
            this.WriteBytesTextBox.MonitorModeDependent = false;
            this.WriteBytesTextBox.Name = "WriteBytesTextBox";
            this.WriteBytesTextBox.Size = new System.Drawing.Size(67, 20);
            this.WriteBytesTextBox.TabIndex = 11;
            // 
            // ReadBytesLabel
            // 
            this.ReadBytesLabel.AutoSize = true;
            this.ReadBytesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReadBytesLabel.Location = new System.Drawing.Point(18, 188);
            this.ReadBytesLabel.Name = "ReadBytesLabel";
            this.ReadBytesLabel.Size = new System.Drawing.Size(62, 13);
            this.ReadBytesLabel.TabIndex = 10;
            this.ReadBytesLabel.Text = "Read Bytes";
            // 
            // ReadByteFormatComboBox
            // 
            this.ReadByteFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReadByteFormatComboBox.FormattingEnabled = true;
            this.ReadByteFormatComboBox.Items.AddRange(new object[] {
            "Decimal",
            "Hex"});
            this.ReadByteFormatComboBox.Location = new System.Drawing.Point(91, 128);
            this.ReadByteFormatComboBox.Name = "ReadByteFormatComboBox";
            this.ReadByteFormatComboBox.Size = new System.Drawing.Size(112, 21);
            this.ReadByteFormatComboBox.TabIndex = 8;
            this.ReadByteFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.ByteFormatComboBox_SelectedIndexChanged);
            // 
            // ReadBytesTextBox
            // 
            this.ReadBytesTextBox.Location = new System.Drawing.Point(91, 185);
            this.ReadBytesTextBox.MonitorModeDependent = false;
            this.ReadBytesTextBox.Name = "ReadBytesTextBox";
            this.ReadBytesTextBox.Size = new System.Drawing.Size(67, 20);
            this.ReadBytesTextBox.TabIndex = 6;
            // 
            // TextLabel
            // 
            this.TextLabel.AutoSize = true;
            this.TextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TextLabel.Location = new System.Drawing.Point(18, 162);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(28, 13);
            this.TextLabel.TabIndex = 7;
            this.TextLabel.Text = "Text";
            // 
            // StringValueTextBox
            // 
            this.StringValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StringValueTextBox.Location = new System.Drawing.Point(91, 159);
            this.StringValueTextBox.MonitorModeDependent = false;
            this.StringValueTextBox.Name = "StringValueTextBox";
            this.StringValueTextBox.Size = new System.Drawing.Size(450, 20);
            this.StringValueTextBox.TabIndex = 6;
            // 
            // ReadDataLabel
            // 
            this.ReadDataLabel.AutoSize = true;
            this.ReadDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReadDataLabel.Location = new System.Drawing.Point(18, 26);
            this.ReadDataLabel.Name = "ReadDataLabel";
            this.ReadDataLabel.Size = new System.Drawing.Size(59, 13);
            this.ReadDataLabel.TabIndex = 0;
            this.ReadDataLabel.Text = "Read Data";
            // 
            // AEBusCmdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(567, 389);
            this.CloseBox = true;
            this.Controls.Add(this.DeviceResponseGroupBox);
            this.Controls.Add(this.CommandParametersGroupBox);
            this.DisabledIconImage = VFP.Properties.Resources.AEBusCmd_Disabled;
            this.FormName = "AEBus Command";
            this.IconImage = VFP.Properties.Resources.AEBusCmd;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.MaximizeBox = false;
            this.Name = "AEBusCmdForm";
            this.Padding = new System.Windows.Forms.Padding(5, 31, 5, 5);
            this.Text = "AEBus Command";
            this.Controls.SetChildIndex(this.CommandParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.DeviceResponseGroupBox, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.CommandParametersGroupBox.ResumeLayout(false);
            this.CommandParametersGroupBox.PerformLayout();
            this.DeviceResponseGroupBox.ResumeLayout(false);
            this.DeviceResponseGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
