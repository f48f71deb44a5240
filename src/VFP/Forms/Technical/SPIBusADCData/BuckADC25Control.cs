/*
 * Reads one block of raw ADC data from a device and shows it as sixteen unsigned 16-bit values in
 * read-only text boxes, one labelled row per value inside a single group box. Either constructor
 * builds the layout first. The device constructor also stores the interface that Read uses. Each
 * Read call asks the device for a byte buffer, decodes it two bytes per value, and writes the
 * decimal text. No scaling or unit conversion is applied. The fields are not cleared between
 * calls, so a failed read leaves the last good values showing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Shows the sixteen raw 16-bit values from the buck ADC block, unscaled, as decimal text.
    /// </summary>
    public class BuckADC25Control : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// This is null when the designer's parameterless constructor is used.
        /// </summary>
        private IBuckADC25 device;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //***************************************************************************************
        // Constructors:
        //***************************************************************************************
        #region Constructors

        public BuckADC25Control() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// The device passed in is used by every later call to Read.
        /// </summary>
        public BuckADC25Control(IBuckADC25 _device) 
        { 
            // The layout is built before the device is stored, so the text boxes that Read writes
            // already exist by the time any caller can reach Read.
            InitializeComponent();
            // The reference is stored without a null check, so passing null gives the same state
            // as the parameterless constructor.
            device=_device; 
        }

        #endregion Constructors

        /// <summary>
        /// Overwrites all sixteen read-only fields from a single block read. It needs the
        /// constructor that takes a device, because the parameterless one leaves device null and
        /// this call would then throw.
        /// </summary>
        public virtual void Read() 
        {
            // An empty array satisfies the ref argument. If the device call leaves it empty, the
            // length check below skips every update.
            byte[] dvalue = new byte[0];
            // Only a return value of 0 counts as success; any other result, or a buffer shorter
            // than 32 bytes, leaves every field showing its previous text. A buffer longer than 32
            // bytes is accepted and the extra bytes are ignored.
            if(device.GetSPIBuckADC25Data(ref dvalue)==0) 
                if(dvalue.Length>=32) 
                {
                    //data are stored little endian
                    ADC2VOut1TextBox.Text = BitConverter.ToUInt16(dvalue,0).ToString();
                    // Each value takes two bytes, so field n reads offset 2*n: VOUT2 is at 2, PA1
                    // at 8, PA12 at 30. BitConverter follows the byte order of the host, which
                    // matches the device's little-endian data only on a little-endian machine.
                    // Bytes 0x34,0x12 at offset 2 show "4660".
                    ADC2VOUT2TextBox.Text = BitConverter.ToUInt16(dvalue,2).ToString();
                    ADC2VOUT3TextBox.Text = BitConverter.ToUInt16(dvalue,4).ToString();
                    ADC2VOUT4TextBox.Text = BitConverter.ToUInt16(dvalue,6).ToString();
                    // Offsets 8 to 30 hold the twelve PA currents in order, four per converter:
                    // PA1-4 from ADC3, PA5-8 from ADC4 and PA9-12 from ADC5.
                    ADC3PA1ITextBox.Text = BitConverter.ToUInt16(dvalue,8).ToString();
                    // PA fields follow the rule offset = 6 + 2 × PA number: PA2 gives 6 + 4 = 10.
                    ADC3PA2ITextBox.Text = BitConverter.ToUInt16(dvalue,10).ToString();
                    ADC3PA3ITextBox.Text = BitConverter.ToUInt16(dvalue,12).ToString();
                    ADC3PA4ITextBox.Text = BitConverter.ToUInt16(dvalue,14).ToString();
                    ADC4PA5ITextBox.Text = BitConverter.ToUInt16(dvalue,16).ToString();
                    ADC4PA6ITextBox.Text = BitConverter.ToUInt16(dvalue,18).ToString();
                    // PA7 gives 6 + 14 = 20, the first byte of the third converter's group of
                    // four.
                    ADC4PA7ITextBox.Text = BitConverter.ToUInt16(dvalue,20).ToString();
                    ADC4PA8ITextBox.Text = BitConverter.ToUInt16(dvalue,22).ToString();
                    ADC5PA9ITextBox.Text = BitConverter.ToUInt16(dvalue,24).ToString();
                    ADC5PA10ITextBox.Text = BitConverter.ToUInt16(dvalue,26).ToString();
                    ADC5PA11ITextBox.Text = BitConverter.ToUInt16(dvalue,28).ToString();
                    // The value at offset 30 spans bytes 30 and 31, the last two bytes that the
                    // length check guarantees.
                    ADC5PA12ITextBox.Text = BitConverter.ToUInt16(dvalue,30).ToString();
                }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The child controls are disposed by the base class through the Controls collection;
            // only the components container is released here.
            if(disposing && components != null)
            {
                // Managed components are released only when disposing is true, so nothing runs on
                // managed objects from the finalizer path.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the group box and the control while the 32 children are created,
        /// added and placed, then resumed once at the end. Rows are 26 pixels apart, from y = 20
        /// for VOUT1 to y = 20 + 15 × 26 = 410 for PA12. The text boxes are anchored top and right
        /// at x = 160, so they follow the right edge when the docked group box widens.
        /// </summary>
        private void InitializeComponent()
        {
            this.BuckADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ADC5PA12ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC5PA12ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC5PA11ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC5PA11ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA10ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC5PA10ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA9ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC5PA9ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA8ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC4PA8ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA7ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC4PA7ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA6ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC4PA6ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA5ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC4PA5ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC3PA4ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC3PA4ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA3ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC3PA3ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA2ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC3PA2ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2PA1ILabel = new VFP.Forms.BaseControls.AELabel();
            this.ADC3PA1ITextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2VOUT4Label = new VFP.Forms.BaseControls.AELabel();
            this.ADC2VOUT4TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2VOUT3Label = new VFP.Forms.BaseControls.AELabel();
            this.ADC2VOUT3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2VOUT2Label = new VFP.Forms.BaseControls.AELabel();
            this.ADC2VOUT2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ADC2VOUT1Label = new VFP.Forms.BaseControls.AELabel();
            this.ADC2VOut1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BuckADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BuckADCGroupBox
            // 
            this.BuckADCGroupBox.Controls.Add(this.ADC5PA12ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC5PA12ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC5PA11ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC5PA11ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA10ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC5PA10ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA9ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC5PA9ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA8ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC4PA8ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA7ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC4PA7ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA6ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC4PA6ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA5ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC4PA5ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC3PA4ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC3PA4ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA3ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC3PA3ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA2ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC3PA2ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2PA1ILabel);
            this.BuckADCGroupBox.Controls.Add(this.ADC3PA1ITextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT4Label);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT4TextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT3Label);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT3TextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT2Label);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT2TextBox);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOUT1Label);
            this.BuckADCGroupBox.Controls.Add(this.ADC2VOut1TextBox);
            this.BuckADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BuckADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BuckADCGroupBox.Name = "BuckADCGroupBox";
            this.BuckADCGroupBox.Size = new System.Drawing.Size(220, 436);
            this.BuckADCGroupBox.TabIndex = 0;
            this.BuckADCGroupBox.TabStop = false;
            this.BuckADCGroupBox.Text = "Buck ADC 2-5";
            // 
            // ADC5PA12ILabel
            // 
            this.ADC5PA12ILabel.AutoSize = true;
            this.ADC5PA12ILabel.Location = new System.Drawing.Point(15, 410);
            this.ADC5PA12ILabel.Name = "ADC5PA12ILabel";
            this.ADC5PA12ILabel.Size = new System.Drawing.Size(70, 13);
            this.ADC5PA12ILabel.TabIndex = 32;
            this.ADC5PA12ILabel.Text = "ADC5 PA12 I";
            // 
            // ADC5PA12ITextBox
            // 
            this.ADC5PA12ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC5PA12ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC5PA12ITextBox.Location = new System.Drawing.Point(160, 409);
            this.ADC5PA12ITextBox.MonitorModeDependent = false;
            this.ADC5PA12ITextBox.Name = "ADC5PA12ITextBox";
            this.ADC5PA12ITextBox.ReadOnly = true;
            this.ADC5PA12ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC5PA12ITextBox.TabIndex = 31;
            // 
            // ADC5PA11ILabel
            // 
            this.ADC5PA11ILabel.AutoSize = true;
            this.ADC5PA11ILabel.Location = new System.Drawing.Point(15, 384);
            this.ADC5PA11ILabel.Name = "ADC5PA11ILabel";
            this.ADC5PA11ILabel.Size = new System.Drawing.Size(70, 13);
            this.ADC5PA11ILabel.TabIndex = 30;
            this.ADC5PA11ILabel.Text = "ADC5 PA11 I";
            // 
            // ADC5PA11ITextBox
            // 
            this.ADC5PA11ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC5PA11ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC5PA11ITextBox.Location = new System.Drawing.Point(160, 383);
            this.ADC5PA11ITextBox.MonitorModeDependent = false;
            this.ADC5PA11ITextBox.Name = "ADC5PA11ITextBox";
            this.ADC5PA11ITextBox.ReadOnly = true;
            this.ADC5PA11ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC5PA11ITextBox.TabIndex = 29;
            // 
            // ADC2PA10ILabel
            // 
            this.ADC2PA10ILabel.AutoSize = true;
            this.ADC2PA10ILabel.Location = new System.Drawing.Point(15, 358);
            this.ADC2PA10ILabel.Name = "ADC2PA10ILabel";
            this.ADC2PA10ILabel.Size = new System.Drawing.Size(70, 13);
            this.ADC2PA10ILabel.TabIndex = 28;
            this.ADC2PA10ILabel.Text = "ADC5 PA10 I";
            // 
            // ADC5PA10ITextBox
            // 
            this.ADC5PA10ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC5PA10ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC5PA10ITextBox.Location = new System.Drawing.Point(160, 357);
            this.ADC5PA10ITextBox.MonitorModeDependent = false;
            this.ADC5PA10ITextBox.Name = "ADC5PA10ITextBox";
            this.ADC5PA10ITextBox.ReadOnly = true;
            this.ADC5PA10ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC5PA10ITextBox.TabIndex = 27;
            // 
            // ADC2PA9ILabel
            // 
            this.ADC2PA9ILabel.AutoSize = true;
            this.ADC2PA9ILabel.Location = new System.Drawing.Point(15, 332);
            this.ADC2PA9ILabel.Name = "ADC2PA9ILabel";
            this.ADC2PA9ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA9ILabel.TabIndex = 26;
            this.ADC2PA9ILabel.Text = "ADC5 PA9 I";
            // 
            // ADC5PA9ITextBox
            // 
            this.ADC5PA9ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC5PA9ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC5PA9ITextBox.Location = new System.Drawing.Point(160, 331);
            this.ADC5PA9ITextBox.MonitorModeDependent = false;
            this.ADC5PA9ITextBox.Name = "ADC5PA9ITextBox";
            this.ADC5PA9ITextBox.ReadOnly = true;
            this.ADC5PA9ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC5PA9ITextBox.TabIndex = 25;
            // 
            // ADC2PA8ILabel
            // 
            this.ADC2PA8ILabel.AutoSize = true;
            this.ADC2PA8ILabel.Location = new System.Drawing.Point(15, 306);
            this.ADC2PA8ILabel.Name = "ADC2PA8ILabel";
            this.ADC2PA8ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA8ILabel.TabIndex = 24;
            this.ADC2PA8ILabel.Text = "ADC4 PA8 I";
            // 
            // ADC4PA8ITextBox
            // 
            this.ADC4PA8ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC4PA8ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC4PA8ITextBox.Location = new System.Drawing.Point(160, 305);
            this.ADC4PA8ITextBox.MonitorModeDependent = false;
            this.ADC4PA8ITextBox.Name = "ADC4PA8ITextBox";
            this.ADC4PA8ITextBox.ReadOnly = true;
            this.ADC4PA8ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC4PA8ITextBox.TabIndex = 23;
            // 
            // ADC2PA7ILabel
            // 
            this.ADC2PA7ILabel.AutoSize = true;
            this.ADC2PA7ILabel.Location = new System.Drawing.Point(15, 280);
            this.ADC2PA7ILabel.Name = "ADC2PA7ILabel";
            this.ADC2PA7ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA7ILabel.TabIndex = 22;
            this.ADC2PA7ILabel.Text = "ADC4 PA7 I";
            // 
            // ADC4PA7ITextBox
            // 
            this.ADC4PA7ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC4PA7ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC4PA7ITextBox.Location = new System.Drawing.Point(160, 279);
            this.ADC4PA7ITextBox.MonitorModeDependent = false;
            this.ADC4PA7ITextBox.Name = "ADC4PA7ITextBox";
            this.ADC4PA7ITextBox.ReadOnly = true;
            this.ADC4PA7ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC4PA7ITextBox.TabIndex = 21;
            // 
            // ADC2PA6ILabel
            // 
            this.ADC2PA6ILabel.AutoSize = true;
            this.ADC2PA6ILabel.Location = new System.Drawing.Point(15, 254);
            this.ADC2PA6ILabel.Name = "ADC2PA6ILabel";
            this.ADC2PA6ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA6ILabel.TabIndex = 20;
            this.ADC2PA6ILabel.Text = "ADC4 PA6 I";
            // 
            // ADC4PA6ITextBox
            // 
            this.ADC4PA6ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC4PA6ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC4PA6ITextBox.Location = new System.Drawing.Point(160, 253);
            this.ADC4PA6ITextBox.MonitorModeDependent = false;
            this.ADC4PA6ITextBox.Name = "ADC4PA6ITextBox";
            this.ADC4PA6ITextBox.ReadOnly = true;
            this.ADC4PA6ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC4PA6ITextBox.TabIndex = 19;
            // 
            // ADC2PA5ILabel
            // 
            this.ADC2PA5ILabel.AutoSize = true;
            this.ADC2PA5ILabel.Location = new System.Drawing.Point(15, 228);
            this.ADC2PA5ILabel.Name = "ADC2PA5ILabel";
            this.ADC2PA5ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA5ILabel.TabIndex = 18;
            this.ADC2PA5ILabel.Text = "ADC4 PA5 I";
            // 
            // ADC4PA5ITextBox
            // 
            this.ADC4PA5ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC4PA5ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC4PA5ITextBox.Location = new System.Drawing.Point(160, 227);
            this.ADC4PA5ITextBox.MonitorModeDependent = false;
            this.ADC4PA5ITextBox.Name = "ADC4PA5ITextBox";
            this.ADC4PA5ITextBox.ReadOnly = true;
            this.ADC4PA5ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC4PA5ITextBox.TabIndex = 17;
            // 
            // ADC3PA4ILabel
            // 
            this.ADC3PA4ILabel.AutoSize = true;
            this.ADC3PA4ILabel.Location = new System.Drawing.Point(15, 202);
            this.ADC3PA4ILabel.Name = "ADC3PA4ILabel";
            this.ADC3PA4ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC3PA4ILabel.TabIndex = 16;
            this.ADC3PA4ILabel.Text = "ADC3 PA4 I";
            // 
            // ADC3PA4ITextBox
            // 
            this.ADC3PA4ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC3PA4ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC3PA4ITextBox.Location = new System.Drawing.Point(160, 201);
            this.ADC3PA4ITextBox.MonitorModeDependent = false;
            this.ADC3PA4ITextBox.Name = "ADC3PA4ITextBox";
            this.ADC3PA4ITextBox.ReadOnly = true;
            this.ADC3PA4ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC3PA4ITextBox.TabIndex = 15;
            // 
            // ADC2PA3ILabel
            // 
            this.ADC2PA3ILabel.AutoSize = true;
            this.ADC2PA3ILabel.Location = new System.Drawing.Point(15, 176);
            this.ADC2PA3ILabel.Name = "ADC2PA3ILabel";
            this.ADC2PA3ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA3ILabel.TabIndex = 14;
            this.ADC2PA3ILabel.Text = "ADC3 PA3 I";
            // 
            // ADC3PA3ITextBox
            // 
            this.ADC3PA3ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC3PA3ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC3PA3ITextBox.Location = new System.Drawing.Point(160, 175);
            this.ADC3PA3ITextBox.MonitorModeDependent = false;
            this.ADC3PA3ITextBox.Name = "ADC3PA3ITextBox";
            this.ADC3PA3ITextBox.ReadOnly = true;
            this.ADC3PA3ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC3PA3ITextBox.TabIndex = 13;
            // 
            // ADC2PA2ILabel
            // 
            this.ADC2PA2ILabel.AutoSize = true;
            this.ADC2PA2ILabel.Location = new System.Drawing.Point(15, 150);
            this.ADC2PA2ILabel.Name = "ADC2PA2ILabel";
            this.ADC2PA2ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA2ILabel.TabIndex = 12;
            this.ADC2PA2ILabel.Text = "ADC3 PA2 I";
            // 
            // ADC3PA2ITextBox
            // 
            this.ADC3PA2ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC3PA2ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC3PA2ITextBox.Location = new System.Drawing.Point(160, 149);
            this.ADC3PA2ITextBox.MonitorModeDependent = false;
            this.ADC3PA2ITextBox.Name = "ADC3PA2ITextBox";
            this.ADC3PA2ITextBox.ReadOnly = true;
            this.ADC3PA2ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC3PA2ITextBox.TabIndex = 11;
            // 
            // ADC2PA1ILabel
            // 
            this.ADC2PA1ILabel.AutoSize = true;
            this.ADC2PA1ILabel.Location = new System.Drawing.Point(15, 124);
            this.ADC2PA1ILabel.Name = "ADC2PA1ILabel";
            this.ADC2PA1ILabel.Size = new System.Drawing.Size(64, 13);
            this.ADC2PA1ILabel.TabIndex = 10;
            this.ADC2PA1ILabel.Text = "ADC3 PA1 I";
            // 
            // ADC3PA1ITextBox
            // 
            this.ADC3PA1ITextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC3PA1ITextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC3PA1ITextBox.Location = new System.Drawing.Point(160, 123);
            this.ADC3PA1ITextBox.MonitorModeDependent = false;
            this.ADC3PA1ITextBox.Name = "ADC3PA1ITextBox";
            this.ADC3PA1ITextBox.ReadOnly = true;
            this.ADC3PA1ITextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC3PA1ITextBox.TabIndex = 9;
            // 
            // ADC2VOUT4Label
            // 
            this.ADC2VOUT4Label.AutoSize = true;
            this.ADC2VOUT4Label.Location = new System.Drawing.Point(15, 98);
            this.ADC2VOUT4Label.Name = "ADC2VOUT4Label";
            this.ADC2VOUT4Label.Size = new System.Drawing.Size(74, 13);
            this.ADC2VOUT4Label.TabIndex = 8;
            this.ADC2VOUT4Label.Text = "ADC2 VOUT4";
            // 
            // ADC2VOUT4TextBox
            // 
            this.ADC2VOUT4TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC2VOUT4TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC2VOUT4TextBox.Location = new System.Drawing.Point(160, 97);
            this.ADC2VOUT4TextBox.MonitorModeDependent = false;
            this.ADC2VOUT4TextBox.Name = "ADC2VOUT4TextBox";
            this.ADC2VOUT4TextBox.ReadOnly = true;
            this.ADC2VOUT4TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC2VOUT4TextBox.TabIndex = 7;
            // 
            // ADC2VOUT3Label
            // 
            this.ADC2VOUT3Label.AutoSize = true;
            this.ADC2VOUT3Label.Location = new System.Drawing.Point(15, 72);
            this.ADC2VOUT3Label.Name = "ADC2VOUT3Label";
            this.ADC2VOUT3Label.Size = new System.Drawing.Size(74, 13);
            this.ADC2VOUT3Label.TabIndex = 6;
            this.ADC2VOUT3Label.Text = "ADC2 VOUT3";
            // 
            // ADC2VOUT3TextBox
            // 
            this.ADC2VOUT3TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC2VOUT3TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC2VOUT3TextBox.Location = new System.Drawing.Point(160, 71);
            this.ADC2VOUT3TextBox.MonitorModeDependent = false;
            this.ADC2VOUT3TextBox.Name = "ADC2VOUT3TextBox";
            this.ADC2VOUT3TextBox.ReadOnly = true;
            this.ADC2VOUT3TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC2VOUT3TextBox.TabIndex = 5;
            // 
            // ADC2VOUT2Label
            // 
            this.ADC2VOUT2Label.AutoSize = true;
            this.ADC2VOUT2Label.Location = new System.Drawing.Point(15, 46);
            this.ADC2VOUT2Label.Name = "ADC2VOUT2Label";
            this.ADC2VOUT2Label.Size = new System.Drawing.Size(74, 13);
            this.ADC2VOUT2Label.TabIndex = 4;
            this.ADC2VOUT2Label.Text = "ADC2 VOUT2";
            // 
            // ADC2VOUT2TextBox
            // 
            this.ADC2VOUT2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC2VOUT2TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC2VOUT2TextBox.Location = new System.Drawing.Point(160, 45);
            this.ADC2VOUT2TextBox.MonitorModeDependent = false;
            this.ADC2VOUT2TextBox.Name = "ADC2VOUT2TextBox";
            this.ADC2VOUT2TextBox.ReadOnly = true;
            this.ADC2VOUT2TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC2VOUT2TextBox.TabIndex = 3;
            // 
            // ADC2VOUT1Label
            // 
            this.ADC2VOUT1Label.AutoSize = true;
            this.ADC2VOUT1Label.Location = new System.Drawing.Point(15, 20);
            this.ADC2VOUT1Label.Name = "ADC2VOUT1Label";
            this.ADC2VOUT1Label.Size = new System.Drawing.Size(74, 13);
            this.ADC2VOUT1Label.TabIndex = 2;
            this.ADC2VOUT1Label.Text = "ADC2 VOUT1";
            // 
            // ADC2VOut1TextBox
            // 
            this.ADC2VOut1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ADC2VOut1TextBox.BackColor = System.Drawing.Color.Linen;
            this.ADC2VOut1TextBox.Location = new System.Drawing.Point(160, 19);
            this.ADC2VOut1TextBox.MonitorModeDependent = false;
            this.ADC2VOut1TextBox.Name = "ADC2VOut1TextBox";
            this.ADC2VOut1TextBox.ReadOnly = true;
            this.ADC2VOut1TextBox.Size = new System.Drawing.Size(54, 20);
            this.ADC2VOut1TextBox.TabIndex = 1;
            // 
            // BuckADC25Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.BuckADCGroupBox);
            this.Name = "BuckADC25Control";
            this.Size = new System.Drawing.Size(220, 436);
            this.BuckADCGroupBox.ResumeLayout(false);
            this.BuckADCGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Controls

        #endregion

        #region Attributes

        /// <summary>
        /// These fields are protected, so a subclass, for example one overriding the virtual Read,
        /// can write to the same text boxes.
        /// </summary>
        protected Forms.BaseControls.AEGroupBox BuckADCGroupBox;
        protected Forms.BaseControls.AETextBox ADC2VOut1TextBox;
        protected Forms.BaseControls.AELabel ADC3PA4ILabel;
        protected Forms.BaseControls.AETextBox ADC3PA4ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA3ILabel;
        protected Forms.BaseControls.AETextBox ADC3PA3ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA2ILabel;
        protected Forms.BaseControls.AETextBox ADC3PA2ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA1ILabel;
        protected Forms.BaseControls.AETextBox ADC3PA1ITextBox;
        protected Forms.BaseControls.AELabel ADC2VOUT4Label;
        protected Forms.BaseControls.AETextBox ADC2VOUT4TextBox;
        protected Forms.BaseControls.AELabel ADC2VOUT3Label;
        protected Forms.BaseControls.AETextBox ADC2VOUT3TextBox;
        protected Forms.BaseControls.AELabel ADC2VOUT2Label;
        protected Forms.BaseControls.AETextBox ADC2VOUT2TextBox;
        protected Forms.BaseControls.AELabel ADC2VOUT1Label;
        protected Forms.BaseControls.AELabel ADC5PA12ILabel;
        protected Forms.BaseControls.AETextBox ADC5PA12ITextBox;
        protected Forms.BaseControls.AELabel ADC5PA11ILabel;
        protected Forms.BaseControls.AETextBox ADC5PA11ITextBox;
        /// <summary>
        /// Several label fields carry ADC2 in their names but show text for ADC3, ADC4 or ADC5. Go
        /// by each label's Text value, not its field name, when matching a label to its text box.
        /// </summary>
        protected Forms.BaseControls.AELabel ADC2PA10ILabel;
        protected Forms.BaseControls.AETextBox ADC5PA10ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA9ILabel;
        protected Forms.BaseControls.AETextBox ADC5PA9ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA8ILabel;
        protected Forms.BaseControls.AETextBox ADC4PA8ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA7ILabel;
        protected Forms.BaseControls.AETextBox ADC4PA7ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA6ILabel;
        protected Forms.BaseControls.AETextBox ADC4PA6ITextBox;
        protected Forms.BaseControls.AELabel ADC2PA5ILabel;
        protected Forms.BaseControls.AETextBox ADC4PA5ITextBox;
        #endregion Attributes
    }
}
