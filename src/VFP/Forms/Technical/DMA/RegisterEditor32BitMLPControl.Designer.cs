namespace VFP.Forms.Technical.DMA
{
    partial class RegisterEditor32BitMLPControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.RegisterEditorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.StateSelectionNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StateSelectionLabel = new VFP.Forms.BaseControls.AELabel();
            this.BaseAddressGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.BaseAddressFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.DataValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.AddressOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataValueTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AddressOffsetTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RegisterEditorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StateSelectionNumUpDown)).BeginInit();
            this.BaseAddressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RegisterEditorGroupBox
            // 
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.BorderWidth = 1F;
            this.RegisterEditorGroupBox.Controls.Add(this.StateSelectionNumUpDown);
            this.RegisterEditorGroupBox.Controls.Add(this.StateSelectionLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.BaseAddressGroupBox);
            this.RegisterEditorGroupBox.Controls.Add(this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add(this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueTextBox);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetTextBox);
            this.RegisterEditorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 134);
            this.RegisterEditorGroupBox.TabIndex = 1;
            this.RegisterEditorGroupBox.TabStop = false;
            // 
            // StateSelectionNumUpDown
            // 
            this.StateSelectionNumUpDown.Location = new System.Drawing.Point(383, 12);
            this.StateSelectionNumUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.StateSelectionNumUpDown.MonitorModeDependent = false;
            this.StateSelectionNumUpDown.Name = "StateSelectionNumUpDown";
            this.StateSelectionNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.StateSelectionNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.StateSelectionNumUpDown.TabIndex = 10;
            this.StateSelectionNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.StateSelectionNumUpDown.ValueChanged += new System.EventHandler(this.StateSelectionNumUpDown_ValueChanged);
            // 
            // StateSelectionLabel
            // 
            this.StateSelectionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StateSelectionLabel.AutoSize = true;
            this.StateSelectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StateSelectionLabel.Location = new System.Drawing.Point(236, 14);
            this.StateSelectionLabel.Name = "StateSelectionLabel";
            this.StateSelectionLabel.Size = new System.Drawing.Size(103, 17);
            this.StateSelectionLabel.TabIndex = 11;
            this.StateSelectionLabel.Text = "State Selection";
            // 
            // BaseAddressGroupBox
            // 
            this.BaseAddressGroupBox.AutoSize = true;
            this.BaseAddressGroupBox.BorderWidth = 1F;
            this.BaseAddressGroupBox.Controls.Add(this.BaseAddressFlowLayoutPanel);
            this.BaseAddressGroupBox.Location = new System.Drawing.Point(6, 16);
            this.BaseAddressGroupBox.Name = "BaseAddressGroupBox";
            this.BaseAddressGroupBox.Size = new System.Drawing.Size(200, 72);
            this.BaseAddressGroupBox.TabIndex = 9;
            this.BaseAddressGroupBox.TabStop = false;
            // 
            // BaseAddressFlowLayoutPanel
            // 
            this.BaseAddressFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.BaseAddressFlowLayoutPanel.AutoSize = true;
            this.BaseAddressFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BaseAddressFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.BaseAddressFlowLayoutPanel.Location = new System.Drawing.Point(6, 3);
            this.BaseAddressFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.BaseAddressFlowLayoutPanel.Name = "BaseAddressFlowLayoutPanel";
            this.BaseAddressFlowLayoutPanel.Size = new System.Drawing.Size(0, 0);
            this.BaseAddressFlowLayoutPanel.TabIndex = 0;
            this.BaseAddressFlowLayoutPanel.WrapContents = false;
            this.BaseAddressFlowLayoutPanel.Resize += new System.EventHandler(this.BaseAddressFlowLayoutPanel_Resize);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(348, 90);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 8;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(429, 90);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 7;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // DataValueLabel
            // 
            this.DataValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataValueLabel.AutoSize = true;
            this.DataValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DataValueLabel.Location = new System.Drawing.Point(236, 67);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new System.Drawing.Size(157, 17);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "32-Bit Data Value (Hex)";
            // 
            // AddressOffsetLabel
            // 
            this.AddressOffsetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AddressOffsetLabel.Location = new System.Drawing.Point(236, 41);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new System.Drawing.Size(140, 17);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "Address Offset (Hex)";
            // 
            // DataValueTextBox
            // 
            this.DataValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataValueTextBox.Location = new System.Drawing.Point(383, 64);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new System.Drawing.Size(121, 22);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
            // 
            // AddressOffsetTextBox
            // 
            this.AddressOffsetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetTextBox.Location = new System.Drawing.Point(383, 38);
            this.AddressOffsetTextBox.MonitorModeDependent = true;
            this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
            this.AddressOffsetTextBox.Size = new System.Drawing.Size(121, 22);
            this.AddressOffsetTextBox.TabIndex = 3;
            this.AddressOffsetTextBox.Text = "0x0000";
            this.AddressOffsetTextBox.TextChanged += new System.EventHandler(this.AddressOffsetTextBox_TextChanged);
            // 
            // RegisterEditor32BitMLPControl
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.RegisterEditorGroupBox);
            this.Name = "RegisterEditor32BitMLPControl";
            this.Size = new System.Drawing.Size(526, 134);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StateSelectionNumUpDown)).EndInit();
            this.BaseAddressGroupBox.ResumeLayout(false);
            this.BaseAddressGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox RegisterEditorGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel DataValueLabel;
        protected VFP.Forms.BaseControls.AELabel AddressOffsetLabel;
        protected VFP.Forms.BaseControls.AETextBox DataValueTextBox;
        protected VFP.Forms.BaseControls.AETextBox AddressOffsetTextBox;
        protected VFP.Forms.BaseControls.AEFlowLayoutPanel BaseAddressFlowLayoutPanel;
        private VFP.Forms.BaseControls.AEGroupBox BaseAddressGroupBox;
        private VFP.Forms.BaseControls.AENumericUpDown StateSelectionNumUpDown;
        private VFP.Forms.BaseControls.AELabel StateSelectionLabel;
    }
}
