namespace VFP.Forms
{
    partial class AboutForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.RFVFPLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReleaseInfoLabel = new VFP.Forms.BaseControls.AELabel();
            this.CopyrightLabel = new VFP.Forms.BaseControls.AELabel();
            this.AddressLabel = new VFP.Forms.BaseControls.AELabel();
            this.AEWebsiteLinkLabel = new System.Windows.Forms.LinkLabel();
            this.EmailLabel = new VFP.Forms.BaseControls.AELabel();
            this.OKButton = new VFP.Forms.BaseControls.AEButton();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.BackgroundImage = global::VFP.Properties.Resources.AELogo_Transparent;
            this.LogoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LogoPictureBox.Location = new System.Drawing.Point(16, 36);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(50, 50);
            this.LogoPictureBox.TabIndex = 1;
            this.LogoPictureBox.TabStop = false;
            // 
            // RFVFPLabel 
            // 
            this.RFVFPLabel.AutoSize = true;
            this.RFVFPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RFVFPLabel.ForeColor = System.Drawing.Color.Red;
            this.RFVFPLabel.Location = new System.Drawing.Point(72, 36);
            this.RFVFPLabel.Name = "RFVFPLabel";
            this.RFVFPLabel.Size = new System.Drawing.Size(255, 18);
            this.RFVFPLabel.TabIndex = 2;
            this.RFVFPLabel.Text = "RF Generator Virtual Front Panel";
            // 
            // ReleaseInfoLabel
            // 
            this.ReleaseInfoLabel.AutoSize = true;
            this.ReleaseInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReleaseInfoLabel.Location = new System.Drawing.Point(72, 73);
            this.ReleaseInfoLabel.Name = "ReleaseInfoLabel";
            this.ReleaseInfoLabel.Size = new System.Drawing.Size(53, 15);
            this.ReleaseInfoLabel.TabIndex = 3;
            this.ReleaseInfoLabel.Text = "Release";
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.AutoSize = true;
            this.CopyrightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CopyrightLabel.Location = new System.Drawing.Point(72, 113);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(294, 15);
            this.CopyrightLabel.TabIndex = 4;
            this.CopyrightLabel.Text = "Copyright © 2017 by Contoso Systems";
            // 
            // AddressLabel
            // 
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AddressLabel.Location = new System.Drawing.Point(72, 131);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(253, 13);
            this.AddressLabel.TabIndex = 5;
            this.AddressLabel.Text = "100 Example Road, Springfield, ST 00000";
            // 
            // AEWebsiteLinkLabel
            // 
            this.AEWebsiteLinkLabel.AutoSize = true;
            this.AEWebsiteLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.AEWebsiteLinkLabel.Location = new System.Drawing.Point(72, 157);
            this.AEWebsiteLinkLabel.Name = "AEWebsiteLinkLabel";
            this.AEWebsiteLinkLabel.Size = new System.Drawing.Size(171, 13);
            this.AEWebsiteLinkLabel.TabIndex = 7;
            this.AEWebsiteLinkLabel.TabStop = true;
            this.AEWebsiteLinkLabel.Text = "http://www.contoso.example";
            this.AEWebsiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AEWebsiteLinkLabel_LinkClicked);
            // 
            // EmailLabel
            // 
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.EmailLabel.Location = new System.Drawing.Point(72, 173);
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Size = new System.Drawing.Size(171, 13);
            this.EmailLabel.TabIndex = 8;
            this.EmailLabel.Text = "E-Mail: technical.support@contoso.example";
            // 
            // OKButton
            // 
            this.OKButton.AutoSize = true;
            this.OKButton.Location = new System.Drawing.Point(155, 201);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // AboutForm 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(395, 236);
            this.CloseBox = true;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.EmailLabel);
            this.Controls.Add(this.AEWebsiteLinkLabel);
            this.Controls.Add(this.AddressLabel);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.ReleaseInfoLabel);
            this.Controls.Add(this.RFVFPLabel);
            this.Controls.Add(this.LogoPictureBox);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
            this.Resizable = false;
            this.Text = "AboutForm";
            this.Controls.SetChildIndex(this.LogoPictureBox, 0);
            this.Controls.SetChildIndex(this.RFVFPLabel, 0);
            this.Controls.SetChildIndex(this.ReleaseInfoLabel, 0);
            this.Controls.SetChildIndex(this.CopyrightLabel, 0);
            this.Controls.SetChildIndex(this.AddressLabel, 0);
            this.Controls.SetChildIndex(this.AEWebsiteLinkLabel, 0);
            this.Controls.SetChildIndex(this.EmailLabel, 0);
            this.Controls.SetChildIndex(this.OKButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        
        protected System.Windows.Forms.PictureBox LogoPictureBox;
        protected VFP.Forms.BaseControls.AELabel RFVFPLabel;
        protected VFP.Forms.BaseControls.AELabel ReleaseInfoLabel;
        protected VFP.Forms.BaseControls.AELabel CopyrightLabel;
        protected VFP.Forms.BaseControls.AELabel AddressLabel;
        protected System.Windows.Forms.LinkLabel AEWebsiteLinkLabel;
        protected VFP.Forms.BaseControls.AELabel EmailLabel;
        protected VFP.Forms.BaseControls.AEButton OKButton;
    }
}
