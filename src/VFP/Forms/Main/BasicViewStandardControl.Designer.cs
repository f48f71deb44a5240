namespace VFP.Forms.Main
{
    partial class BasicViewStandardControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected BaseControls.AEGroupBox ControlRegModeGroupBox;
        protected BaseControls.AEButton ControlModeButton;
        protected BaseControls.AELabel ControlModeLabel;
        protected BaseControls.AEButton RegulationModeButton;
        protected BaseControls.AELabel RegulationModeLabel;
        protected BaseControls.AEGroupBox FrequencySetpointSliderGroupBox;
        protected System.Windows.Forms.ContextMenuStrip ControlModeContextMenuStrip;
        protected System.Windows.Forms.ContextMenuStrip RegulationModeContextMenuStrip;
        protected BaseControls.AELabel OperatingFrequencyLabel;
        protected BaseControls.AELabel FrequencyLabel;
        protected BaseControls.AELabel MHzLabel;
        protected BaseControls.AENumericUpDown SetpointNumUpDown;
        protected BaseControls.AEScrollBar SetpointScrollbar;
        protected BaseControls.AELabel SetpointLabel;
        protected BaseControls.AEGroupBox MainGroupBox;
        protected BaseControls.AELabel SetpointTextBox;
        protected BaseControls.AELabel DeliveredPowerTextBox;
        protected BaseControls.AELabel ReflectedPowerTextBox;
        protected BaseControls.AELabel ForwardPowerTextBox;
        protected BaseControls.AEProgressBar ForwardPowerProgressBar;
        protected BaseControls.AELabel ForwardPowerLabel;
        protected BaseControls.AELabel ForwardPowerUnitLabel;
        protected BaseControls.AELabel ReflectedPowerLabel;
        protected BaseControls.AEProgressBar ReflectedPowerProgressBar;
        protected BaseControls.AELabel ReflectedPowerUnitLabel;
        protected BaseControls.AELabel DeliveredPowerLabel;
        protected BaseControls.AEProgressBar DeliveredPowerProgressBar;
        protected BaseControls.AELabel DeliveredPowerUnitLabel;
        protected BaseControls.AELabel SetpointUnitLabel;
        protected BaseControls.AELabel SetpointReadoutLabel;
        protected BaseControls.AEProgressBar SetpointProgressBar;
        protected BaseControls.AEGroupBox ControlGroupBox;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected BaseControls.AERadioButton OnButton;
        protected BaseControls.AERadioButton OffButton;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.FlowLayoutPanel IndicatorsFlowLayoutPanel;
        protected BaseControls.AEPanelMeter FrequencyPanelMeter;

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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.IndicatorsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ControlModeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RegulationModeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ControlGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.OnButton = new VFP.Forms.BaseControls.AERadioButton();
            this.OffButton = new VFP.Forms.BaseControls.AERadioButton();
            this.ControlRegModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.RegulationModeButton = new VFP.Forms.BaseControls.AEButton();
            this.RegulationModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.ControlModeButton = new VFP.Forms.BaseControls.AEButton();
            this.ControlModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ReflectedPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.DeliveredPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointReadoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.FrequencySetpointSliderGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FrequencyPanelMeter = new VFP.Forms.BaseControls.AEPanelMeter();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MHzLabel = new VFP.Forms.BaseControls.AELabel();
            this.OperatingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.ControlGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.ControlRegModeGroupBox.SuspendLayout();
            this.MainGroupBox.SuspendLayout();
            this.FrequencySetpointSliderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.IndicatorsFlowLayoutPanel, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ControlGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ControlRegModeGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.MainGroupBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.FrequencySetpointSliderGroupBox, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(950, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // IndicatorsFlowLayoutPanel
            // 
            this.IndicatorsFlowLayoutPanel.AutoSize = true;
            this.IndicatorsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.IndicatorsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.IndicatorsFlowLayoutPanel.Location = new System.Drawing.Point(828, 2);
            this.IndicatorsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.IndicatorsFlowLayoutPanel.MinimumSize = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.Name = "IndicatorsFlowLayoutPanel";
            this.IndicatorsFlowLayoutPanel.Size = new System.Drawing.Size(120, 30);
            this.IndicatorsFlowLayoutPanel.TabIndex = 65;
            // 
            // ControlModeContextMenuStrip
            // 
            this.ControlModeContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.ControlModeContextMenuStrip.Name = "ControlModeContextMenuStrip";
            this.ControlModeContextMenuStrip.ShowImageMargin = false;
            this.ControlModeContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // RegulationModeContextMenuStrip
            // 
            this.RegulationModeContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(202)))));
            this.RegulationModeContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.RegulationModeContextMenuStrip.Name = "RegulationModeContextMenuStrip";
            this.RegulationModeContextMenuStrip.ShowImageMargin = false;
            this.RegulationModeContextMenuStrip.Size = new System.Drawing.Size(36, 4);
            // 
            // ControlGroupBox
            // 
            this.ControlGroupBox.BorderWidth = 1F;
            this.ControlGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.ControlGroupBox.Location = new System.Drawing.Point(3, 3);
            this.ControlGroupBox.Name = "ControlGroupBox";
            this.ControlGroupBox.Size = new System.Drawing.Size(112, 94);
            this.ControlGroupBox.TabIndex = 4;
            this.ControlGroupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.OnButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.OffButton, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(109, 48);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // OnButton
            // 
            this.OnButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.OnButton.BackgroundImage = global::VFP.Properties.Resources.ON_Idle;
            this.OnButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OnButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnButton.Location = new System.Drawing.Point(3, 3);
            this.OnButton.MonitorModeDependent = true;
            this.OnButton.Name = "OnButton";
            this.OnButton.Size = new System.Drawing.Size(48, 42);
            this.OnButton.TabIndex = 0;
            this.OnButton.UseVisualStyleBackColor = true;
            this.OnButton.CheckedChanged += new System.EventHandler(this.OnButton_CheckedChanged);
            this.OnButton.Click += new System.EventHandler(this.OnButton_Click);
            // 
            // OffButton
            // 
            this.OffButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.OffButton.BackgroundImage = global::VFP.Properties.Resources.OFF;
            this.OffButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OffButton.Checked = true;
            this.OffButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OffButton.Location = new System.Drawing.Point(57, 3);
            this.OffButton.MonitorModeDependent = true;
            this.OffButton.Name = "OffButton";
            this.OffButton.Size = new System.Drawing.Size(49, 42);
            this.OffButton.TabIndex = 1;
            this.OffButton.TabStop = true;
            this.OffButton.UseVisualStyleBackColor = true;
            this.OffButton.CheckedChanged += new System.EventHandler(this.OffButton_CheckedChanged);
            this.OffButton.Click += new System.EventHandler(this.OffButton_Click);
            // 
            // ControlRegModeGroupBox
            // 
            this.ControlRegModeGroupBox.BorderWidth = 1F;
            this.ControlRegModeGroupBox.Controls.Add(this.RegulationModeButton);
            this.ControlRegModeGroupBox.Controls.Add(this.RegulationModeLabel);
            this.ControlRegModeGroupBox.Controls.Add(this.ControlModeButton);
            this.ControlRegModeGroupBox.Controls.Add(this.ControlModeLabel);
            this.ControlRegModeGroupBox.Location = new System.Drawing.Point(121, 3);
            this.ControlRegModeGroupBox.Name = "ControlRegModeGroupBox";
            this.ControlRegModeGroupBox.Size = new System.Drawing.Size(102, 94);
            this.ControlRegModeGroupBox.TabIndex = 0;
            this.ControlRegModeGroupBox.TabStop = false;
            // 
            // RegulationModeButton
            // 
            this.RegulationModeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegulationModeButton.Location = new System.Drawing.Point(9, 65);
            this.RegulationModeButton.MonitorModeDependent = true;
            this.RegulationModeButton.Name = "RegulationModeButton";
            this.RegulationModeButton.Size = new System.Drawing.Size(81, 23);
            this.RegulationModeButton.TabIndex = 5;
            this.RegulationModeButton.UseVisualStyleBackColor = false;
            this.RegulationModeButton.Click += new System.EventHandler(this.RegulationModeButton_Click);
            // 
            // RegulationModeLabel
            // 
            this.RegulationModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegulationModeLabel.Location = new System.Drawing.Point(2, 45);
            this.RegulationModeLabel.Name = "RegulationModeLabel";
            this.RegulationModeLabel.Size = new System.Drawing.Size(93, 18);
            this.RegulationModeLabel.TabIndex = 4;
            this.RegulationModeLabel.Text = "Reg Mode";
            this.RegulationModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ControlModeButton
            // 
            this.ControlModeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlModeButton.Location = new System.Drawing.Point(9, 19);
            this.ControlModeButton.MonitorModeDependent = true;
            this.ControlModeButton.Name = "ControlModeButton";
            this.ControlModeButton.Size = new System.Drawing.Size(81, 23);
            this.ControlModeButton.TabIndex = 3;
            this.ControlModeButton.UseVisualStyleBackColor = false;
            this.ControlModeButton.Click += new System.EventHandler(this.ControlModeButton_Click);
            // 
            // ControlModeLabel
            // 
            this.ControlModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ControlModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlModeLabel.Location = new System.Drawing.Point(3, 2);
            this.ControlModeLabel.Name = "ControlModeLabel";
            this.ControlModeLabel.Size = new System.Drawing.Size(84, 18);
            this.ControlModeLabel.TabIndex = 2;
            this.ControlModeLabel.Text = "Control Mode";
            this.ControlModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.SetpointTextBox);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.MainGroupBox.Controls.Add(this.ForwardPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointReadoutLabel);
            this.MainGroupBox.Controls.Add(this.SetpointProgressBar);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(529, 3);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.MainGroupBox.Size = new System.Drawing.Size(294, 94);
            this.MainGroupBox.TabIndex = 2;
            this.MainGroupBox.TabStop = false;
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointTextBox.BackColor = System.Drawing.Color.White;
            this.SetpointTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SetpointTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointTextBox.Location = new System.Drawing.Point(211, 68);
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.Size = new System.Drawing.Size(52, 18);
            this.SetpointTextBox.TabIndex = 60;
            this.SetpointTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerTextBox
            // 
            this.DeliveredPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerTextBox.BackColor = System.Drawing.Color.White;
            this.DeliveredPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeliveredPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerTextBox.Location = new System.Drawing.Point(211, 48);
            this.DeliveredPowerTextBox.Name = "DeliveredPowerTextBox";
            this.DeliveredPowerTextBox.Size = new System.Drawing.Size(52, 18);
            this.DeliveredPowerTextBox.TabIndex = 59;
            this.DeliveredPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerTextBox
            // 
            this.ReflectedPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ReflectedPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReflectedPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerTextBox.Location = new System.Drawing.Point(211, 28);
            this.ReflectedPowerTextBox.Name = "ReflectedPowerTextBox";
            this.ReflectedPowerTextBox.Size = new System.Drawing.Size(52, 18);
            this.ReflectedPowerTextBox.TabIndex = 58;
            this.ReflectedPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerTextBox
            // 
            this.ForwardPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ForwardPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForwardPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerTextBox.Location = new System.Drawing.Point(211, 8);
            this.ForwardPowerTextBox.Name = "ForwardPowerTextBox";
            this.ForwardPowerTextBox.Size = new System.Drawing.Size(52, 18);
            this.ForwardPowerTextBox.TabIndex = 57;
            this.ForwardPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerProgressBar
            // 
            this.ForwardPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerProgressBar.Location = new System.Drawing.Point(36, 8);
            this.ForwardPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ForwardPowerProgressBar.Name = "ForwardPowerProgressBar";
            this.ForwardPowerProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ForwardPowerProgressBar.Size = new System.Drawing.Size(169, 18);
            this.ForwardPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ForwardPowerProgressBar.TabIndex = 46;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerLabel.Location = new System.Drawing.Point(3, 9);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(32, 13);
            this.ForwardPowerLabel.TabIndex = 45;
            this.ForwardPowerLabel.Text = "FWD";
            // 
            // ForwardPowerUnitLabel
            // 
            this.ForwardPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerUnitLabel.AutoSize = true;
            this.ForwardPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerUnitLabel.Location = new System.Drawing.Point(264, 9);
            this.ForwardPowerUnitLabel.Name = "ForwardPowerUnitLabel";
            this.ForwardPowerUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.ForwardPowerUnitLabel.TabIndex = 47;
            this.ForwardPowerUnitLabel.Text = "W";
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(3, 29);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(27, 13);
            this.ReflectedPowerLabel.TabIndex = 48;
            this.ReflectedPowerLabel.Text = "RFL";
            // 
            // ReflectedPowerProgressBar
            // 
            this.ReflectedPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerProgressBar.Location = new System.Drawing.Point(36, 28);
            this.ReflectedPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ReflectedPowerProgressBar.Name = "ReflectedPowerProgressBar";
            this.ReflectedPowerProgressBar.Size = new System.Drawing.Size(169, 18);
            this.ReflectedPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ReflectedPowerProgressBar.TabIndex = 49;
            // 
            // ReflectedPowerUnitLabel
            // 
            this.ReflectedPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerUnitLabel.AutoSize = true;
            this.ReflectedPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerUnitLabel.Location = new System.Drawing.Point(264, 29);
            this.ReflectedPowerUnitLabel.Name = "ReflectedPowerUnitLabel";
            this.ReflectedPowerUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.ReflectedPowerUnitLabel.TabIndex = 50;
            this.ReflectedPowerUnitLabel.Text = "W";
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.AutoSize = true;
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(3, 49);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(28, 13);
            this.DeliveredPowerLabel.TabIndex = 51;
            this.DeliveredPowerLabel.Text = "DEL";
            // 
            // DeliveredPowerProgressBar
            // 
            this.DeliveredPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerProgressBar.Location = new System.Drawing.Point(36, 48);
            this.DeliveredPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.DeliveredPowerProgressBar.Name = "DeliveredPowerProgressBar";
            this.DeliveredPowerProgressBar.Size = new System.Drawing.Size(169, 18);
            this.DeliveredPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DeliveredPowerProgressBar.TabIndex = 52;
            // 
            // DeliveredPowerUnitLabel
            // 
            this.DeliveredPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerUnitLabel.AutoSize = true;
            this.DeliveredPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerUnitLabel.Location = new System.Drawing.Point(264, 49);
            this.DeliveredPowerUnitLabel.Name = "DeliveredPowerUnitLabel";
            this.DeliveredPowerUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.DeliveredPowerUnitLabel.TabIndex = 53;
            this.DeliveredPowerUnitLabel.Text = "W";
            // 
            // SetpointUnitLabel
            // 
            this.SetpointUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointUnitLabel.AutoSize = true;
            this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointUnitLabel.Location = new System.Drawing.Point(264, 69);
            this.SetpointUnitLabel.Name = "SetpointUnitLabel";
            this.SetpointUnitLabel.Size = new System.Drawing.Size(18, 15);
            this.SetpointUnitLabel.TabIndex = 56;
            this.SetpointUnitLabel.Text = "W";
            // 
            // SetpointReadoutLabel
            // 
            this.SetpointReadoutLabel.AutoSize = true;
            this.SetpointReadoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointReadoutLabel.Location = new System.Drawing.Point(3, 69);
            this.SetpointReadoutLabel.Name = "SetpointReadoutLabel";
            this.SetpointReadoutLabel.Size = new System.Drawing.Size(21, 13);
            this.SetpointReadoutLabel.TabIndex = 54;
            this.SetpointReadoutLabel.Text = "SP";
            // 
            // SetpointProgressBar
            // 
            this.SetpointProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointProgressBar.Location = new System.Drawing.Point(36, 68);
            this.SetpointProgressBar.MarqueeAnimationSpeed = 0;
            this.SetpointProgressBar.Name = "SetpointProgressBar";
            this.SetpointProgressBar.Size = new System.Drawing.Size(169, 18);
            this.SetpointProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.SetpointProgressBar.TabIndex = 55;
            // 
            // FrequencySetpointSliderGroupBox
            // 
            this.FrequencySetpointSliderGroupBox.BorderWidth = 1F;
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.FrequencyPanelMeter);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.SetpointLabel);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.SetpointNumUpDown);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.SetpointScrollbar);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.FrequencyLabel);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.MHzLabel);
            this.FrequencySetpointSliderGroupBox.Controls.Add(this.OperatingFrequencyLabel);
            this.FrequencySetpointSliderGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.FrequencySetpointSliderGroupBox.Location = new System.Drawing.Point(229, 3);
            this.FrequencySetpointSliderGroupBox.Name = "FrequencySetpointSliderGroupBox";
            this.FrequencySetpointSliderGroupBox.Size = new System.Drawing.Size(294, 94);
            this.FrequencySetpointSliderGroupBox.TabIndex = 1;
            this.FrequencySetpointSliderGroupBox.TabStop = false;
            // 
            // FrequencyPanelMeter
            // 
            this.FrequencyPanelMeter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyPanelMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FrequencyPanelMeter.Location = new System.Drawing.Point(3, 19);
            this.FrequencyPanelMeter.Margin = new System.Windows.Forms.Padding(0);
            this.FrequencyPanelMeter.Name = "FrequencyPanelMeter";
            this.FrequencyPanelMeter.Size = new System.Drawing.Size(203, 23);
            this.FrequencyPanelMeter.TabIndex = 65;
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointLabel.Location = new System.Drawing.Point(6, 50);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(46, 13);
            this.SetpointLabel.TabIndex = 64;
            this.SetpointLabel.Text = "Setpoint";
            // 
            // SetpointNumUpDown
            // 
            this.SetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointNumUpDown.Location = new System.Drawing.Point(209, 64);
            this.SetpointNumUpDown.MonitorModeDependent = true;
            this.SetpointNumUpDown.Name = "SetpointNumUpDown";
            this.SetpointNumUpDown.Size = new System.Drawing.Size(75, 20);
            this.SetpointNumUpDown.TabIndex = 62;
            this.SetpointNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointNumUpDown.ValueChanged += new System.EventHandler(this.SetpointNumUpDown_ValueChanged);
            // 
            // SetpointScrollbar
            // 
            this.SetpointScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointScrollbar.LargeChange = 100;
            this.SetpointScrollbar.Location = new System.Drawing.Point(3, 65);
            this.SetpointScrollbar.MonitorModeDependent = true;
            this.SetpointScrollbar.Name = "SetpointScrollbar";
            this.SetpointScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.SetpointScrollbar.Size = new System.Drawing.Size(203, 19);
            this.SetpointScrollbar.SmallChange = 10;
            this.SetpointScrollbar.TabIndex = 61;
            this.SetpointScrollbar.ValueChanged += new System.EventHandler(this.SetpointScrollbar_ValueChanged);
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyLabel.BackColor = System.Drawing.Color.White;
            this.FrequencyLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(209, 19);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(50, 23);
            this.FrequencyLabel.TabIndex = 60;
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MHzLabel
            // 
            this.MHzLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MHzLabel.AutoSize = true;
            this.MHzLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MHzLabel.Location = new System.Drawing.Point(259, 22);
            this.MHzLabel.Name = "MHzLabel";
            this.MHzLabel.Size = new System.Drawing.Size(33, 15);
            this.MHzLabel.TabIndex = 59;
            this.MHzLabel.Text = "MHz";
            // 
            // OperatingFrequencyLabel
            // 
            this.OperatingFrequencyLabel.AutoSize = true;
            this.OperatingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OperatingFrequencyLabel.Location = new System.Drawing.Point(6, 5);
            this.OperatingFrequencyLabel.Name = "OperatingFrequencyLabel";
            this.OperatingFrequencyLabel.Size = new System.Drawing.Size(57, 13);
            this.OperatingFrequencyLabel.TabIndex = 3;
            this.OperatingFrequencyLabel.Text = "Frequency";
            // 
            // BasicViewStandardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BasicViewStandardControl";
            this.Size = new System.Drawing.Size(950, 100);
            this.VisibleChanged += new System.EventHandler(this.BasicViewStandardControl_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ControlGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ControlRegModeGroupBox.ResumeLayout(false);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.FrequencySetpointSliderGroupBox.ResumeLayout(false);
            this.FrequencySetpointSliderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
