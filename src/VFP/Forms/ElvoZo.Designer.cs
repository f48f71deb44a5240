namespace VFP.Forms
{
    partial class ElvoZo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElvoZo));
            this.CloseButton = new System.Windows.Forms.Button();
            this.MaximizeButton = new System.Windows.Forms.Button();
            this.MinimizeButton = new System.Windows.Forms.Button();
            this.SystemButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SystemButtonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackgroundImage = global::VFP.Properties.Resources.Exit;
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Location = new System.Drawing.Point(45, 1);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(1);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(20, 18);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // MaximizeButton
            // 
            this.MaximizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximizeButton.BackgroundImage = global::VFP.Properties.Resources.Maximize;
            this.MaximizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.MaximizeButton.FlatAppearance.BorderSize = 0;
            this.MaximizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MaximizeButton.Location = new System.Drawing.Point(23, 1);
            this.MaximizeButton.Margin = new System.Windows.Forms.Padding(1);
            this.MaximizeButton.Name = "MaximizeButton";
            this.MaximizeButton.Size = new System.Drawing.Size(20, 18);
            this.MaximizeButton.TabIndex = 1;
            this.MaximizeButton.UseVisualStyleBackColor = true;
            this.MaximizeButton.Click += new System.EventHandler(this.MaximizeButton_Click);
            // 
            // MinimizeButton
            // 
            this.MinimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimizeButton.BackgroundImage = global::VFP.Properties.Resources.Minimize;
            this.MinimizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.MinimizeButton.FlatAppearance.BorderSize = 0;
            this.MinimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MinimizeButton.Location = new System.Drawing.Point(1, 1);
            this.MinimizeButton.Margin = new System.Windows.Forms.Padding(1);
            this.MinimizeButton.Name = "MinimizeButton";
            this.MinimizeButton.Size = new System.Drawing.Size(20, 18);
            this.MinimizeButton.TabIndex = 2;
            this.MinimizeButton.UseVisualStyleBackColor = true;
            this.MinimizeButton.Click += new System.EventHandler(this.MinimizeButton_Click);
            // 
            // SystemButtonTableLayoutPanel
            // 
            this.SystemButtonTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SystemButtonTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SystemButtonTableLayoutPanel.ColumnCount = 3;
            this.SystemButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SystemButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SystemButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.SystemButtonTableLayoutPanel.Controls.Add(this.CloseButton, 2, 0);
            this.SystemButtonTableLayoutPanel.Controls.Add(this.MinimizeButton, 0, 0);
            this.SystemButtonTableLayoutPanel.Controls.Add(this.MaximizeButton, 1, 0);
            this.SystemButtonTableLayoutPanel.Location = new System.Drawing.Point(313, 0);
            this.SystemButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.SystemButtonTableLayoutPanel.Name = "SystemButtonTableLayoutPanel";
            this.SystemButtonTableLayoutPanel.RowCount = 1;
            this.SystemButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SystemButtonTableLayoutPanel.Size = new System.Drawing.Size(66, 22);
            this.SystemButtonTableLayoutPanel.TabIndex = 1;
            // 
            // ElvoZo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.ClientSize = new System.Drawing.Size(379, 322);
            this.Controls.Add(this.SystemButtonTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ElvoZo";
            this.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.Text = "ElvoZo";
            this.VisibleChanged += new System.EventHandler(this.ElvoZo_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(ElvoZo_Layout);
            this.SystemButtonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        protected System.Windows.Forms.Button CloseButton;
        protected System.Windows.Forms.Button MaximizeButton;
        protected System.Windows.Forms.Button MinimizeButton;
        private System.Windows.Forms.TableLayoutPanel SystemButtonTableLayoutPanel;
    }
}
