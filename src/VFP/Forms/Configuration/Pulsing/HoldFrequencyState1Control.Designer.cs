namespace VFP.Forms.Configuration.Pulsing
{
    partial class HoldFrequencyState1Control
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
            this.HoldFrequencyState1GroupBox = new VFP.Forms.BaseControls.AEGroupBox( );
            this.HoldFrequencyLabel = new VFP.Forms.BaseControls.AELabel( );
            this.HoldFrequencyComboBox = new VFP.Forms.BaseControls.AEComboBox( );
            this.HoldFrequencyState1GroupBox.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // HoldFrequencyState1GroupBox
            // 
            this.HoldFrequencyState1GroupBox.BorderWidth = 1F;
            this.HoldFrequencyState1GroupBox.Controls.Add( this.HoldFrequencyLabel );
            this.HoldFrequencyState1GroupBox.Controls.Add( this.HoldFrequencyComboBox );
            this.HoldFrequencyState1GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HoldFrequencyState1GroupBox.Location = new System.Drawing.Point( 0, 0 );
            this.HoldFrequencyState1GroupBox.Name = "HoldFrequencyState1GroupBox";
            this.HoldFrequencyState1GroupBox.Size = new System.Drawing.Size( 325, 45 );
            this.HoldFrequencyState1GroupBox.TabIndex = 0;
            this.HoldFrequencyState1GroupBox.TabStop = false;
            this.HoldFrequencyState1GroupBox.Text = "Hold Frequency State 1";
            // 
            // HoldFrequencyLabel
            // 
            this.HoldFrequencyLabel.AutoSize = true;
            this.HoldFrequencyLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.HoldFrequencyLabel.Location = new System.Drawing.Point( 15, 20 );
            this.HoldFrequencyLabel.Name = "HoldFrequencyLabel";
            this.HoldFrequencyLabel.Size = new System.Drawing.Size( 135, 21 );
            this.HoldFrequencyLabel.TabIndex = 9;
            this.HoldFrequencyLabel.Text = "Hold Frequency";
            // 
            // HoldFrequencyComboBox
            // 
            this.HoldFrequencyComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.HoldFrequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HoldFrequencyComboBox.FormattingEnabled = true;
            this.HoldFrequencyComboBox.Items.AddRange( new object[] {
            "Disabled",
            "Enabled"} );
            this.HoldFrequencyComboBox.Location = new System.Drawing.Point( 198, 17 );
            this.HoldFrequencyComboBox.MonitorModeDependent = true;
            this.HoldFrequencyComboBox.Name = "HoldFrequencyComboBox";
            this.HoldFrequencyComboBox.Size = new System.Drawing.Size( 121, 23 );
            this.HoldFrequencyComboBox.TabIndex = 8;
            this.HoldFrequencyComboBox.SelectedIndexChanged += new System.EventHandler( this.PulseSyncOutputComboBox_SelectedIndexChanged );
            // 
            // HoldFrequencyState1Control
            // 
            this.Controls.Add( this.HoldFrequencyState1GroupBox );
            this.Name = "HoldFrequencyState1Control";
            this.Size = new System.Drawing.Size( 325, 45 );
            this.HoldFrequencyState1GroupBox.ResumeLayout( false );
            this.HoldFrequencyState1GroupBox.PerformLayout( );
            this.ResumeLayout( false );

        }

        #endregion

        protected BaseControls.AEGroupBox HoldFrequencyState1GroupBox;
        protected BaseControls.AELabel HoldFrequencyLabel;
        protected BaseControls.AEComboBox HoldFrequencyComboBox;
    }
}
