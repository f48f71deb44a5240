namespace VFP.Forms.Configuration.Network
{
	partial class NetworkControl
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
			this.NetworkGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.PHYLabel = new VFP.Forms.BaseControls.AELabel();
			this.DNSConfigLabel = new VFP.Forms.BaseControls.AELabel();
			this.DNSConfigComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.DNSIPAddressLabel = new VFP.Forms.BaseControls.AELabel();
			this.DNSIPAddress3TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DNSIPAddress2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DNSIPAddress1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DNSIPAddress0TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DotLabel12 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel11 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel10 = new VFP.Forms.BaseControls.AELabel();
			this.DomainNameTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DomainNameLabel = new VFP.Forms.BaseControls.AELabel();
			this.DHCPLabel = new VFP.Forms.BaseControls.AELabel();
			this.DHCPComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.GatewayLabel = new VFP.Forms.BaseControls.AELabel();
			this.Gateway3TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Gateway2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Gateway1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Gateway0TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DotLabel9 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel8 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel7 = new VFP.Forms.BaseControls.AELabel();
			this.label1 = new VFP.Forms.BaseControls.AELabel();
			this.IPAddressLabel = new VFP.Forms.BaseControls.AELabel();
			this.SubnetMask3TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.SubnetMask2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.SubnetMask1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.SubnetMask0TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.IPAddress3TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.IPAddress2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.IPAddress1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.IPAddress0TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.DotLabel6 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel5 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel4 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel3 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel2 = new VFP.Forms.BaseControls.AELabel();
			this.DotLabel1 = new VFP.Forms.BaseControls.AELabel();
			this.MacID5TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.MacID4TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.MacID3TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.MacID2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.MacID1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.MacID0TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.MacIDLabel = new VFP.Forms.BaseControls.AELabel();
			this.UnitNameTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.UnitNameLabel = new VFP.Forms.BaseControls.AELabel();
			this.NetworkGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// NetworkGroupBox
			// 
			this.NetworkGroupBox.BorderWidth = 1F;
			this.NetworkGroupBox.Controls.Add(this.PHYLabel);
			this.NetworkGroupBox.Controls.Add(this.DNSConfigLabel);
			this.NetworkGroupBox.Controls.Add(this.DNSConfigComboBox);
			this.NetworkGroupBox.Controls.Add(this.DNSIPAddressLabel);
			this.NetworkGroupBox.Controls.Add(this.DNSIPAddress3TextBox);
			this.NetworkGroupBox.Controls.Add(this.DNSIPAddress2TextBox);
			this.NetworkGroupBox.Controls.Add(this.DNSIPAddress1TextBox);
			this.NetworkGroupBox.Controls.Add(this.DNSIPAddress0TextBox);
			this.NetworkGroupBox.Controls.Add(this.DotLabel12);
			this.NetworkGroupBox.Controls.Add(this.DotLabel11);
			this.NetworkGroupBox.Controls.Add(this.DotLabel10);
			this.NetworkGroupBox.Controls.Add(this.DomainNameTextBox);
			this.NetworkGroupBox.Controls.Add(this.DomainNameLabel);
			this.NetworkGroupBox.Controls.Add(this.DHCPLabel);
			this.NetworkGroupBox.Controls.Add(this.DHCPComboBox);
			this.NetworkGroupBox.Controls.Add(this.GatewayLabel);
			this.NetworkGroupBox.Controls.Add(this.Gateway3TextBox);
			this.NetworkGroupBox.Controls.Add(this.Gateway2TextBox);
			this.NetworkGroupBox.Controls.Add(this.Gateway1TextBox);
			this.NetworkGroupBox.Controls.Add(this.Gateway0TextBox);
			this.NetworkGroupBox.Controls.Add(this.DotLabel9);
			this.NetworkGroupBox.Controls.Add(this.DotLabel8);
			this.NetworkGroupBox.Controls.Add(this.DotLabel7);
			this.NetworkGroupBox.Controls.Add(this.label1);
			this.NetworkGroupBox.Controls.Add(this.IPAddressLabel);
			this.NetworkGroupBox.Controls.Add(this.SubnetMask3TextBox);
			this.NetworkGroupBox.Controls.Add(this.SubnetMask2TextBox);
			this.NetworkGroupBox.Controls.Add(this.SubnetMask1TextBox);
			this.NetworkGroupBox.Controls.Add(this.SubnetMask0TextBox);
			this.NetworkGroupBox.Controls.Add(this.IPAddress3TextBox);
			this.NetworkGroupBox.Controls.Add(this.IPAddress2TextBox);
			this.NetworkGroupBox.Controls.Add(this.IPAddress1TextBox);
			this.NetworkGroupBox.Controls.Add(this.IPAddress0TextBox);
			this.NetworkGroupBox.Controls.Add(this.DotLabel6);
			this.NetworkGroupBox.Controls.Add(this.DotLabel5);
			this.NetworkGroupBox.Controls.Add(this.DotLabel4);
			this.NetworkGroupBox.Controls.Add(this.DotLabel3);
			this.NetworkGroupBox.Controls.Add(this.DotLabel2);
			this.NetworkGroupBox.Controls.Add(this.DotLabel1);
			this.NetworkGroupBox.Controls.Add(this.MacID5TextBox);
			this.NetworkGroupBox.Controls.Add(this.MacID4TextBox);
			this.NetworkGroupBox.Controls.Add(this.MacID3TextBox);
			this.NetworkGroupBox.Controls.Add(this.MacID2TextBox);
			this.NetworkGroupBox.Controls.Add(this.MacID1TextBox);
			this.NetworkGroupBox.Controls.Add(this.MacID0TextBox);
			this.NetworkGroupBox.Controls.Add(this.MacIDLabel);
			this.NetworkGroupBox.Controls.Add(this.UnitNameTextBox);
			this.NetworkGroupBox.Controls.Add(this.UnitNameLabel);
			this.NetworkGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NetworkGroupBox.Location = new System.Drawing.Point(0, 0);
			this.NetworkGroupBox.Name = "NetworkGroupBox";
			this.NetworkGroupBox.Size = new System.Drawing.Size(375, 381);
			this.NetworkGroupBox.TabIndex = 0;
			this.NetworkGroupBox.TabStop = false;
			this.NetworkGroupBox.Text = "Network";
			// 
			// PHYLabel
			// 
			this.PHYLabel.AutoSize = true;
			this.PHYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.PHYLabel.Location = new System.Drawing.Point(118, 338);
			this.PHYLabel.Name = "PHYLabel";
			this.PHYLabel.Size = new System.Drawing.Size(0, 13);
			this.PHYLabel.TabIndex = 48;
			// 
			// DNSConfigLabel
			// 
			this.DNSConfigLabel.AutoSize = true;
			this.DNSConfigLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DNSConfigLabel.Location = new System.Drawing.Point(25, 306);
			this.DNSConfigLabel.Name = "DNSConfigLabel";
			this.DNSConfigLabel.Size = new System.Drawing.Size(63, 13);
			this.DNSConfigLabel.TabIndex = 47;
			this.DNSConfigLabel.Text = "DNS Config";
			// 
			// DNSConfigComboBox
			// 
			this.DNSConfigComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DNSConfigComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DNSConfigComboBox.FormattingEnabled = true;
			this.DNSConfigComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
			this.DNSConfigComboBox.Location = new System.Drawing.Point(150, 303);
			this.DNSConfigComboBox.MonitorModeDependent = true;
			this.DNSConfigComboBox.Name = "DNSConfigComboBox";
			this.DNSConfigComboBox.Size = new System.Drawing.Size(121, 21);
			this.DNSConfigComboBox.TabIndex = 25;
			this.DNSConfigComboBox.SelectedIndexChanged += new System.EventHandler(this.DNSConfigComboBox_SelectedIndexChanged);
			// 
			// DNSIPAddressLabel
			// 
			this.DNSIPAddressLabel.AutoSize = true;
			this.DNSIPAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DNSIPAddressLabel.Location = new System.Drawing.Point(25, 280);
			this.DNSIPAddressLabel.Name = "DNSIPAddressLabel";
			this.DNSIPAddressLabel.Size = new System.Drawing.Size(84, 13);
			this.DNSIPAddressLabel.TabIndex = 45;
			this.DNSIPAddressLabel.Text = "DNS IP Address";
			// 
			// DNSIPAddress3TextBox
			// 
			this.DNSIPAddress3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DNSIPAddress3TextBox.Location = new System.Drawing.Point(149, 277);
			this.DNSIPAddress3TextBox.MaxLength = 3;
			this.DNSIPAddress3TextBox.MonitorModeDependent = true;
			this.DNSIPAddress3TextBox.Name = "DNSIPAddress3TextBox";
			this.DNSIPAddress3TextBox.Size = new System.Drawing.Size(30, 20);
			this.DNSIPAddress3TextBox.TabIndex = 21;
			this.DNSIPAddress3TextBox.TextChanged += new System.EventHandler(this.DNSIPAddressTextBoxes_TextChanged);
			this.DNSIPAddress3TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.DNSIPAddress3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// DNSIPAddress2TextBox
			// 
			this.DNSIPAddress2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DNSIPAddress2TextBox.Location = new System.Drawing.Point(186, 277);
			this.DNSIPAddress2TextBox.MaxLength = 3;
			this.DNSIPAddress2TextBox.MonitorModeDependent = true;
			this.DNSIPAddress2TextBox.Name = "DNSIPAddress2TextBox";
			this.DNSIPAddress2TextBox.Size = new System.Drawing.Size(30, 20);
			this.DNSIPAddress2TextBox.TabIndex = 22;
			this.DNSIPAddress2TextBox.TextChanged += new System.EventHandler(this.DNSIPAddressTextBoxes_TextChanged);
			this.DNSIPAddress2TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.DNSIPAddress2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// DNSIPAddress1TextBox
			// 
			this.DNSIPAddress1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DNSIPAddress1TextBox.Location = new System.Drawing.Point(222, 277);
			this.DNSIPAddress1TextBox.MaxLength = 3;
			this.DNSIPAddress1TextBox.MonitorModeDependent = true;
			this.DNSIPAddress1TextBox.Name = "DNSIPAddress1TextBox";
			this.DNSIPAddress1TextBox.Size = new System.Drawing.Size(30, 20);
			this.DNSIPAddress1TextBox.TabIndex = 23;
			this.DNSIPAddress1TextBox.TextChanged += new System.EventHandler(this.DNSIPAddressTextBoxes_TextChanged);
			this.DNSIPAddress1TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.DNSIPAddress1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// DNSIPAddress0TextBox
			// 
			this.DNSIPAddress0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DNSIPAddress0TextBox.Location = new System.Drawing.Point(259, 277);
			this.DNSIPAddress0TextBox.MaxLength = 3;
			this.DNSIPAddress0TextBox.MonitorModeDependent = true;
			this.DNSIPAddress0TextBox.Name = "DNSIPAddress0TextBox";
			this.DNSIPAddress0TextBox.Size = new System.Drawing.Size(30, 20);
			this.DNSIPAddress0TextBox.TabIndex = 24;
			this.DNSIPAddress0TextBox.TextChanged += new System.EventHandler(this.DNSIPAddressTextBoxes_TextChanged);
			this.DNSIPAddress0TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.DNSIPAddress0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// DotLabel12
			// 
			this.DotLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel12.AutoSize = true;
			this.DotLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel12.Location = new System.Drawing.Point(248, 273);
			this.DotLabel12.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel12.Name = "DotLabel12";
			this.DotLabel12.Size = new System.Drawing.Size(18, 25);
			this.DotLabel12.TabIndex = 44;
			this.DotLabel12.Text = ".";
			// 
			// DotLabel11
			// 
			this.DotLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel11.AutoSize = true;
			this.DotLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel11.Location = new System.Drawing.Point(211, 273);
			this.DotLabel11.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel11.Name = "DotLabel11";
			this.DotLabel11.Size = new System.Drawing.Size(18, 25);
			this.DotLabel11.TabIndex = 43;
			this.DotLabel11.Text = ".";
			// 
			// DotLabel10
			// 
			this.DotLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel10.AutoSize = true;
			this.DotLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel10.Location = new System.Drawing.Point(175, 273);
			this.DotLabel10.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel10.Name = "DotLabel10";
			this.DotLabel10.Size = new System.Drawing.Size(18, 25);
			this.DotLabel10.TabIndex = 42;
			this.DotLabel10.Text = ".";
			// 
			// DomainNameTextBox
			// 
			this.DomainNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DomainNameTextBox.Location = new System.Drawing.Point(150, 251);
			this.DomainNameTextBox.MonitorModeDependent = true;
			this.DomainNameTextBox.Name = "DomainNameTextBox";
			this.DomainNameTextBox.Size = new System.Drawing.Size(177, 20);
			this.DomainNameTextBox.TabIndex = 20;
			this.DomainNameTextBox.TextChanged += new System.EventHandler(this.DomainNameTextBox_TextChanged);
			// 
			// DomainNameLabel
			// 
			this.DomainNameLabel.AutoSize = true;
			this.DomainNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DomainNameLabel.Location = new System.Drawing.Point(25, 254);
			this.DomainNameLabel.Name = "DomainNameLabel";
			this.DomainNameLabel.Size = new System.Drawing.Size(74, 13);
			this.DomainNameLabel.TabIndex = 36;
			this.DomainNameLabel.Text = "Domain Name";
			// 
			// DHCPLabel
			// 
			this.DHCPLabel.AutoSize = true;
			this.DHCPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DHCPLabel.Location = new System.Drawing.Point(25, 183);
			this.DHCPLabel.Name = "DHCPLabel";
			this.DHCPLabel.Size = new System.Drawing.Size(37, 13);
			this.DHCPLabel.TabIndex = 35;
			this.DHCPLabel.Text = "DHCP";
			// 
			// DHCPComboBox
			// 
			this.DHCPComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DHCPComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DHCPComboBox.FormattingEnabled = true;
			this.DHCPComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
			this.DHCPComboBox.Location = new System.Drawing.Point(149, 180);
			this.DHCPComboBox.MonitorModeDependent = true;
			this.DHCPComboBox.Name = "DHCPComboBox";
			this.DHCPComboBox.Size = new System.Drawing.Size(121, 21);
			this.DHCPComboBox.TabIndex = 19;
			this.DHCPComboBox.SelectedIndexChanged += new System.EventHandler(this.DHCPComboBox_SelectedIndexChanged);
			// 
			// GatewayLabel
			// 
			this.GatewayLabel.AutoSize = true;
			this.GatewayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.GatewayLabel.Location = new System.Drawing.Point(25, 153);
			this.GatewayLabel.Name = "GatewayLabel";
			this.GatewayLabel.Size = new System.Drawing.Size(49, 13);
			this.GatewayLabel.TabIndex = 33;
			this.GatewayLabel.Text = "Gateway";
			// 
			// Gateway3TextBox
			// 
			this.Gateway3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Gateway3TextBox.Location = new System.Drawing.Point(149, 150);
			this.Gateway3TextBox.MaxLength = 3;
			this.Gateway3TextBox.MonitorModeDependent = true;
			this.Gateway3TextBox.Name = "Gateway3TextBox";
			this.Gateway3TextBox.Size = new System.Drawing.Size(30, 20);
			this.Gateway3TextBox.TabIndex = 15;
			this.Gateway3TextBox.TextChanged += new System.EventHandler(this.GatewayTextBoxes_TextChanged);
			this.Gateway3TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.Gateway3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// Gateway2TextBox
			// 
			this.Gateway2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Gateway2TextBox.Location = new System.Drawing.Point(186, 150);
			this.Gateway2TextBox.MaxLength = 3;
			this.Gateway2TextBox.MonitorModeDependent = true;
			this.Gateway2TextBox.Name = "Gateway2TextBox";
			this.Gateway2TextBox.Size = new System.Drawing.Size(30, 20);
			this.Gateway2TextBox.TabIndex = 16;
			this.Gateway2TextBox.TextChanged += new System.EventHandler(this.GatewayTextBoxes_TextChanged);
			this.Gateway2TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.Gateway2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// Gateway1TextBox
			// 
			this.Gateway1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Gateway1TextBox.Location = new System.Drawing.Point(222, 150);
			this.Gateway1TextBox.MaxLength = 3;
			this.Gateway1TextBox.MonitorModeDependent = true;
			this.Gateway1TextBox.Name = "Gateway1TextBox";
			this.Gateway1TextBox.Size = new System.Drawing.Size(30, 20);
			this.Gateway1TextBox.TabIndex = 17;
			this.Gateway1TextBox.TextChanged += new System.EventHandler(this.GatewayTextBoxes_TextChanged);
			this.Gateway1TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.Gateway1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// Gateway0TextBox
			// 
			this.Gateway0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Gateway0TextBox.Location = new System.Drawing.Point(259, 150);
			this.Gateway0TextBox.MaxLength = 3;
			this.Gateway0TextBox.MonitorModeDependent = true;
			this.Gateway0TextBox.Name = "Gateway0TextBox";
			this.Gateway0TextBox.Size = new System.Drawing.Size(30, 20);
			this.Gateway0TextBox.TabIndex = 18;
			this.Gateway0TextBox.TextChanged += new System.EventHandler(this.GatewayTextBoxes_TextChanged);
			this.Gateway0TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.Gateway0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// DotLabel9
			// 
			this.DotLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel9.AutoSize = true;
			this.DotLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel9.Location = new System.Drawing.Point(247, 146);
			this.DotLabel9.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel9.Name = "DotLabel9";
			this.DotLabel9.Size = new System.Drawing.Size(18, 25);
			this.DotLabel9.TabIndex = 32;
			this.DotLabel9.Text = ".";
			// 
			// DotLabel8
			// 
			this.DotLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel8.AutoSize = true;
			this.DotLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel8.Location = new System.Drawing.Point(211, 146);
			this.DotLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel8.Name = "DotLabel8";
			this.DotLabel8.Size = new System.Drawing.Size(18, 25);
			this.DotLabel8.TabIndex = 31;
			this.DotLabel8.Text = ".";
			// 
			// DotLabel7
			// 
			this.DotLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel7.AutoSize = true;
			this.DotLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel7.Location = new System.Drawing.Point(174, 146);
			this.DotLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel7.Name = "DotLabel7";
			this.DotLabel7.Size = new System.Drawing.Size(18, 25);
			this.DotLabel7.TabIndex = 30;
			this.DotLabel7.Text = ".";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.label1.Location = new System.Drawing.Point(25, 123);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 25;
			this.label1.Text = "Subnet Mask";
			// 
			// IPAddressLabel
			// 
			this.IPAddressLabel.AutoSize = true;
			this.IPAddressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.IPAddressLabel.Location = new System.Drawing.Point(25, 93);
			this.IPAddressLabel.Name = "IPAddressLabel";
			this.IPAddressLabel.Size = new System.Drawing.Size(58, 13);
			this.IPAddressLabel.TabIndex = 24;
			this.IPAddressLabel.Text = "IP Address";
			// 
			// SubnetMask3TextBox
			// 
			this.SubnetMask3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SubnetMask3TextBox.Location = new System.Drawing.Point(149, 120);
			this.SubnetMask3TextBox.MaxLength = 3;
			this.SubnetMask3TextBox.MonitorModeDependent = true;
			this.SubnetMask3TextBox.Name = "SubnetMask3TextBox";
			this.SubnetMask3TextBox.Size = new System.Drawing.Size(30, 20);
			this.SubnetMask3TextBox.TabIndex = 11;
			this.SubnetMask3TextBox.TextChanged += new System.EventHandler(this.SubnetMaskTextBoxes_TextChanged);
			this.SubnetMask3TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.SubnetMask3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// SubnetMask2TextBox
			// 
			this.SubnetMask2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SubnetMask2TextBox.Location = new System.Drawing.Point(185, 120);
			this.SubnetMask2TextBox.MaxLength = 3;
			this.SubnetMask2TextBox.MonitorModeDependent = true;
			this.SubnetMask2TextBox.Name = "SubnetMask2TextBox";
			this.SubnetMask2TextBox.Size = new System.Drawing.Size(30, 20);
			this.SubnetMask2TextBox.TabIndex = 12;
			this.SubnetMask2TextBox.TextChanged += new System.EventHandler(this.SubnetMaskTextBoxes_TextChanged);
			this.SubnetMask2TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.SubnetMask2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// SubnetMask1TextBox
			// 
			this.SubnetMask1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SubnetMask1TextBox.Location = new System.Drawing.Point(222, 120);
			this.SubnetMask1TextBox.MaxLength = 3;
			this.SubnetMask1TextBox.MonitorModeDependent = true;
			this.SubnetMask1TextBox.Name = "SubnetMask1TextBox";
			this.SubnetMask1TextBox.Size = new System.Drawing.Size(30, 20);
			this.SubnetMask1TextBox.TabIndex = 13;
			this.SubnetMask1TextBox.TextChanged += new System.EventHandler(this.SubnetMaskTextBoxes_TextChanged);
			this.SubnetMask1TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.SubnetMask1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// SubnetMask0TextBox
			// 
			this.SubnetMask0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SubnetMask0TextBox.Location = new System.Drawing.Point(259, 120);
			this.SubnetMask0TextBox.MaxLength = 3;
			this.SubnetMask0TextBox.MonitorModeDependent = true;
			this.SubnetMask0TextBox.Name = "SubnetMask0TextBox";
			this.SubnetMask0TextBox.Size = new System.Drawing.Size(30, 20);
			this.SubnetMask0TextBox.TabIndex = 14;
			this.SubnetMask0TextBox.TextChanged += new System.EventHandler(this.SubnetMaskTextBoxes_TextChanged);
			this.SubnetMask0TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.SubnetMask0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// IPAddress3TextBox
			// 
			this.IPAddress3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.IPAddress3TextBox.Location = new System.Drawing.Point(149, 90);
			this.IPAddress3TextBox.MaxLength = 3;
			this.IPAddress3TextBox.MonitorModeDependent = true;
			this.IPAddress3TextBox.Name = "IPAddress3TextBox";
			this.IPAddress3TextBox.Size = new System.Drawing.Size(30, 20);
			this.IPAddress3TextBox.TabIndex = 7;
			this.IPAddress3TextBox.TextChanged += new System.EventHandler(this.IPAddressTextBoxes_TextChanged);
			this.IPAddress3TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.IPAddress3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// IPAddress2TextBox
			// 
			this.IPAddress2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.IPAddress2TextBox.Location = new System.Drawing.Point(186, 90);
			this.IPAddress2TextBox.MaxLength = 3;
			this.IPAddress2TextBox.MonitorModeDependent = true;
			this.IPAddress2TextBox.Name = "IPAddress2TextBox";
			this.IPAddress2TextBox.Size = new System.Drawing.Size(30, 20);
			this.IPAddress2TextBox.TabIndex = 8;
			this.IPAddress2TextBox.TextChanged += new System.EventHandler(this.IPAddressTextBoxes_TextChanged);
			this.IPAddress2TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.IPAddress2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// IPAddress1TextBox
			// 
			this.IPAddress1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.IPAddress1TextBox.Location = new System.Drawing.Point(222, 90);
			this.IPAddress1TextBox.MaxLength = 3;
			this.IPAddress1TextBox.MonitorModeDependent = true;
			this.IPAddress1TextBox.Name = "IPAddress1TextBox";
			this.IPAddress1TextBox.Size = new System.Drawing.Size(30, 20);
			this.IPAddress1TextBox.TabIndex = 9;
			this.IPAddress1TextBox.TextChanged += new System.EventHandler(this.IPAddressTextBoxes_TextChanged);
			this.IPAddress1TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.IPAddress1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// IPAddress0TextBox
			// 
			this.IPAddress0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.IPAddress0TextBox.Location = new System.Drawing.Point(259, 90);
			this.IPAddress0TextBox.MaxLength = 3;
			this.IPAddress0TextBox.MonitorModeDependent = true;
			this.IPAddress0TextBox.Name = "IPAddress0TextBox";
			this.IPAddress0TextBox.Size = new System.Drawing.Size(30, 20);
			this.IPAddress0TextBox.TabIndex = 10;
			this.IPAddress0TextBox.TextChanged += new System.EventHandler(this.IPAddressTextBoxes_TextChanged);
			this.IPAddress0TextBox.Enter += new System.EventHandler(this.AddressTextBox_Enter);
			this.IPAddress0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressTextBox_KeyPress);
			// 
			// DotLabel6
			// 
			this.DotLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel6.AutoSize = true;
			this.DotLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel6.Location = new System.Drawing.Point(247, 116);
			this.DotLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel6.Name = "DotLabel6";
			this.DotLabel6.Size = new System.Drawing.Size(18, 25);
			this.DotLabel6.TabIndex = 23;
			this.DotLabel6.Text = ".";
			// 
			// DotLabel5
			// 
			this.DotLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel5.AutoSize = true;
			this.DotLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel5.Location = new System.Drawing.Point(211, 116);
			this.DotLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel5.Name = "DotLabel5";
			this.DotLabel5.Size = new System.Drawing.Size(18, 25);
			this.DotLabel5.TabIndex = 22;
			this.DotLabel5.Text = ".";
			// 
			// DotLabel4
			// 
			this.DotLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel4.AutoSize = true;
			this.DotLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel4.Location = new System.Drawing.Point(174, 116);
			this.DotLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel4.Name = "DotLabel4";
			this.DotLabel4.Size = new System.Drawing.Size(18, 25);
			this.DotLabel4.TabIndex = 21;
			this.DotLabel4.Text = ".";
			// 
			// DotLabel3
			// 
			this.DotLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel3.AutoSize = true;
			this.DotLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel3.Location = new System.Drawing.Point(247, 86);
			this.DotLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel3.Name = "DotLabel3";
			this.DotLabel3.Size = new System.Drawing.Size(18, 25);
			this.DotLabel3.TabIndex = 16;
			this.DotLabel3.Text = ".";
			// 
			// DotLabel2
			// 
			this.DotLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel2.AutoSize = true;
			this.DotLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel2.Location = new System.Drawing.Point(211, 86);
			this.DotLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel2.Name = "DotLabel2";
			this.DotLabel2.Size = new System.Drawing.Size(18, 25);
			this.DotLabel2.TabIndex = 15;
			this.DotLabel2.Text = ".";
			// 
			// DotLabel1
			// 
			this.DotLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DotLabel1.AutoSize = true;
			this.DotLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DotLabel1.Location = new System.Drawing.Point(174, 86);
			this.DotLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.DotLabel1.Name = "DotLabel1";
			this.DotLabel1.Size = new System.Drawing.Size(18, 25);
			this.DotLabel1.TabIndex = 14;
			this.DotLabel1.Text = ".";
			// 
			// MacID5TextBox
			// 
			this.MacID5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MacID5TextBox.BackColor = System.Drawing.Color.Linen;
			this.MacID5TextBox.Location = new System.Drawing.Point(149, 60);
			this.MacID5TextBox.MonitorModeDependent = false;
			this.MacID5TextBox.Name = "MacID5TextBox";
			this.MacID5TextBox.ReadOnly = true;
			this.MacID5TextBox.Size = new System.Drawing.Size(30, 20);
			this.MacID5TextBox.TabIndex = 1;
			// 
			// MacID4TextBox
			// 
			this.MacID4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MacID4TextBox.BackColor = System.Drawing.Color.Linen;
			this.MacID4TextBox.Location = new System.Drawing.Point(185, 60);
			this.MacID4TextBox.MonitorModeDependent = false;
			this.MacID4TextBox.Name = "MacID4TextBox";
			this.MacID4TextBox.ReadOnly = true;
			this.MacID4TextBox.Size = new System.Drawing.Size(30, 20);
			this.MacID4TextBox.TabIndex = 2;
			// 
			// MacID3TextBox
			// 
			this.MacID3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MacID3TextBox.BackColor = System.Drawing.Color.Linen;
			this.MacID3TextBox.Location = new System.Drawing.Point(221, 60);
			this.MacID3TextBox.MonitorModeDependent = false;
			this.MacID3TextBox.Name = "MacID3TextBox";
			this.MacID3TextBox.ReadOnly = true;
			this.MacID3TextBox.Size = new System.Drawing.Size(30, 20);
			this.MacID3TextBox.TabIndex = 3;
			// 
			// MacID2TextBox
			// 
			this.MacID2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MacID2TextBox.BackColor = System.Drawing.Color.Linen;
			this.MacID2TextBox.Location = new System.Drawing.Point(257, 60);
			this.MacID2TextBox.MonitorModeDependent = false;
			this.MacID2TextBox.Name = "MacID2TextBox";
			this.MacID2TextBox.ReadOnly = true;
			this.MacID2TextBox.Size = new System.Drawing.Size(30, 20);
			this.MacID2TextBox.TabIndex = 4;
			// 
			// MacID1TextBox
			// 
			this.MacID1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MacID1TextBox.BackColor = System.Drawing.Color.Linen;
			this.MacID1TextBox.Location = new System.Drawing.Point(293, 60);
			this.MacID1TextBox.MonitorModeDependent = false;
			this.MacID1TextBox.Name = "MacID1TextBox";
			this.MacID1TextBox.ReadOnly = true;
			this.MacID1TextBox.Size = new System.Drawing.Size(30, 20);
			this.MacID1TextBox.TabIndex = 5;
			// 
			// MacID0TextBox
			// 
			this.MacID0TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MacID0TextBox.BackColor = System.Drawing.Color.Linen;
			this.MacID0TextBox.Location = new System.Drawing.Point(329, 60);
			this.MacID0TextBox.MonitorModeDependent = false;
			this.MacID0TextBox.Name = "MacID0TextBox";
			this.MacID0TextBox.ReadOnly = true;
			this.MacID0TextBox.Size = new System.Drawing.Size(30, 20);
			this.MacID0TextBox.TabIndex = 6;
			// 
			// MacIDLabel
			// 
			this.MacIDLabel.AutoSize = true;
			this.MacIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.MacIDLabel.Location = new System.Drawing.Point(25, 63);
			this.MacIDLabel.Name = "MacIDLabel";
			this.MacIDLabel.Size = new System.Drawing.Size(44, 13);
			this.MacIDLabel.TabIndex = 3;
			this.MacIDLabel.Text = "MAC ID";
			// 
			// UnitNameTextBox
			// 
			this.UnitNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.UnitNameTextBox.BackColor = System.Drawing.Color.Linen;
			this.UnitNameTextBox.Location = new System.Drawing.Point(149, 30);
			this.UnitNameTextBox.MonitorModeDependent = false;
			this.UnitNameTextBox.Name = "UnitNameTextBox";
			this.UnitNameTextBox.ReadOnly = true;
			this.UnitNameTextBox.Size = new System.Drawing.Size(178, 20);
			this.UnitNameTextBox.TabIndex = 0;
			// 
			// UnitNameLabel
			// 
			this.UnitNameLabel.AutoSize = true;
			this.UnitNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.UnitNameLabel.Location = new System.Drawing.Point(25, 33);
			this.UnitNameLabel.Name = "UnitNameLabel";
			this.UnitNameLabel.Size = new System.Drawing.Size(57, 13);
			this.UnitNameLabel.TabIndex = 1;
			this.UnitNameLabel.Text = "Unit Name";
			// 
			// NetworkControl
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.NetworkGroupBox);
			this.Name = "NetworkControl";
			this.Size = new System.Drawing.Size(375, 381);
			this.NetworkGroupBox.ResumeLayout(false);
			this.NetworkGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		protected VFP.Forms.BaseControls.AEGroupBox NetworkGroupBox;
		protected VFP.Forms.BaseControls.AETextBox SubnetMask3TextBox;
		protected VFP.Forms.BaseControls.AETextBox SubnetMask2TextBox;
		protected VFP.Forms.BaseControls.AETextBox SubnetMask1TextBox;
		protected VFP.Forms.BaseControls.AETextBox SubnetMask0TextBox;
		protected VFP.Forms.BaseControls.AETextBox IPAddress3TextBox;
		protected VFP.Forms.BaseControls.AETextBox IPAddress2TextBox;
		protected VFP.Forms.BaseControls.AETextBox IPAddress0TextBox;
		protected VFP.Forms.BaseControls.AELabel DotLabel6;
		protected VFP.Forms.BaseControls.AELabel DotLabel5;
		protected VFP.Forms.BaseControls.AELabel DotLabel4;
		protected VFP.Forms.BaseControls.AELabel DotLabel3;
		protected VFP.Forms.BaseControls.AELabel DotLabel2;
		protected VFP.Forms.BaseControls.AELabel DotLabel1;
		protected VFP.Forms.BaseControls.AETextBox MacID5TextBox;
		protected VFP.Forms.BaseControls.AETextBox MacID4TextBox;
		protected VFP.Forms.BaseControls.AETextBox MacID3TextBox;
		protected VFP.Forms.BaseControls.AETextBox MacID2TextBox;
		protected VFP.Forms.BaseControls.AETextBox MacID1TextBox;
		protected VFP.Forms.BaseControls.AETextBox MacID0TextBox;
		protected VFP.Forms.BaseControls.AELabel MacIDLabel;
		protected VFP.Forms.BaseControls.AETextBox UnitNameTextBox;
		protected VFP.Forms.BaseControls.AELabel UnitNameLabel;
		protected VFP.Forms.BaseControls.AELabel IPAddressLabel;
		protected VFP.Forms.BaseControls.AELabel GatewayLabel;
		protected VFP.Forms.BaseControls.AETextBox Gateway3TextBox;
		protected VFP.Forms.BaseControls.AETextBox Gateway2TextBox;
		protected VFP.Forms.BaseControls.AETextBox Gateway1TextBox;
		protected VFP.Forms.BaseControls.AETextBox Gateway0TextBox;
		protected VFP.Forms.BaseControls.AELabel DotLabel9;
		protected VFP.Forms.BaseControls.AELabel DotLabel8;
		protected VFP.Forms.BaseControls.AELabel DotLabel7;
		protected VFP.Forms.BaseControls.AELabel label1;
		protected VFP.Forms.BaseControls.AETextBox DomainNameTextBox;
		protected VFP.Forms.BaseControls.AELabel DomainNameLabel;
		protected VFP.Forms.BaseControls.AELabel DHCPLabel;
		protected VFP.Forms.BaseControls.AEComboBox DHCPComboBox;
		protected VFP.Forms.BaseControls.AETextBox IPAddress1TextBox;
		protected VFP.Forms.BaseControls.AELabel DNSConfigLabel;
		protected VFP.Forms.BaseControls.AEComboBox DNSConfigComboBox;
		protected VFP.Forms.BaseControls.AELabel DNSIPAddressLabel;
		protected VFP.Forms.BaseControls.AETextBox DNSIPAddress3TextBox;
		protected VFP.Forms.BaseControls.AETextBox DNSIPAddress2TextBox;
		protected VFP.Forms.BaseControls.AETextBox DNSIPAddress1TextBox;
		protected VFP.Forms.BaseControls.AETextBox DNSIPAddress0TextBox;
		protected VFP.Forms.BaseControls.AELabel DotLabel12;
		protected VFP.Forms.BaseControls.AELabel DotLabel11;
		protected VFP.Forms.BaseControls.AELabel DotLabel10;
		protected VFP.Forms.BaseControls.AELabel PHYLabel;
	}
}
