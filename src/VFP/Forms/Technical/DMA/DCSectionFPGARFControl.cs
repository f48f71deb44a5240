using System;

namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    ///    Class for controls operating on the RF Control FPGA
    /// </summary>
    public class DCSectionFPGARFControl : DCSectionFPGAControl
    {
        /// <summary>
        ///    DC Section FPGA device being edited
        /// </summary>
        private IDCSectionFPGA device;

        /// <summary>
        ///    Creates a new <see cref="DCSectionFPGARFControl"/> object
        /// </summary>
        public DCSectionFPGARFControl()
        {
            /// Call designer-generated constructor
            InitializeComponent();
        }

        /// <summary>
        ///    Creates a new <see cref="DCSectionFPGARFControl"/> on <paramref name="_device"/>
        /// </summary>
        public DCSectionFPGARFControl( IDCSectionFPGA _device) : base (_device)
        {
            /// Call designer-generated constructor
            InitializeComponent();

            /// Save device pointer
            device = _device;
        }

        /// <summary>
        ///    Called when the RF Control radio button is selected
        /// </summary>
        protected virtual void RFControlRadioButton_CheckedChanged( object sender, EventArgs e )
        {
            // FPGA number passed to the device for RF Control. It follows Main (0) and Buck (1),
            // which the base class sets.
            currentFPGA = 2;
            // Rereads the offset in the text box from the newly selected FPGA.
            Read();
        }

        /// <summary>
        ///    Clean up any resources being used
        /// </summary>
        /// <param name="disposing">
        ///    true if managed resources should be disposed; otherwise, false
        /// </param>
        protected override void Dispose( bool disposing )
        {
            // This class keeps its own designer container, separate from the one in the base
            // class. The designer code here adds nothing to it, so it can be null.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // The base class then disposes its own container and controls.
            base.Dispose( disposing );
        }

        /// <summary>
        ///    Required method for Designer support - do not modify
        ///    the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RFControlRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.DCSectionFPGAGroupBox.SuspendLayout();
            this.FPGAGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCSectionFPGAGroupBox
            // 
            this.DCSectionFPGAGroupBox.Size = new System.Drawing.Size( 526, 98 );
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ReadButton.Location = new System.Drawing.Point( 348, 68 );
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.SendButton.Location = new System.Drawing.Point( 429, 68 );
            // 
            // FPGAGroupBox
            // 
            this.FPGAGroupBox.Controls.Add( this.RFControlRadioButton );
            this.FPGAGroupBox.Size = new System.Drawing.Size( 200, 73 );
            this.FPGAGroupBox.Controls.SetChildIndex( this.RFControlRadioButton, 0 );
            // 
            // RFControlRadioButton
            // 
            this.RFControlRadioButton.AutoSize = true;
            this.RFControlRadioButton.Location = new System.Drawing.Point( 6, 50 );
            this.RFControlRadioButton.Name = "RFControlRadioButton";
            this.RFControlRadioButton.Size = new System.Drawing.Size( 74, 17 );
            this.RFControlRadioButton.TabIndex = 2;
            this.RFControlRadioButton.TabStop = true;
            this.RFControlRadioButton.Text = "RF Control";
            this.RFControlRadioButton.UseVisualStyleBackColor = false;
            this.RFControlRadioButton.CheckedChanged += new System.EventHandler( this.RFControlRadioButton_CheckedChanged );
            // 
            // DCSectionFPGARFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.Name = "DCSectionFPGARFControl";
            this.Size = new System.Drawing.Size( 526, 98 );
            this.DCSectionFPGAGroupBox.ResumeLayout( false );
            this.DCSectionFPGAGroupBox.PerformLayout();
            this.FPGAGroupBox.ResumeLayout( false );
            this.FPGAGroupBox.PerformLayout();
            this.ResumeLayout( false );

        }

        /// <summary>
        ///    Variable needed by designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BaseControls.AERadioButton RFControlRadioButton;
    }
}
