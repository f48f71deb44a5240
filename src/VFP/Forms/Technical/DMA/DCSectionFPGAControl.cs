using System;
using System.Windows.Forms;
using static System.Globalization.NumberStyles;

namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    ///    Base class for controls operating on a DC Section FPGA
    /// </summary>
    public class DCSectionFPGAControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        ///    DC Section FPGA device being edited
        /// </summary>
        private IDCSectionFPGA device;

        /// <summary>
        ///    Selected FPGA number
        /// </summary>
        protected ushort currentFPGA;

        /// <summary>
        ///    Address offset of register last read or sent
        /// </summary>
        protected ushort currentOffset;

        /// <summary>
        ///    Last data value read or sent
        /// </summary>
        protected ushort currentDataValue;

        /// <summary>
        ///    Data being edited in the user interface
        /// </summary>
        protected ushort setData;

        /// <summary>
        ///    Address offset being edited in the user interface
        /// </summary>
        protected ushort setOffset;

        /// <summary>
        ///    Creates a new <see cref="DCSectionFPGAControl"/> object
        /// </summary>
        public DCSectionFPGAControl()
        {
            /// Call designer-generated constructor
            InitializeComponent();
        }

        /// <summary>
        ///    Creates a new <see cref="DCSectionFPGAControl"/> on <paramref name="_device"/>
        /// </summary>
        public DCSectionFPGAControl( IDCSectionFPGA _device )
        {
            /// Call designer-generated constructor
            InitializeComponent();

            /// Save device pointer
            device = _device;
        }

        /// <summary>
        ///    Read the current DC Section FPGA register selected
        /// </summary>
        public virtual void Read()
        {
            // Command DC Section FPGA to provide register value
            if ( device == null)
            {
                return;
            }

            // A return of zero is taken as success. Any other value leaves the offset, the shown
            // data and setData as they were.
            if (device.GetDCSectionFPGARegister( currentFPGA, setOffset, ref currentDataValue ) == 0 )
            {
                // Update UI fields
                currentOffset = setOffset;
                // X4 pads to four hex digits, so 42 shows as "0x002A". Changing the text raises
                // TextChanged, so CheckFields parses this text back into setData before the next
                // line runs.
                DataValueTextBox.Text = $"0x{currentDataValue:X4}";
                // setData now equals the shown value, so the data check sees no unsent change.
                setData = currentDataValue;
            }
        }

        /// <summary>
        ///    Send the current DC Section FPGA register setting
        /// </summary>
        public virtual void Send()
        {
            // Command DC Section FPGA to update register
            if ( device.SetDCSectionFPGARegister( currentFPGA, setOffset, setData ) == 0 )
            {
                // Update UI fields
                currentOffset = setOffset;
                // Later checks compare against the value just written, so the send highlight stays
                // off until the user edits again.
                currentDataValue = setData;
                SendButton.Font = new System.Drawing.Font( SendButton.Font, System.Drawing.FontStyle.Regular );
            }
        }

        /// <summary>
        ///    Validates field values and enables/disables send and read based on the validation
        /// </summary>
        protected virtual void CheckFields()
        {
            // Check address offset
            if ( ushort.TryParse( AddressOffsetTextBox.Text, out setOffset ) == true )
            {
                // Enable send and read buttons
                SendButton.Enabled = true;
                // Send is enabled here before the data is checked. The data check below can
                // disable it again, so it must run after this block.
                ReadButton.Enabled = true;

                // Remove highlighting from address offset
                AddressOffsetTextBox.ForeColor = System.Drawing.Color.Black;

                // A different offset means the shown data does not belong to it yet, so both
                // actions are marked as pending.
                if ( setOffset != currentOffset )
                {
                    // Highlight read and send buttons
                    ReadButton.Font = new System.Drawing.Font( ReadButton.Font, System.Drawing.FontStyle.Bold );
                    SendButton.Font = new System.Drawing.Font( SendButton.Font, System.Drawing.FontStyle.Bold );
                }
                else
                {
                    // Update color of widgets
                    ReadButton.Font = new System.Drawing.Font( ReadButton.Font, System.Drawing.FontStyle.Regular );
                    SendButton.Font = new System.Drawing.Font( SendButton.Font, System.Drawing.FontStyle.Regular );
                }
            }
            else
            {
                // Disable send and read buttons
                SendButton.Enabled = false;
                ReadButton.Enabled = false;

                // Highlight incorrect entry
                AddressOffsetTextBox.ForeColor = System.Drawing.Color.Red;

                // Update color of widgets
                ReadButton.Font = new System.Drawing.Font( ReadButton.Font, System.Drawing.FontStyle.Regular );
                // Disabled buttons are shown without the pending mark.
                SendButton.Font = new System.Drawing.Font( SendButton.Font, System.Drawing.FontStyle.Regular );
            }

            // Check data value
            bool dataValid;
            // HexNumber does not accept a "0x" prefix, so it is removed first. Text without it is
            // still read as hex, so "1F" gives 0x001F. Only lower-case "0x" is stripped, so "0X1F"
            // fails, as do empty text and values above FFFF.
            if ( DataValueTextBox.Text.StartsWith( "0x" ) == true )
            {
                // Strip "0x" and parse as hex
                dataValid = ushort.TryParse( DataValueTextBox.Text.Substring(2), HexNumber, null, out setData );
            }
            else
            {
                // Parse as hex
                dataValid = ushort.TryParse( DataValueTextBox.Text, HexNumber, null, out setData );
            }

            // This branch only adds the bold mark. It never clears one set by the offset check
            // above.
            if ( dataValid == true )
            {
                // Update UI
                DataValueTextBox.ForeColor = System.Drawing.Color.Black;

                // Compared with the last value read or sent, not with what the device holds now.
                if ( setData != currentDataValue )
                {
                    // Value changed, highlight send buttons
                    SendButton.Font = new System.Drawing.Font( SendButton.Font, System.Drawing.FontStyle.Bold );
                }
            }
            else
            {
                // Bad data value, disable send
                SendButton.Enabled = false;

                // Highlight incorrect entry
                DataValueTextBox.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        ///    Called when text in the address offset box is changed
        /// </summary>
        protected virtual void AddressOffsetTextBox_TextChanged( object sender, EventArgs e )
        {
            // Every edit revalidates both fields, since either one can disable Send.
            CheckFields();
        }

        /// <summary>
        ///    Called when text in the data value box is changed
        /// </summary>
        protected virtual void DataValueTextBox_TextChanged( object sender, EventArgs e )
        {
            // Every edit revalidates both fields, since either one can disable Send.
            CheckFields();
        }

        /// <summary>
        ///    Read the selected register from the device
        /// </summary>
        protected virtual void ReadButton_Click( object sender, EventArgs e )
        {
            Read();
        }

        /// <summary>
        ///    Send the register value to the device
        /// </summary>
        protected virtual void SendButton_Click( object sender, EventArgs e )
        {
            Send();
        }

        /// <summary>
        ///    Called when the MAIN radio button is selected
        /// </summary>
        protected virtual void MainRadioButton_CheckChanged( object sender, EventArgs e )
        {
            // CheckedChanged also fires for the button losing its check, so only the newly checked
            // button reads.
            if ( MainRadioButton.Checked == true )
            {
                // FPGA number passed to the device for Main.
                currentFPGA = 0;
                // Rereads the offset in the text box from the newly selected FPGA.
                Read();
            }
        }

        /// <summary>
        ///    Called when the BUCK radio button is selected
        /// </summary>
        protected virtual void BuckRadioButton_CheckChanged( object sender, EventArgs e )
        {
            if ( BuckRadioButton.Checked == true )
            {
                // FPGA number passed to the device for Buck.
                currentFPGA = 1;
                Read();
            }
        }

        /// <summary>
        ///    Clean up any resources being used
        /// </summary>
        /// <param name="disposing">
        ///    true if managed resources should be disposed; otherwise, false
        /// </param>
        protected override void Dispose( bool disposing )
        {
            // The designer code here adds nothing to components, so it can still be null.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        ///    Required method for Designer support - do not modify
        ///    the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DCSectionFPGAGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FPGAGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MainRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.BuckRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.DataValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.AddressOffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataValueTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AddressOffsetTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCSectionFPGAGroupBox.SuspendLayout();
            this.FPGAGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCSectionFPGAGroupBox
            // 
            this.DCSectionFPGAGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DCSectionFPGAGroupBox.BorderWidth = 1F;
            this.DCSectionFPGAGroupBox.Controls.Add(this.FPGAGroupBox);
            this.DCSectionFPGAGroupBox.Controls.Add(this.ReadButton);
            this.DCSectionFPGAGroupBox.Controls.Add(this.SendButton);
            this.DCSectionFPGAGroupBox.Controls.Add(this.DataValueLabel);
            this.DCSectionFPGAGroupBox.Controls.Add(this.AddressOffsetLabel);
            this.DCSectionFPGAGroupBox.Controls.Add(this.DataValueTextBox);
            this.DCSectionFPGAGroupBox.Controls.Add(this.AddressOffsetTextBox);
            this.DCSectionFPGAGroupBox.Dock = DockStyle.Fill;
            this.DCSectionFPGAGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCSectionFPGAGroupBox.Name = "DCSectionFPGAGroupBox";
            this.DCSectionFPGAGroupBox.Size = new System.Drawing.Size(526, 99);
            this.DCSectionFPGAGroupBox.TabIndex = 0;
            this.DCSectionFPGAGroupBox.TabStop = false;
            this.DCSectionFPGAGroupBox.Text = "DC Section FPGA";
            // 
            // FPGAGroupBox
            // 
            this.FPGAGroupBox.BorderWidth = 1F;
            this.FPGAGroupBox.Controls.Add(this.MainRadioButton);
            this.FPGAGroupBox.Controls.Add(this.BuckRadioButton);
            this.FPGAGroupBox.Location = new System.Drawing.Point(6, 18);
            this.FPGAGroupBox.Name = "FPGAGroupBox";
            this.FPGAGroupBox.Size = new System.Drawing.Size(200, 46);
            this.FPGAGroupBox.TabIndex = 2;
            this.FPGAGroupBox.TabStop = false;
            // 
            // MainRadioButton
            // 
            this.MainRadioButton.AutoSize = true;
            this.MainRadioButton.Checked = true;
            this.MainRadioButton.Location = new System.Drawing.Point(6, 4);
            this.MainRadioButton.MonitorModeDependent = false;
            this.MainRadioButton.Name = "MainRadioButton";
            this.MainRadioButton.Size = new System.Drawing.Size(47, 17);
            this.MainRadioButton.TabIndex = 0;
            this.MainRadioButton.TabStop = true;
            this.MainRadioButton.Tag = "";
            this.MainRadioButton.Text = "Main";
            this.MainRadioButton.UseVisualStyleBackColor = true;
            this.MainRadioButton.CheckedChanged += new System.EventHandler(this.MainRadioButton_CheckChanged);
            // 
            // BuckRadioButton
            // 
            this.BuckRadioButton.AutoSize = true;
            this.BuckRadioButton.Location = new System.Drawing.Point(6, 27);
            this.BuckRadioButton.MonitorModeDependent = false;
            this.BuckRadioButton.Name = "BuckRadioButton";
            this.BuckRadioButton.Size = new System.Drawing.Size(49, 17);
            this.BuckRadioButton.TabIndex = 1;
            this.BuckRadioButton.Tag = "";
            this.BuckRadioButton.Text = "Buck";
            this.BuckRadioButton.UseVisualStyleBackColor = true;
            this.BuckRadioButton.CheckedChanged += new System.EventHandler(this.BuckRadioButton_CheckChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(348, 67);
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
            this.SendButton.Location = new System.Drawing.Point(429, 67);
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
            this.DataValueLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.DataValueLabel.Location = new System.Drawing.Point(236, 44);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new System.Drawing.Size(118, 13);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "16-Bit Data Value (Hex)";
            // 
            // AddressOffsetLabel
            // 
            this.AddressOffsetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F );
            this.AddressOffsetLabel.Location = new System.Drawing.Point(236, 18);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new System.Drawing.Size(123, 13);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "Address Offset (Decimal)";
            // 
            // DataValueTextBox
            // 
            this.DataValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataValueTextBox.Location = new System.Drawing.Point(383, 41);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new System.Drawing.Size(121, 20);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
            // 
            // AddressOffsetTextBox
            // 
            this.AddressOffsetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressOffsetTextBox.Location = new System.Drawing.Point(383, 15);
            this.AddressOffsetTextBox.MonitorModeDependent = true;
            this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
            this.AddressOffsetTextBox.Size = new System.Drawing.Size(121, 20);
            this.AddressOffsetTextBox.TabIndex = 3;
            this.AddressOffsetTextBox.Text = "0";
            this.AddressOffsetTextBox.TextChanged += new System.EventHandler(this.AddressOffsetTextBox_TextChanged);
            // 
            // DCSectionFPGAControl
            // 
            this.Controls.Add(this.DCSectionFPGAGroupBox);
            this.Name = "DCSectionFPGAControl";
            this.Size = new System.Drawing.Size(526, 99);
            this.DCSectionFPGAGroupBox.ResumeLayout(false);
            this.DCSectionFPGAGroupBox.PerformLayout();
            this.FPGAGroupBox.ResumeLayout(false);
            this.FPGAGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        ///    Variable needed by designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BaseControls.AERadioButton MainRadioButton;
        private BaseControls.AERadioButton BuckRadioButton;
        /// <summary>
        ///    [Required] Group box bounding DC Section FPGA group
        /// </summary>
        protected BaseControls.AEGroupBox DCSectionFPGAGroupBox;

        /// <summary>
        ///    [Required] Label for the address offset
        /// </summary>
        protected BaseControls.AELabel AddressOffsetLabel;

        /// <summary>
        ///    [Required] Label for the data value
        /// </summary>
        protected BaseControls.AELabel DataValueLabel;

        /// <summary>
        ///    [Required] Text box for the address offset
        /// </summary>
        protected BaseControls.AETextBox AddressOffsetTextBox;

        /// <summary>
        ///    [Required] Text box for the data value
        /// </summary>
        protected BaseControls.AETextBox DataValueTextBox;

        /// <summary>
        ///    [Required] Button for sending data to device
        /// </summary>
        protected BaseControls.AEButton SendButton;

        /// <summary>
        ///    [Required] Button for reading data from device
        /// </summary>
        protected BaseControls.AEButton ReadButton;

        /// <summary>
        ///    [Required] Group box bounding FPGA selections
        /// </summary>
        protected BaseControls.AEGroupBox FPGAGroupBox;
    }
}
