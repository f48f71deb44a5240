namespace VFP.Forms.Configuration.Pulsing
{
    partial class PulseSyncSignalsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.PulseSyncSignalsGroupBox = new VFP.Forms.BaseControls.AEGroupBox( );
            this.PulseSync0OutSourceLabel = new VFP.Forms.BaseControls.AELabel( );
            this.PulseSync0OutSourceComboBox = new VFP.Forms.BaseControls.AEComboBox( );
            this.PulseSync1OutSourceLabel = new VFP.Forms.BaseControls.AELabel( );
            this.PulseSync1OutSourceComboBox = new VFP.Forms.BaseControls.AEComboBox( );
            this.PulseSync2OutSourceLabel = new VFP.Forms.BaseControls.AELabel( );
            this.PulseSync2OutSourceComboBox = new VFP.Forms.BaseControls.AEComboBox( );
            this.PulseSyncOutIPCLabel = new VFP.Forms.BaseControls.AELabel( );
            this.PulseSyncOutIPCComboBox = new VFP.Forms.BaseControls.AEComboBox( );
            this.PulseSyncInSourceLabel = new VFP.Forms.BaseControls.AELabel( );
            this.PulseSyncInSourceComboBox = new VFP.Forms.BaseControls.AEComboBox( );
            this.PulseSyncSignalsGroupBox.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // PulseSyncSignalsGroupBox
            // 
            this.PulseSyncSignalsGroupBox.BorderWidth = 1F;
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSyncInSourceLabel );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSyncInSourceComboBox );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSyncOutIPCLabel );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSyncOutIPCComboBox );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSync2OutSourceLabel );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSync2OutSourceComboBox );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSync1OutSourceLabel );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSync1OutSourceComboBox );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSync0OutSourceLabel );
            this.PulseSyncSignalsGroupBox.Controls.Add( this.PulseSync0OutSourceComboBox );
            this.PulseSyncSignalsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulseSyncSignalsGroupBox.Location = new System.Drawing.Point( 0, 0 );
            this.PulseSyncSignalsGroupBox.Name = "PulseSyncSignalsGroupBox";
            this.PulseSyncSignalsGroupBox.Size = new System.Drawing.Size( 325, 164 );
            this.PulseSyncSignalsGroupBox.TabIndex = 0;
            this.PulseSyncSignalsGroupBox.TabStop = false;
            this.PulseSyncSignalsGroupBox.Text = "Pulse Sync Signals";
            // 
            // PulseSync0OutSourceLabel
            // 
            this.PulseSync0OutSourceLabel.AutoSize = true;
            this.PulseSync0OutSourceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.PulseSync0OutSourceLabel.Location = new System.Drawing.Point( 15, 20 );
            this.PulseSync0OutSourceLabel.Name = "PulseSync0OutSourceLabel";
            this.PulseSync0OutSourceLabel.Size = new System.Drawing.Size( 166, 17 );
            this.PulseSync0OutSourceLabel.TabIndex = 9;
            this.PulseSync0OutSourceLabel.Text = "Pulse Sync 0 Out Source";
            // 
            // PulseSync0OutSourceComboBox
            // 
            this.PulseSync0OutSourceComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.PulseSync0OutSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSync0OutSourceComboBox.FormattingEnabled = true;
            this.PulseSync0OutSourceComboBox.Items.AddRange( new object[] {
            "Out 0",
            "In IPC",
            "In External"} );
            this.PulseSync0OutSourceComboBox.Location = new System.Drawing.Point( 198, 17 );
            this.PulseSync0OutSourceComboBox.MonitorModeDependent = true;
            this.PulseSync0OutSourceComboBox.Name = "PulseSync0OutSourceComboBox";
            this.PulseSync0OutSourceComboBox.Size = new System.Drawing.Size( 121, 23 );
            this.PulseSync0OutSourceComboBox.TabIndex = 8;
            this.PulseSync0OutSourceComboBox.SelectedIndexChanged += new System.EventHandler( this.PulseSyncOutputComboBox_SelectedIndexChanged );
            // 
            // PulseSync1OutSourceLabel
            // 
            this.PulseSync1OutSourceLabel.AutoSize = true;
            this.PulseSync1OutSourceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.PulseSync1OutSourceLabel.Location = new System.Drawing.Point( 15, 49 );
            this.PulseSync1OutSourceLabel.Name = "PulseSync1OutSourceLabel";
            this.PulseSync1OutSourceLabel.Size = new System.Drawing.Size( 166, 17 );
            this.PulseSync1OutSourceLabel.TabIndex = 11;
            this.PulseSync1OutSourceLabel.Text = "Pulse Sync 1 Out Source";
            // 
            // PulseSync1OutSourceComboBox
            // 
            this.PulseSync1OutSourceComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.PulseSync1OutSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSync1OutSourceComboBox.FormattingEnabled = true;
            this.PulseSync1OutSourceComboBox.Items.AddRange( new object[] {
            "Out 1",
            "In IPC",
            "In External"} );
            this.PulseSync1OutSourceComboBox.Location = new System.Drawing.Point( 198, 46 );
            this.PulseSync1OutSourceComboBox.MonitorModeDependent = true;
            this.PulseSync1OutSourceComboBox.Name = "PulseSync1OutSourceComboBox";
            this.PulseSync1OutSourceComboBox.Size = new System.Drawing.Size( 121, 23 );
            this.PulseSync1OutSourceComboBox.TabIndex = 10;
            this.PulseSync1OutSourceComboBox.SelectedIndexChanged += new System.EventHandler( this.PulseSync1OutSourceComboBox_SelectedIndexChanged );
            // 
            // PulseSync2OutSourceLabel
            // 
            this.PulseSync2OutSourceLabel.AutoSize = true;
            this.PulseSync2OutSourceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.PulseSync2OutSourceLabel.Location = new System.Drawing.Point( 15, 78 );
            this.PulseSync2OutSourceLabel.Name = "PulseSync2OutSourceLabel";
            this.PulseSync2OutSourceLabel.Size = new System.Drawing.Size( 166, 17 );
            this.PulseSync2OutSourceLabel.TabIndex = 13;
            this.PulseSync2OutSourceLabel.Text = "Pulse Sync 2 Out Source";
            // 
            // PulseSync2OutSourceComboBox
            // 
            this.PulseSync2OutSourceComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.PulseSync2OutSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSync2OutSourceComboBox.FormattingEnabled = true;
            this.PulseSync2OutSourceComboBox.Items.AddRange( new object[] {
            "Out 2",
            "In IPC",
            "In External"} );
            this.PulseSync2OutSourceComboBox.Location = new System.Drawing.Point( 198, 75 );
            this.PulseSync2OutSourceComboBox.MonitorModeDependent = true;
            this.PulseSync2OutSourceComboBox.Name = "PulseSync2OutSourceComboBox";
            this.PulseSync2OutSourceComboBox.Size = new System.Drawing.Size( 121, 23 );
            this.PulseSync2OutSourceComboBox.TabIndex = 12;
            this.PulseSync2OutSourceComboBox.SelectedIndexChanged += new System.EventHandler( this.PulseSync2OutSourceComboBox_SelectedIndexChanged );
            // 
            // PulseSyncOutIPCLabel
            // 
            this.PulseSyncOutIPCLabel.AutoSize = true;
            this.PulseSyncOutIPCLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.PulseSyncOutIPCLabel.Location = new System.Drawing.Point( 15, 107 );
            this.PulseSyncOutIPCLabel.Name = "PulseSyncOutIPCLabel";
            this.PulseSyncOutIPCLabel.Size = new System.Drawing.Size( 130, 17 );
            this.PulseSyncOutIPCLabel.TabIndex = 15;
            this.PulseSyncOutIPCLabel.Text = "Pulse Sync Out IPC";
            // 
            // PulseSyncOutIPCComboBox
            // 
            this.PulseSyncOutIPCComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.PulseSyncOutIPCComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSyncOutIPCComboBox.FormattingEnabled = true;
            this.PulseSyncOutIPCComboBox.Items.AddRange( new object[] {
            "Out 0",
            "Out 1",
            "Out 2",
            "In External"} );
            this.PulseSyncOutIPCComboBox.Location = new System.Drawing.Point( 198, 104 );
            this.PulseSyncOutIPCComboBox.MonitorModeDependent = true;
            this.PulseSyncOutIPCComboBox.Name = "PulseSyncOutIPCComboBox";
            this.PulseSyncOutIPCComboBox.Size = new System.Drawing.Size( 121, 23 );
            this.PulseSyncOutIPCComboBox.TabIndex = 14;
            this.PulseSyncOutIPCComboBox.SelectedIndexChanged += new System.EventHandler( this.PulseSyncOutIPCComboBox_SelectedIndexChanged );
            // 
            // PulseSyncInSourceLabel
            // 
            this.PulseSyncInSourceLabel.AutoSize = true;
            this.PulseSyncInSourceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.PulseSyncInSourceLabel.Location = new System.Drawing.Point( 15, 136 );
            this.PulseSyncInSourceLabel.Name = "PulseSyncInSourceLabel";
            this.PulseSyncInSourceLabel.Size = new System.Drawing.Size( 142, 17 );
            this.PulseSyncInSourceLabel.TabIndex = 17;
            this.PulseSyncInSourceLabel.Text = "Pulse Sync In Source";
            // 
            // PulseSyncInSourceComboBox
            // 
            this.PulseSyncInSourceComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.PulseSyncInSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseSyncInSourceComboBox.FormattingEnabled = true;
            this.PulseSyncInSourceComboBox.Items.AddRange( new object[] {
            "In External",
            "In IPC",
            "Inverted In External",
            "Inverted In IPC"} );
            this.PulseSyncInSourceComboBox.Location = new System.Drawing.Point( 198, 133 );
            this.PulseSyncInSourceComboBox.MonitorModeDependent = true;
            this.PulseSyncInSourceComboBox.Name = "PulseSyncInSourceComboBox";
            this.PulseSyncInSourceComboBox.Size = new System.Drawing.Size( 121, 23 );
            this.PulseSyncInSourceComboBox.TabIndex = 16;
            this.PulseSyncInSourceComboBox.SelectedIndexChanged += new System.EventHandler( this.PulseSyncInSourceComboBox_SelectedIndexChanged );
            // 
            // PulseSyncSignalsControl
            // 
            this.Controls.Add( this.PulseSyncSignalsGroupBox );
            this.Name = "PulseSyncSignalsControl";
            this.Size = new System.Drawing.Size( 325, 164 );
            this.PulseSyncSignalsGroupBox.ResumeLayout( false );
            this.PulseSyncSignalsGroupBox.PerformLayout( );
            this.ResumeLayout( false );

        }

        #endregion

        protected BaseControls.AEGroupBox PulseSyncSignalsGroupBox;
        protected BaseControls.AELabel PulseSync0OutSourceLabel;
        protected BaseControls.AEComboBox PulseSync0OutSourceComboBox;
        protected BaseControls.AELabel PulseSync1OutSourceLabel;
        protected BaseControls.AEComboBox PulseSync1OutSourceComboBox;
        protected BaseControls.AELabel PulseSyncInSourceLabel;
        protected BaseControls.AEComboBox PulseSyncInSourceComboBox;
        protected BaseControls.AELabel PulseSyncOutIPCLabel;
        protected BaseControls.AEComboBox PulseSyncOutIPCComboBox;
        protected BaseControls.AELabel PulseSync2OutSourceLabel;
        protected BaseControls.AEComboBox PulseSync2OutSourceComboBox;
    }
}
