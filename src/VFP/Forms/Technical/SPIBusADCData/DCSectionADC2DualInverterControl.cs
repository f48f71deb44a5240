/*
 * Shows a device's 32-byte data block as two columns of eight unsigned 16-bit readings, one column
 * per inverter, inside one group box of read-only text boxes. The constructor that takes a device
 * stores it. Each Read call fetches the block from that device, decodes it and writes the numbers
 * into the boxes. Both constructors run InitializeComponent first, so the boxes exist before Read
 * touches them. The left-hand labels name the rows that both columns share.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
#endregion

namespace VFP.Forms.Technical.SPIBusADCData
{
	/// <summary>
	/// Shows the data bytes for the DC Section ADC 2
	/// </summary>
	public class DCSectionADC2DualInverterControl : System.Windows.Forms.UserControl, ITechnicalPageControl
	{
		/// <summary>
		/// Some data is read from this device
		/// </summary>
		private IDCSectionADC2 device;

		#region internal UI

		/// <summary>
		/// Inverter 1 column boxes are at x=130 and inverter 2 boxes at x=190. Each row is 26
		/// pixels apart, starting at y=35.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Docked to fill the control, so its 250 by 255 size follows the control. It is the only
		/// direct child, and every label and box sits inside it.
		/// </summary>
		private AEGroupBox DCSectionADC2GroupBox;
		/// <summary>
		/// The first-column boxes are read-only and anchored top and right, so they keep their
		/// distance from the right edge when the control widens.
		/// </summary>
		protected AETextBox HeaterTempTextBox;
		protected AETextBox AmbientTempTextBox;
		protected AETextBox DCWaterTempTextBox;
		protected AETextBox ExciterTextBox;
		protected AETextBox VDCBusTextBox;
		protected AETextBox Phase3TextBox;
		protected AETextBox Phase1TextBox;
		protected AETextBox Phase2TextBox;
		/// <summary>
		/// Column header placed 2 pixels right of its boxes and 19 pixels above the first row.
		/// </summary>
		protected AELabel Inverter1Label;
		protected AELabel HeaterTempLabel;
		protected AELabel AmbientTempLabel;
		protected AELabel DCWaterTempLabel;
		protected AELabel ExciterILabel;
		protected AELabel VDCBusLabel;
		protected AELabel Phase3Label;
		protected AELabel Phase2Label;
		protected AELabel Phase1Label;
		/// <summary>
		/// The second-column boxes are filled from bytes 16 to 31, in the same row order as the
		/// first column.
		/// </summary>
		protected AETextBox HeaterTempTextBox2;
		protected AETextBox AmbientTempTextBox2;
		protected AETextBox DCWaterTempTextBox2;
		protected AETextBox ExciterTextBox2;
		protected AETextBox VDCBusTextBox2;
		protected AETextBox Phase3TextBox2;
		protected AETextBox Phase1TextBox2;
		protected AETextBox Phase2TextBox2;
		protected AELabel Inverter2Label;

		#endregion

		/// <summary>
		/// designer constructor - should not be used
		/// </summary>
		public DCSectionADC2DualInverterControl()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// nominal constructor
		/// </summary>
		/// <param name="_device"></param>
		public DCSectionADC2DualInverterControl(IDCSectionADC2 _device)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Read dereferences this field, so calling Read on a control built with the designer
			// constructor throws.
			device = _device;
		}

		#region ITechnicalPageControl Members

		/// <summary>
		/// Read the status from the device
		/// </summary>
		public virtual void Read()
		{
			// Starts empty so that a failed read cannot pass the length check with stale data.
			byte[] ba = new byte[0];
			// Only a zero return with at least 32 bytes updates the display, which is 16 two-byte
			// readings. Any other result leaves every text box showing its previous values.
			if ((device.GetSPIDCSectionADC2Data(ref ba) == 0) && (ba.Length >= 32))
			{
				// Inverter 1 readings sit at even offsets 0 to 14 and are decoded with the
				// machine's byte order by BitConverter. On little-endian hardware, the bytes 0x34
				// 0x12 show as 4660.
				Phase1TextBox.Text = BitConverter.ToUInt16(ba, 0).ToString();
				// Each offset is the field's row index times two. For example, exciter is row 4,
				// so it is read from offset 8.
				Phase2TextBox.Text = BitConverter.ToUInt16(ba, 2).ToString();
				Phase3TextBox.Text = BitConverter.ToUInt16(ba, 4).ToString();
				VDCBusTextBox.Text = BitConverter.ToUInt16(ba, 6).ToString();
				ExciterTextBox.Text = BitConverter.ToUInt16(ba, 8).ToString();
				DCWaterTempTextBox.Text = BitConverter.ToUInt16(ba, 10).ToString();
				AmbientTempTextBox.Text = BitConverter.ToUInt16(ba, 12).ToString();
				HeaterTempTextBox.Text = BitConverter.ToUInt16(ba, 14).ToString();
                // Inverter 2 uses the same field order as inverter 1, shifted by 16 bytes. For
                // example, phase 1 is at offset 16 and heater temperature at 30.
                Phase1TextBox2.Text = BitConverter.ToUInt16(ba, 16).ToString();
                Phase2TextBox2.Text = BitConverter.ToUInt16(ba, 18).ToString();
                Phase3TextBox2.Text = BitConverter.ToUInt16(ba, 20).ToString();
                VDCBusTextBox2.Text = BitConverter.ToUInt16(ba, 22).ToString();
                ExciterTextBox2.Text = BitConverter.ToUInt16(ba, 24).ToString();
                DCWaterTempTextBox2.Text = BitConverter.ToUInt16(ba, 26).ToString();
                AmbientTempTextBox2.Text = BitConverter.ToUInt16(ba, 28).ToString();
                // Offset 30 reads bytes 30 and 31, so 32 is the smallest length the check in Read
                // can accept.
                HeaterTempTextBox2.Text = BitConverter.ToUInt16(ba, 30).ToString();
            }
		}


		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// This is false when called from a finalizer, and managed objects must not be disposed
			// then.
			if( disposing )
			{
				// The components container may never have been created, because
				// InitializeComponent does not assign it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call also disposes child controls, which covers the group box and
			// everything inside it.
			base.Dispose( disposing );
		}
		#region UI Initialization

		/// <summary>
		/// Layout is suspended while the controls are created and positioned, then resumed once at
		/// the end. Each label sits 3 pixels below its box's y so the text lines up with it.
		/// </summary>
		private void InitializeComponent()
		{
            this.DCSectionADC2GroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.HeaterTempTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTempTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.DCWaterTempTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.ExciterTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.VDCBusTextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.Phase3TextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.Phase1TextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.Phase2TextBox2 = new VFP.Forms.BaseControls.AETextBox();
            this.Inverter2Label = new VFP.Forms.BaseControls.AELabel();
            this.HeaterTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCWaterTempTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ExciterTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.VDCBusTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Phase2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Inverter1Label = new VFP.Forms.BaseControls.AELabel();
            this.HeaterTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.AmbientTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCWaterTempLabel = new VFP.Forms.BaseControls.AELabel();
            this.ExciterILabel = new VFP.Forms.BaseControls.AELabel();
            this.VDCBusLabel = new VFP.Forms.BaseControls.AELabel();
            this.Phase3Label = new VFP.Forms.BaseControls.AELabel();
            this.Phase2Label = new VFP.Forms.BaseControls.AELabel();
            this.Phase1Label = new VFP.Forms.BaseControls.AELabel();
            this.DCSectionADC2GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DCSectionADC2GroupBox
            // 
            this.DCSectionADC2GroupBox.BorderWidth = 1F;
            this.DCSectionADC2GroupBox.Controls.Add(this.HeaterTempTextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.AmbientTempTextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.DCWaterTempTextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.ExciterTextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.VDCBusTextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase3TextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase1TextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase2TextBox2);
            this.DCSectionADC2GroupBox.Controls.Add(this.Inverter2Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.HeaterTempTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.AmbientTempTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.DCWaterTempTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.ExciterTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.VDCBusTextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase3TextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase1TextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase2TextBox);
            this.DCSectionADC2GroupBox.Controls.Add(this.Inverter1Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.HeaterTempLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.AmbientTempLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.DCWaterTempLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.ExciterILabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.VDCBusLabel);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase3Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase2Label);
            this.DCSectionADC2GroupBox.Controls.Add(this.Phase1Label);
            this.DCSectionADC2GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCSectionADC2GroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCSectionADC2GroupBox.Name = "DCSectionADC2GroupBox";
            this.DCSectionADC2GroupBox.Size = new System.Drawing.Size(250, 255);
            this.DCSectionADC2GroupBox.TabIndex = 0;
            this.DCSectionADC2GroupBox.TabStop = false;
            this.DCSectionADC2GroupBox.Text = "DC Section ADC2";
            // 
            // HeaterTempTextBox2
            // 
            this.HeaterTempTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaterTempTextBox2.BackColor = System.Drawing.Color.Linen;
            this.HeaterTempTextBox2.Location = new System.Drawing.Point(190, 217);
            this.HeaterTempTextBox2.MonitorModeDependent = false;
            this.HeaterTempTextBox2.Name = "HeaterTempTextBox2";
            this.HeaterTempTextBox2.ReadOnly = true;
            this.HeaterTempTextBox2.Size = new System.Drawing.Size(54, 20);
            this.HeaterTempTextBox2.TabIndex = 25;
            // 
            // AmbientTempTextBox2
            // 
            this.AmbientTempTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTempTextBox2.BackColor = System.Drawing.Color.Linen;
            this.AmbientTempTextBox2.Location = new System.Drawing.Point(190, 191);
            this.AmbientTempTextBox2.MonitorModeDependent = false;
            this.AmbientTempTextBox2.Name = "AmbientTempTextBox2";
            this.AmbientTempTextBox2.ReadOnly = true;
            this.AmbientTempTextBox2.Size = new System.Drawing.Size(54, 20);
            this.AmbientTempTextBox2.TabIndex = 24;
            // 
            // DCWaterTempTextBox2
            // 
            this.DCWaterTempTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCWaterTempTextBox2.BackColor = System.Drawing.Color.Linen;
            this.DCWaterTempTextBox2.Location = new System.Drawing.Point(190, 165);
            this.DCWaterTempTextBox2.MonitorModeDependent = false;
            this.DCWaterTempTextBox2.Name = "DCWaterTempTextBox2";
            this.DCWaterTempTextBox2.ReadOnly = true;
            this.DCWaterTempTextBox2.Size = new System.Drawing.Size(54, 20);
            this.DCWaterTempTextBox2.TabIndex = 23;
            // 
            // ExciterTextBox2
            // 
            this.ExciterTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExciterTextBox2.BackColor = System.Drawing.Color.Linen;
            this.ExciterTextBox2.Location = new System.Drawing.Point(190, 139);
            this.ExciterTextBox2.MonitorModeDependent = false;
            this.ExciterTextBox2.Name = "ExciterTextBox2";
            this.ExciterTextBox2.ReadOnly = true;
            this.ExciterTextBox2.Size = new System.Drawing.Size(54, 20);
            this.ExciterTextBox2.TabIndex = 22;
            // 
            // VDCBusTextBox2
            // 
            this.VDCBusTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VDCBusTextBox2.BackColor = System.Drawing.Color.Linen;
            this.VDCBusTextBox2.Location = new System.Drawing.Point(190, 113);
            this.VDCBusTextBox2.MonitorModeDependent = false;
            this.VDCBusTextBox2.Name = "VDCBusTextBox2";
            this.VDCBusTextBox2.ReadOnly = true;
            this.VDCBusTextBox2.Size = new System.Drawing.Size(54, 20);
            this.VDCBusTextBox2.TabIndex = 21;
            // 
            // Phase3TextBox2
            // 
            this.Phase3TextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase3TextBox2.BackColor = System.Drawing.Color.Linen;
            this.Phase3TextBox2.Location = new System.Drawing.Point(190, 87);
            this.Phase3TextBox2.MonitorModeDependent = false;
            this.Phase3TextBox2.Name = "Phase3TextBox2";
            this.Phase3TextBox2.ReadOnly = true;
            this.Phase3TextBox2.Size = new System.Drawing.Size(54, 20);
            this.Phase3TextBox2.TabIndex = 20;
            // 
            // Phase1TextBox2
            // 
            this.Phase1TextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase1TextBox2.BackColor = System.Drawing.Color.Linen;
            this.Phase1TextBox2.Location = new System.Drawing.Point(190, 35);
            this.Phase1TextBox2.MonitorModeDependent = false;
            this.Phase1TextBox2.Name = "Phase1TextBox2";
            this.Phase1TextBox2.ReadOnly = true;
            this.Phase1TextBox2.Size = new System.Drawing.Size(54, 20);
            this.Phase1TextBox2.TabIndex = 19;
            // 
            // Phase2TextBox2
            // 
            this.Phase2TextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase2TextBox2.BackColor = System.Drawing.Color.Linen;
            this.Phase2TextBox2.Location = new System.Drawing.Point(190, 61);
            this.Phase2TextBox2.MonitorModeDependent = false;
            this.Phase2TextBox2.Name = "Phase2TextBox2";
            this.Phase2TextBox2.ReadOnly = true;
            this.Phase2TextBox2.Size = new System.Drawing.Size(54, 20);
            this.Phase2TextBox2.TabIndex = 18;
            // 
            // Inverter2Label
            // 
            this.Inverter2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Inverter2Label.AutoSize = true;
            this.Inverter2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Inverter2Label.Location = new System.Drawing.Point(192, 16);
            this.Inverter2Label.Name = "Inverter2Label";
            this.Inverter2Label.Size = new System.Drawing.Size(52, 13);
            this.Inverter2Label.TabIndex = 17;
            this.Inverter2Label.Text = "Inverter 2";
            // 
            // HeaterTempTextBox
            // 
            this.HeaterTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaterTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.HeaterTempTextBox.Location = new System.Drawing.Point(130, 217);
            this.HeaterTempTextBox.MonitorModeDependent = false;
            this.HeaterTempTextBox.Name = "HeaterTempTextBox";
            this.HeaterTempTextBox.ReadOnly = true;
            this.HeaterTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.HeaterTempTextBox.TabIndex = 16;
            // 
            // AmbientTempTextBox
            // 
            this.AmbientTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.AmbientTempTextBox.Location = new System.Drawing.Point(130, 191);
            this.AmbientTempTextBox.MonitorModeDependent = false;
            this.AmbientTempTextBox.Name = "AmbientTempTextBox";
            this.AmbientTempTextBox.ReadOnly = true;
            this.AmbientTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.AmbientTempTextBox.TabIndex = 15;
            // 
            // DCWaterTempTextBox
            // 
            this.DCWaterTempTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCWaterTempTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCWaterTempTextBox.Location = new System.Drawing.Point(130, 165);
            this.DCWaterTempTextBox.MonitorModeDependent = false;
            this.DCWaterTempTextBox.Name = "DCWaterTempTextBox";
            this.DCWaterTempTextBox.ReadOnly = true;
            this.DCWaterTempTextBox.Size = new System.Drawing.Size(54, 20);
            this.DCWaterTempTextBox.TabIndex = 14;
            // 
            // ExciterTextBox
            // 
            this.ExciterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExciterTextBox.BackColor = System.Drawing.Color.Linen;
            this.ExciterTextBox.Location = new System.Drawing.Point(130, 139);
            this.ExciterTextBox.MonitorModeDependent = false;
            this.ExciterTextBox.Name = "ExciterTextBox";
            this.ExciterTextBox.ReadOnly = true;
            this.ExciterTextBox.Size = new System.Drawing.Size(54, 20);
            this.ExciterTextBox.TabIndex = 13;
            // 
            // VDCBusTextBox
            // 
            this.VDCBusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VDCBusTextBox.BackColor = System.Drawing.Color.Linen;
            this.VDCBusTextBox.Location = new System.Drawing.Point(130, 113);
            this.VDCBusTextBox.MonitorModeDependent = false;
            this.VDCBusTextBox.Name = "VDCBusTextBox";
            this.VDCBusTextBox.ReadOnly = true;
            this.VDCBusTextBox.Size = new System.Drawing.Size(54, 20);
            this.VDCBusTextBox.TabIndex = 12;
            // 
            // Phase3TextBox
            // 
            this.Phase3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase3TextBox.BackColor = System.Drawing.Color.Linen;
            this.Phase3TextBox.Location = new System.Drawing.Point(130, 87);
            this.Phase3TextBox.MonitorModeDependent = false;
            this.Phase3TextBox.Name = "Phase3TextBox";
            this.Phase3TextBox.ReadOnly = true;
            this.Phase3TextBox.Size = new System.Drawing.Size(54, 20);
            this.Phase3TextBox.TabIndex = 11;
            // 
            // Phase1TextBox
            // 
            this.Phase1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase1TextBox.BackColor = System.Drawing.Color.Linen;
            this.Phase1TextBox.Location = new System.Drawing.Point(130, 35);
            this.Phase1TextBox.MonitorModeDependent = false;
            this.Phase1TextBox.Name = "Phase1TextBox";
            this.Phase1TextBox.ReadOnly = true;
            this.Phase1TextBox.Size = new System.Drawing.Size(54, 20);
            this.Phase1TextBox.TabIndex = 10;
            // 
            // Phase2TextBox
            // 
            this.Phase2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Phase2TextBox.BackColor = System.Drawing.Color.Linen;
            this.Phase2TextBox.Location = new System.Drawing.Point(130, 61);
            this.Phase2TextBox.MonitorModeDependent = false;
            this.Phase2TextBox.Name = "Phase2TextBox";
            this.Phase2TextBox.ReadOnly = true;
            this.Phase2TextBox.Size = new System.Drawing.Size(54, 20);
            this.Phase2TextBox.TabIndex = 9;
            // 
            // Inverter1Label
            // 
            this.Inverter1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Inverter1Label.AutoSize = true;
            this.Inverter1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Inverter1Label.Location = new System.Drawing.Point(132, 16);
            this.Inverter1Label.Name = "Inverter1Label";
            this.Inverter1Label.Size = new System.Drawing.Size(52, 13);
            this.Inverter1Label.TabIndex = 8;
            this.Inverter1Label.Text = "Inverter 1";
            // 
            // HeaterTempLabel
            // 
            this.HeaterTempLabel.AutoSize = true;
            this.HeaterTempLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HeaterTempLabel.Location = new System.Drawing.Point(12, 220);
            this.HeaterTempLabel.Name = "HeaterTempLabel";
            this.HeaterTempLabel.Size = new System.Drawing.Size(65, 13);
            this.HeaterTempLabel.TabIndex = 7;
            this.HeaterTempLabel.Text = "Heater temp";
            // 
            // AmbientTempLabel
            // 
            this.AmbientTempLabel.AutoSize = true;
            this.AmbientTempLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AmbientTempLabel.Location = new System.Drawing.Point(12, 194);
            this.AmbientTempLabel.Name = "AmbientTempLabel";
            this.AmbientTempLabel.Size = new System.Drawing.Size(71, 13);
            this.AmbientTempLabel.TabIndex = 6;
            this.AmbientTempLabel.Text = "Ambient temp";
            // 
            // DCWaterTempLabel
            // 
            this.DCWaterTempLabel.AutoSize = true;
            this.DCWaterTempLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCWaterTempLabel.Location = new System.Drawing.Point(12, 168);
            this.DCWaterTempLabel.Name = "DCWaterTempLabel";
            this.DCWaterTempLabel.Size = new System.Drawing.Size(77, 13);
            this.DCWaterTempLabel.TabIndex = 5;
            this.DCWaterTempLabel.Text = "DC water temp";
            // 
            // ExciterILabel
            // 
            this.ExciterILabel.AutoSize = true;
            this.ExciterILabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ExciterILabel.Location = new System.Drawing.Point(12, 142);
            this.ExciterILabel.Name = "ExciterILabel";
            this.ExciterILabel.Size = new System.Drawing.Size(45, 13);
            this.ExciterILabel.TabIndex = 4;
            this.ExciterILabel.Text = "Exciter I";
            // 
            // VDCBusLabel
            // 
            this.VDCBusLabel.AutoSize = true;
            this.VDCBusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.VDCBusLabel.Location = new System.Drawing.Point(12, 116);
            this.VDCBusLabel.Name = "VDCBusLabel";
            this.VDCBusLabel.Size = new System.Drawing.Size(71, 13);
            this.VDCBusLabel.TabIndex = 3;
            this.VDCBusLabel.Text = "350 VDC Bus";
            // 
            // Phase3Label
            // 
            this.Phase3Label.AutoSize = true;
            this.Phase3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Phase3Label.Location = new System.Drawing.Point(12, 90);
            this.Phase3Label.Name = "Phase3Label";
            this.Phase3Label.Size = new System.Drawing.Size(46, 13);
            this.Phase3Label.TabIndex = 2;
            this.Phase3Label.Text = "Phase 3";
            // 
            // Phase2Label
            // 
            this.Phase2Label.AutoSize = true;
            this.Phase2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Phase2Label.Location = new System.Drawing.Point(12, 64);
            this.Phase2Label.Name = "Phase2Label";
            this.Phase2Label.Size = new System.Drawing.Size(46, 13);
            this.Phase2Label.TabIndex = 1;
            this.Phase2Label.Text = "Phase 2";
            // 
            // Phase1Label
            // 
            this.Phase1Label.AutoSize = true;
            this.Phase1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Phase1Label.Location = new System.Drawing.Point(12, 38);
            this.Phase1Label.Name = "Phase1Label";
            this.Phase1Label.Size = new System.Drawing.Size(46, 13);
            this.Phase1Label.TabIndex = 0;
            this.Phase1Label.Text = "Phase 1";
            // 
            // DCSectionADC2DualInverterControl
            // 
            this.Controls.Add(this.DCSectionADC2GroupBox);
            this.Name = "DCSectionADC2DualInverterControl";
            this.Size = new System.Drawing.Size(250, 255);
            this.DCSectionADC2GroupBox.ResumeLayout(false);
            this.DCSectionADC2GroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
