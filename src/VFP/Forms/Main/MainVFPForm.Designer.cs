namespace VFP.Forms.Main
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MainVFPForm
    {
        private IContainer components;

        #region Protected Controls
        
        protected Panel StandardButtonPanel;

        protected ToolStripSeparator toolStripMenuItem2;
        
        protected ToolStripSeparator toolStripMenuItem3;
        
        protected MenuStrip MainVFPMenuStrip;

        protected ToolStripMenuItem vFPToolStripMenuItem;

        protected ToolStripMenuItem toolsToolStripMenuItem;

        protected ToolStripMenuItem advancedToolStripMenuItem;
        
        protected ToolStripMenuItem windowToolStripMenuItem;

        protected ToolStripMenuItem helpToolStripMenuItem;

        protected Button ConnectDisconnectButton;

        protected Button TimedReadButton;

        protected Button CommunicationSettingsButton;

        protected ToolStripMenuItem connectDisconnectToolStripMenuItem;

        protected ToolStripMenuItem settingsToolStripMenuItem;

        protected ToolStripMenuItem readTimerToolStripMenuItem;
        
        protected ToolStripMenuItem printImageToolStripMenuItem;

        protected ToolStripMenuItem copyImageToClipboardToolStripMenuItem;

        protected ToolStripMenuItem exitToolStripMenuItem;

        protected ToolStripMenuItem aboutToolStripMenuItem;

        protected FlowLayoutPanel AdvancedButtonsFlowLayoutPanel;

        protected FlowLayoutPanel BasicButtonsFlowLayoutPanel;
        
        protected TableLayoutPanel TopButtonsTableLayoutPanel;

        protected ToolTip StandardButtonToolTip;

        protected PictureBox AEModePictureBox;

        #endregion
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainVFPForm));
            this.AdvancedButtonsFlowLayoutPanel = new FlowLayoutPanel();
            this.StandardButtonPanel = new Panel();
            this.TimedReadButton = new Button();
            this.CommunicationSettingsButton = new Button();
            this.ConnectDisconnectButton = new Button();
            this.BasicButtonsFlowLayoutPanel = new FlowLayoutPanel();
            this.MainVFPMenuStrip = new MenuStrip();
            this.vFPToolStripMenuItem = new ToolStripMenuItem();
            this.connectDisconnectToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.readTimerToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.printImageToolStripMenuItem = new ToolStripMenuItem();
            this.copyImageToClipboardToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.advancedToolStripMenuItem = new ToolStripMenuItem();
            this.windowToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.TopButtonsTableLayoutPanel = new TableLayoutPanel();
            this.AEModePictureBox = new PictureBox();
            this.StandardButtonToolTip = new ToolTip(this.components);
            this.StandardButtonPanel.SuspendLayout();
            this.MainVFPMenuStrip.SuspendLayout();
            this.TopButtonsTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.AEModePictureBox)).BeginInit();
            this.SuspendLayout();

            // SimpleMonitor
            SimpleMonitorUserControl.Location = new System.Drawing.Point(3, 77);
            SimpleMonitorUserControl.Size = new System.Drawing.Size(946, 24);
            
            // AdvancedButtonPanel
            this.AdvancedButtonsFlowLayoutPanel.AutoSize = true;
            this.AdvancedButtonsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AdvancedButtonsFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.AdvancedButtonsFlowLayoutPanel.Location = new System.Drawing.Point(131, 1);
            this.AdvancedButtonsFlowLayoutPanel.Margin = new Padding(0);
            this.AdvancedButtonsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(0, 31);
            this.AdvancedButtonsFlowLayoutPanel.Name = "AdvancedButtonsFlowLayoutPanel";
            this.AdvancedButtonsFlowLayoutPanel.Size = new System.Drawing.Size(0, 31);
            this.AdvancedButtonsFlowLayoutPanel.TabIndex = 4;

            // StandardButtonPanel
            this.StandardButtonPanel.Controls.Add(this.TimedReadButton);
            this.StandardButtonPanel.Controls.Add(this.CommunicationSettingsButton);
            this.StandardButtonPanel.Controls.Add(this.ConnectDisconnectButton);
            this.StandardButtonPanel.Location = new System.Drawing.Point(1, 1);
            this.StandardButtonPanel.Margin = new Padding(0);
            this.StandardButtonPanel.Name = "StandardButtonPanel";
            this.StandardButtonPanel.Size = new System.Drawing.Size(96, 32);
            this.StandardButtonPanel.TabIndex = 2;
            
            // TimedReadButton
            this.TimedReadButton.BackgroundImage = ((Image)(resources.GetObject("TimedReadButton.BackgroundImage")));
            this.TimedReadButton.BackgroundImageLayout = ImageLayout.Center;
            this.TimedReadButton.FlatAppearance.BorderSize = 0;
            this.TimedReadButton.FlatStyle = FlatStyle.Flat;
            this.TimedReadButton.Location = new System.Drawing.Point(61, 1);
            this.TimedReadButton.Margin = new Padding(0);
            this.TimedReadButton.Name = "TimedReadButton";
            this.TimedReadButton.Size = new System.Drawing.Size(30, 30);
            this.TimedReadButton.TabIndex = 3;
            this.StandardButtonToolTip.SetToolTip(this.TimedReadButton, "Turn On Read Timer");
            this.TimedReadButton.UseVisualStyleBackColor = true;
            this.TimedReadButton.EnabledChanged += TimedReadButton_EnabledChanged;
            this.TimedReadButton.Click += TimedReadButton_Click;
            
            // CommunicationSettingsButton
            this.CommunicationSettingsButton.BackgroundImage = ((Image)(resources.GetObject("CommunicationSettingsButton.BackgroundImage")));
            this.CommunicationSettingsButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.CommunicationSettingsButton.FlatAppearance.BorderSize = 0;
            this.CommunicationSettingsButton.FlatStyle = FlatStyle.Flat;
            this.CommunicationSettingsButton.Location = new System.Drawing.Point(31, 1);
            this.CommunicationSettingsButton.Margin = new Padding(0);
            this.CommunicationSettingsButton.Name = "CommunicationSettingsButton";
            this.CommunicationSettingsButton.Size = new System.Drawing.Size(30, 30);
            this.CommunicationSettingsButton.TabIndex = 2;
            this.StandardButtonToolTip.SetToolTip(this.CommunicationSettingsButton, "CommunicationSettings");
            this.CommunicationSettingsButton.UseVisualStyleBackColor = true;
            this.CommunicationSettingsButton.Click += CommunicationSettingsButton_Click;
            
            // ConnectDisconnectButton
            this.ConnectDisconnectButton.BackgroundImage = ((Image)(resources.GetObject("ConnectDisconnectButton.BackgroundImage")));
            this.ConnectDisconnectButton.BackgroundImageLayout = ImageLayout.Center;
            this.ConnectDisconnectButton.FlatAppearance.BorderSize = 0;
            this.ConnectDisconnectButton.FlatStyle = FlatStyle.Flat;
            this.ConnectDisconnectButton.Location = new System.Drawing.Point(1, 1);
            this.ConnectDisconnectButton.Margin = new Padding(0);
            this.ConnectDisconnectButton.Name = "ConnectDisconnectButton";
            this.ConnectDisconnectButton.Size = new System.Drawing.Size(30, 30);
            this.ConnectDisconnectButton.TabIndex = 1;
            this.StandardButtonToolTip.SetToolTip(this.ConnectDisconnectButton, "Disconnect");
            this.ConnectDisconnectButton.UseVisualStyleBackColor = true;
            this.ConnectDisconnectButton.Click += ConnectDisconnectButton_Click;
            
            // BasicButtonPanel
            this.BasicButtonsFlowLayoutPanel.AutoSize = true;
            this.BasicButtonsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BasicButtonsFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.BasicButtonsFlowLayoutPanel.Location = new System.Drawing.Point(98, 1);
            this.BasicButtonsFlowLayoutPanel.Margin = new Padding(0);
            this.BasicButtonsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(32, 31);
            this.BasicButtonsFlowLayoutPanel.Name = "BasicButtonsFlowLayoutPanel";
            this.BasicButtonsFlowLayoutPanel.Size = new System.Drawing.Size(32, 31);
            this.BasicButtonsFlowLayoutPanel.TabIndex = 3;
            
            // MainVFPMenuStrip
            this.MainVFPMenuStrip.BackColor = System.Drawing.Color.Transparent;
            this.MainVFPMenuStrip.Items.AddRange(new ToolStripItem[] {
                vFPToolStripMenuItem,
                toolsToolStripMenuItem,
                advancedToolStripMenuItem,
                windowToolStripMenuItem,
                helpToolStripMenuItem});
            this.MainVFPMenuStrip.Location = new System.Drawing.Point(3, 20);
            this.MainVFPMenuStrip.Name = "MainVFPMenuStrip";
            this.MainVFPMenuStrip.Size = new System.Drawing.Size(946, 24);
            this.MainVFPMenuStrip.TabIndex = 0;
            
            // VFPToolStripMenuItem
            this.vFPToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.connectDisconnectToolStripMenuItem,
                this.settingsToolStripMenuItem,
                this.readTimerToolStripMenuItem,
                this.toolStripMenuItem2,
                this.printImageToolStripMenuItem,
                this.copyImageToClipboardToolStripMenuItem,
                this.toolStripMenuItem3,
                this.exitToolStripMenuItem});
            this.vFPToolStripMenuItem.Name = "vFPToolStripMenuItem";
            this.vFPToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.vFPToolStripMenuItem.Text = "VFP";
            
            // ConnectDisconnectToolStripMenuItem
            this.connectDisconnectToolStripMenuItem.Image = global::VFP.Properties.Resources.Disconnect;
            this.connectDisconnectToolStripMenuItem.Name = "connectDisconnectToolStripMenuItem";
            this.connectDisconnectToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.connectDisconnectToolStripMenuItem.Text = "Disconnect";
            this.connectDisconnectToolStripMenuItem.Click += connectDisconnectToolStripMenuItem_Click;
            
            // SettingsToolStripMenuItem
            this.settingsToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.settingsToolStripMenuItem.Image = global::VFP.Properties.Resources.Settings;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
            
            // ReadTimerToolStripMenuItem
            this.readTimerToolStripMenuItem.Image = global::VFP.Properties.Resources.Timer;
            this.readTimerToolStripMenuItem.Name = "readTimerToolStripMenuItem";
            this.readTimerToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.readTimerToolStripMenuItem.Text = "Turn Off Read Timer";
            this.readTimerToolStripMenuItem.Click += readTimerToolStripMenuItem_Click;

            // toolStripMenuItem2
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(206, 6);
            
            // PrintImageToolStripMenuItem
            this.printImageToolStripMenuItem.Name = "printImageToolStripMenuItem";
            this.printImageToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.printImageToolStripMenuItem.Text = "Print Image";
            this.printImageToolStripMenuItem.Visible = false;
            
            // CopyImageToClipboardToolStripMenuItem
            this.copyImageToClipboardToolStripMenuItem.Name = "copyImageToClipboardToolStripMenuItem";
            this.copyImageToClipboardToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyImageToClipboardToolStripMenuItem.Text = "Copy Image To Clipboard";
            this.copyImageToClipboardToolStripMenuItem.Visible = false;
            
            // toolStripMenuItem3
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(206, 6);
            
            // ExitToolStripMenuItem
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            
            // ToolsToolStripMenuItem
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            
            // AdvancedToolStripMenuItem
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.advancedToolStripMenuItem.Text = "Advanced";
            this.advancedToolStripMenuItem.Visible = false;
            
            // WindowToolStripMenuItem
            this.windowToolStripMenuItem.Enabled = false;
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            
            // HelpToolStripMenuItem
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            
            // aboutToolStripMenuItem
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            
            // ButtonPanel
            this.TopButtonsTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.TopButtonsTableLayoutPanel.ColumnCount = 4;
            this.TopButtonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.TopButtonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.TopButtonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.TopButtonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TopButtonsTableLayoutPanel.Controls.Add(this.AEModePictureBox, 3, 0);
            this.TopButtonsTableLayoutPanel.Controls.Add(this.StandardButtonPanel, 0, 0);
            this.TopButtonsTableLayoutPanel.Controls.Add(this.BasicButtonsFlowLayoutPanel, 1, 0);
            this.TopButtonsTableLayoutPanel.Controls.Add(this.AdvancedButtonsFlowLayoutPanel, 2, 0);
            this.TopButtonsTableLayoutPanel.Dock = DockStyle.Top;
            this.TopButtonsTableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.TopButtonsTableLayoutPanel.Location = new System.Drawing.Point(3, 44);
            this.TopButtonsTableLayoutPanel.Name = "TopButtonsTableLayoutPanel";
            this.TopButtonsTableLayoutPanel.RowCount = 1;
            this.TopButtonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 135F));
            this.TopButtonsTableLayoutPanel.Size = new System.Drawing.Size(946, 34);
            this.TopButtonsTableLayoutPanel.TabIndex = 0;
            
            // AEModePictureBox
            this.AEModePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AEModePictureBox.BackgroundImage = global::VFP.Properties.Resources.AELogo_Transparent;
            this.AEModePictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.AEModePictureBox.Location = new System.Drawing.Point(905, 4);
            this.AEModePictureBox.Name = "AEModePictureBox";
            this.AEModePictureBox.Size = new System.Drawing.Size(37, 27);
            this.AEModePictureBox.TabIndex = 5;
            this.AEModePictureBox.TabStop = false;
            this.AEModePictureBox.Visible = false;

            // MainVFPForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(952, 104);
            this.CloseBox = true;
            this.Controls.Add(this.TopButtonsTableLayoutPanel);
            this.Controls.Add(this.MainVFPMenuStrip);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 100);
            this.Name = "MainVFPForm";
            this.ShowInTaskbar = true;
            this.Text = "";
            this.FormClosing += MainVFPForm_FormClosing;
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.MainVFPMenuStrip, 0);
            this.Controls.SetChildIndex(this.TopButtonsTableLayoutPanel, 0);
            this.StandardButtonPanel.ResumeLayout(false);
            this.MainVFPMenuStrip.ResumeLayout(false);
            this.MainVFPMenuStrip.PerformLayout();
            this.TopButtonsTableLayoutPanel.ResumeLayout(false);
            this.TopButtonsTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.AEModePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
