namespace VFP.Forms.Technical.UserCard
{
    partial class UserCardBaseControl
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
            this.ModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.CalibrationRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.NormalRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.UserCardTabControl = new VFP.Forms.BaseControls.AETabControl();
            this.LatchTabPage = new VFP.Forms.BaseControls.AETabPage();
            this.LatchFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.InputTabPage = new VFP.Forms.BaseControls.AETabPage();
            this.InputFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.OutputTabPage = new VFP.Forms.BaseControls.AETabPage();
            this.OutputFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.ModeGroupBox.SuspendLayout();
            this.UserCardTabControl.SuspendLayout();
            this.LatchTabPage.SuspendLayout();
            this.InputTabPage.SuspendLayout();
            this.OutputTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ModeGroupBox
            // 
            this.ModeGroupBox.Controls.Add(this.CalibrationRadioButton);
            this.ModeGroupBox.Controls.Add(this.NormalRadioButton);
            this.ModeGroupBox.Location = new System.Drawing.Point(20, 20);
            this.ModeGroupBox.Name = "ModeGroupBox";
            this.ModeGroupBox.Size = new System.Drawing.Size(149, 71);
            this.ModeGroupBox.TabIndex = 0;
            this.ModeGroupBox.TabStop = false;
            this.ModeGroupBox.Text = "Mode";
            // 
            // CalibrationRadioButton
            // 
            this.CalibrationRadioButton.AutoSize = true;
            this.CalibrationRadioButton.Location = new System.Drawing.Point(6, 42);
            this.CalibrationRadioButton.Name = "CalibrationRadioButton";
            this.CalibrationRadioButton.Size = new System.Drawing.Size(73, 17);
            this.CalibrationRadioButton.TabIndex = 1;
            this.CalibrationRadioButton.TabStop = true;
            this.CalibrationRadioButton.Text = "Calibration";
            this.CalibrationRadioButton.UseVisualStyleBackColor = true;
            this.CalibrationRadioButton.CheckedChanged += new System.EventHandler(this.CalibrationRadioButton_CheckChanged);
            // 
            // NormalRadioButton
            // 
            this.NormalRadioButton.AutoSize = true;
            this.NormalRadioButton.Location = new System.Drawing.Point(6, 19);
            this.NormalRadioButton.Name = "NormalRadioButton";
            this.NormalRadioButton.Size = new System.Drawing.Size(57, 17);
            this.NormalRadioButton.TabIndex = 0;
            this.NormalRadioButton.TabStop = true;
            this.NormalRadioButton.Text = "Normal";
            this.NormalRadioButton.UseVisualStyleBackColor = true;
            this.NormalRadioButton.CheckedChanged += new System.EventHandler(this.NormalRadioButton_CheckChanged);
            // 
            // UserCardTabControl
            // 
            this.UserCardTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UserCardTabControl.Controls.Add(this.LatchTabPage);
            this.UserCardTabControl.Controls.Add(this.InputTabPage);
            this.UserCardTabControl.Controls.Add(this.OutputTabPage);
            this.UserCardTabControl.HotTrack = true;
            this.UserCardTabControl.Location = new System.Drawing.Point(3, 100);
            this.UserCardTabControl.Multiline = true;
            this.UserCardTabControl.Name = "UserCardTabControl";
            this.UserCardTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.UserCardTabControl.SelectedIndex = 0;
            this.UserCardTabControl.Size = new System.Drawing.Size(594, 480);
            this.UserCardTabControl.TabIndex = 2;
            this.UserCardTabControl.SelectedIndexChanged += new System.EventHandler(this.UserCardTabControl_SelectedIndexChanged);
            // 
            // LatchTabPage
            // 
            this.LatchTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.LatchTabPage.Controls.Add(this.LatchFlowLayoutPanel);
            this.LatchTabPage.Location = new System.Drawing.Point(4, 23);
            this.LatchTabPage.Name = "LatchTabPage";
            this.LatchTabPage.Size = new System.Drawing.Size(586, 453);
            this.LatchTabPage.TabIndex = 0;
            this.LatchTabPage.Text = "Latch";
            this.LatchTabPage.UseVisualStyleBackColor = true;
            // 
            // LatchFlowLayoutPanel
            // 
            this.LatchFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.TopLeft;
            this.LatchFlowLayoutPanel.AutoSize = true;
            this.LatchFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LatchFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LatchFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.LatchFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.LatchFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LatchFlowLayoutPanel.Name = "LatchFlowLayoutPanel";
            this.LatchFlowLayoutPanel.Size = new System.Drawing.Size(586, 453);
            this.LatchFlowLayoutPanel.TabIndex = 5;
            this.LatchFlowLayoutPanel.WrapContents = true;
            // 
            // InputTabPage
            // 
            this.InputTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.InputTabPage.Controls.Add(this.InputFlowLayoutPanel);
            this.InputTabPage.Location = new System.Drawing.Point(4, 26);
            this.InputTabPage.Name = "InputTabPage";
            this.InputTabPage.Size = new System.Drawing.Size(586, 450);
            this.InputTabPage.TabIndex = 1;
            this.InputTabPage.Text = "Input";
            this.InputTabPage.UseVisualStyleBackColor = true;
            // 
            // InputFlowLayoutPanel
            // 
            this.InputFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.TopLeft;
            this.InputFlowLayoutPanel.AutoSize = true;
            this.InputFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InputFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.InputFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.InputFlowLayoutPanel.Name = "InputFlowLayoutPanel";
            this.InputFlowLayoutPanel.Size = new System.Drawing.Size(586, 450);
            this.InputFlowLayoutPanel.TabIndex = 5;
            this.InputFlowLayoutPanel.WrapContents = true;
            // 
            // OutputTabPage
            // 
            this.OutputTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.OutputTabPage.Controls.Add(this.OutputFlowLayoutPanel);
            this.OutputTabPage.Location = new System.Drawing.Point(4, 23);
            this.OutputTabPage.Name = "OutputTabPage";
            this.OutputTabPage.Size = new System.Drawing.Size(586, 453);
            this.OutputTabPage.TabIndex = 2;
            this.OutputTabPage.Text = "Output";
            this.OutputTabPage.UseVisualStyleBackColor = true;
            // 
            // OutputFlowLayoutPanel
            // 
            this.OutputFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.TopLeft;
            this.OutputFlowLayoutPanel.AutoSize = true;
            this.OutputFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.OutputFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutputFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.OutputFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.OutputFlowLayoutPanel.Name = "OutputFlowLayoutPanel";
            this.OutputFlowLayoutPanel.Size = new System.Drawing.Size(586, 453);
            this.OutputFlowLayoutPanel.TabIndex = 4;
            this.OutputFlowLayoutPanel.WrapContents = true;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(230, 40);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 0;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(230, 59);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 3;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // UserCardBaseControl
            // 
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.AutoRefreshCheckBox);
            this.Controls.Add(this.UserCardTabControl);
            this.Controls.Add(this.ModeGroupBox);
            this.Name = "UserCardBaseControl";
            this.Size = new System.Drawing.Size(600, 600);
            this.ModeGroupBox.ResumeLayout(false);
            this.ModeGroupBox.PerformLayout();
            this.UserCardTabControl.ResumeLayout(false);
            this.LatchTabPage.ResumeLayout(false);
            this.LatchTabPage.PerformLayout();
            this.InputTabPage.ResumeLayout(false);
            this.InputTabPage.PerformLayout();
            this.OutputTabPage.ResumeLayout(false);
            this.OutputTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private VFP.Forms.BaseControls.AETabPage LatchTabPage;
        private VFP.Forms.BaseControls.AETabPage InputTabPage;
        private VFP.Forms.BaseControls.AETabPage OutputTabPage;
        protected VFP.Forms.BaseControls.AEGroupBox ModeGroupBox;
        protected VFP.Forms.BaseControls.AERadioButton CalibrationRadioButton;
        protected VFP.Forms.BaseControls.AERadioButton NormalRadioButton;
        protected VFP.Forms.BaseControls.AETabControl UserCardTabControl;
        protected VFP.Forms.BaseControls.AEFlowLayoutPanel InputFlowLayoutPanel;
        protected VFP.Forms.BaseControls.AEFlowLayoutPanel OutputFlowLayoutPanel;
        protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
        protected VFP.Forms.BaseControls.AEButton RefreshButton;
        protected VFP.Forms.BaseControls.AEFlowLayoutPanel LatchFlowLayoutPanel;
    }
}
