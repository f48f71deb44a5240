using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.DMA
{
    partial class ZynqPSRegisterSectionControl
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
            this.RegisterEditorGroupBox = new AEGroupBox();
            this.ZyncPSRegisterLabel = new AELabel();
            this.ZyncPSRegisterTextBox = new AETextBox();
            this.ReadButton = new AEButton();
            this.SendButton = new AEButton();
            this.DataValueLabel = new AELabel();
            this.AddressOffsetLabel = new AELabel();
            this.DataValueTextBox = new AETextBox();
            this.RegisterEditorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RegisterEditorGroupBox
            // 
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.BorderWidth = 1F;
            this.RegisterEditorGroupBox.Controls.Add(this.ZyncPSRegisterLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.ZyncPSRegisterTextBox);
            this.RegisterEditorGroupBox.Controls.Add(this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add(this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueTextBox);
            this.RegisterEditorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegisterEditorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 96);
            this.RegisterEditorGroupBox.TabIndex = 1;
            this.RegisterEditorGroupBox.TabStop = false;
            // 
            // ZyncPSRegisterLabel
            // 
            this.ZyncPSRegisterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ZyncPSRegisterLabel.AutoSize = true;
            this.ZyncPSRegisterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ZyncPSRegisterLabel.Location = new System.Drawing.Point(6, 16);
            this.ZyncPSRegisterLabel.Name = "ZyncPSRegisterLabel";
            this.ZyncPSRegisterLabel.Size = new System.Drawing.Size(90, 13);
            this.ZyncPSRegisterLabel.TabIndex = 10;
            this.ZyncPSRegisterLabel.Text = "Zync PS Register";
            // 
            // ZyncPSRegisterTextBox
            // 
            this.ZyncPSRegisterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ZyncPSRegisterTextBox.Location = new System.Drawing.Point(383, 13);
            this.ZyncPSRegisterTextBox.MonitorModeDependent = true;
            this.ZyncPSRegisterTextBox.Name = "ZyncPSRegisterTextBox";
            this.ZyncPSRegisterTextBox.Size = new System.Drawing.Size(121, 20);
            this.ZyncPSRegisterTextBox.TabIndex = 9;
            this.ZyncPSRegisterTextBox.Text = "0xE0000000";
            this.ZyncPSRegisterTextBox.TextChanged += new System.EventHandler(this.ZyncPSRegisterTextBox_TextChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(348, 65);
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
            this.SendButton.Location = new System.Drawing.Point(429, 65);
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
            this.DataValueLabel.Location = new System.Drawing.Point(236, 42);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new System.Drawing.Size(118, 13);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "32-Bit Data Value (Hex)";
            // 
            // AddressOffsetLabel
            // 
            this.AddressOffsetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AddressOffsetLabel.Location = new System.Drawing.Point(236, 16);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new System.Drawing.Size(103, 13);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "32-Bit Address (Hex)";
            // 
            // DataValueTextBox
            // 
            this.DataValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataValueTextBox.Location = new System.Drawing.Point(383, 39);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new System.Drawing.Size(121, 20);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.Text = "0x00000000";
            this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
            // 
            // ZynqPSRegisterSectionControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.RegisterEditorGroupBox);
            this.Name = "ZynqPSRegisterSectionControl";
            this.Size = new System.Drawing.Size(526, 96);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Member Variables
		protected AEGroupBox RegisterEditorGroupBox;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AELabel DataValueLabel;
        protected AELabel AddressOffsetLabel;
        protected AETextBox DataValueTextBox;
        protected AELabel ZyncPSRegisterLabel;
        protected AETextBox ZyncPSRegisterTextBox;
        #endregion
    }
}
