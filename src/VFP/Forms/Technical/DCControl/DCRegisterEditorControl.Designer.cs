namespace VFP.Forms.Technical.DCControl
{
    partial class DCRegisterEditorControl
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
            this.RegisterEditorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.DataValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.AddressOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataValueTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AddressOffsetTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RegisterEditorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RegisterEditorGroupBox
            // 
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.BorderWidth = 1F;
            this.RegisterEditorGroupBox.Controls.Add(this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add(this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueTextBox);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetTextBox);
            this.RegisterEditorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegisterEditorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 72);
            this.RegisterEditorGroupBox.TabIndex = 1;
            this.RegisterEditorGroupBox.TabStop = false;
            this.RegisterEditorGroupBox.Text = "DC Register Editor";
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(367, 43);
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
            this.SendButton.Location = new System.Drawing.Point(448, 43);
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
            this.DataValueLabel.Location = new System.Drawing.Point(8, 49);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new System.Drawing.Size(157, 17);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "16-Bit Data Value (Hex)";
            // 
            // AddressOffsetLabel
            // 
            this.AddressOffsetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AddressOffsetLabel.Location = new System.Drawing.Point(8, 23);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new System.Drawing.Size(140, 17);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "Address Offset (Hex)";
            // 
            // DataValueTextBox
            // 
            this.DataValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataValueTextBox.Location = new System.Drawing.Point(155, 46);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new System.Drawing.Size(121, 22);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
            // 
            // AddressOffsetTextBox
            // 
            this.AddressOffsetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetTextBox.Location = new System.Drawing.Point(155, 20);
            this.AddressOffsetTextBox.MonitorModeDependent = true;
            this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
            this.AddressOffsetTextBox.Size = new System.Drawing.Size(121, 22);
            this.AddressOffsetTextBox.TabIndex = 3;
            this.AddressOffsetTextBox.Text = "0x0000";
            this.AddressOffsetTextBox.TextChanged += new System.EventHandler(this.AddressOffsetTextBox_TextChanged);
            // 
            // DCRegisterEditorControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.RegisterEditorGroupBox);
            this.Name = "DCRegisterEditorControl";
            this.Size = new System.Drawing.Size(526, 72);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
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
    }
}
