/*
 * Shows the eight bits of the user card's input latch byte as eight lamps, labelled from the
 * device's InputLatchEntries. The constructor puts the lamps into orderedLEDs in bit order and
 * then labels them. Read, called directly or from the Read button, fetches the byte and switches
 * each lamp on or off from its bit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.UserCard
{
    public class InputLatchDataControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Set once in the constructor; because SetEntries runs only there, the labels are taken
        /// from the device only at construction.
        /// </summary>
        private IInputLatchData device;
        /// <summary>
        /// Must hold exactly eight lamps in bit order, because SetEntries and Read index it from 0
        /// to 7.
        /// </summary>
        protected List<AELED> orderedLEDs { get; set; } = new List<AELED>();

        private IContainer components;
        protected AELED Bit7LED;
        protected AELED Bit6LED;
        protected AELED Bit5LED;
        protected AELED Bit4LED;
        protected AELED Bit3LED;
        protected AELED Bit2LED;
        protected AELED Bit1LED;
        protected AELED Bit0LED;
        protected AEButton ReadButton;
        protected AEGroupBox InputLatchDataGroupBox;

        public InputLatchDataControl(IInputLatchData _device)
        {
            InitializeComponent();
            // Added in bit order, so that list index i is the lamp for bit i of the latch byte.
            orderedLEDs.Add(Bit0LED);
            orderedLEDs.Add(Bit1LED);
            orderedLEDs.Add(Bit2LED);
            orderedLEDs.Add(Bit3LED);
            orderedLEDs.Add(Bit4LED);
            orderedLEDs.Add(Bit5LED);
            orderedLEDs.Add(Bit6LED);
            orderedLEDs.Add(Bit7LED);
            device = _device;
            // Must come after the list is built and the device is assigned, because SetEntries
            // uses both.
            SetEntries();
        }

        protected virtual void SetEntries()
        {
            // Keys outside 0 to 7 are never looked up, so such entries are ignored.
            for(int i = 0; i < 8; i++)
            {
                // Bits without an entry keep the label given in the designer.
                if(device.InputLatchEntries.Keys.Contains(i))
                {
                    orderedLEDs[i].Text = device.InputLatchEntries[i];
                }
            }
        }

        public virtual void Read()
        {
            byte val = 0;
            // On a nonzero result every lamp keeps its previous state.
            if (device.GetUserCardInputLatchData(ref val) == 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Bit i of the latch byte, counted from the least significant bit, switches
                    // lamp i; for example 0x05 lights bits 0 and 2.
                    orderedLEDs[i].On = (((val >> i) & 1) == 1);
                }
            }
        }

        /// <summary>
        /// Reads the latch only; the labels are not refreshed.
        /// </summary>
        protected virtual void ReadButton_Click(object sender, System.EventArgs e)
        {
            Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.InputLatchDataGroupBox = new AEGroupBox();
            this.ReadButton = new AEButton();
            this.Bit7LED = new AELED();
            this.Bit6LED = new AELED();
            this.Bit5LED = new AELED();
            this.Bit4LED = new AELED();
            this.Bit3LED = new AELED();
            this.Bit2LED = new AELED();
            this.Bit1LED = new AELED();
            this.Bit0LED = new AELED();
            this.InputLatchDataGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // InputLatchDataGroupBox
            // 
            this.InputLatchDataGroupBox.BorderWidth = 1F;
            this.InputLatchDataGroupBox.Controls.Add(this.ReadButton);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit7LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit6LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit5LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit4LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit3LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit2LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit1LED);
            this.InputLatchDataGroupBox.Controls.Add(this.Bit0LED);
            this.InputLatchDataGroupBox.Dock = DockStyle.Fill;
            this.InputLatchDataGroupBox.Location = new Point(0, 0);
            this.InputLatchDataGroupBox.Name = "InputLatchDataGroupBox";
            this.InputLatchDataGroupBox.Size = new Size(217, 135);
            this.InputLatchDataGroupBox.TabIndex = 0;
            this.InputLatchDataGroupBox.TabStop = false;
            this.InputLatchDataGroupBox.Text = "Input Latch Data";
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ReadButton.AutoSize = true;
            this.ReadButton.Location = new Point(136, 103);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(75, 29);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // Bit7LED
            // 
            this.Bit7LED.Anchor = AnchorStyles.Top;
            this.Bit7LED.AutoSize = true;
            this.Bit7LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit7LED.Flashing = false;
            this.Bit7LED.FlashInterval = 1000D;
            this.Bit7LED.Location = new Point(122, 85);
            this.Bit7LED.Margin = new Padding(0);
            this.Bit7LED.Name = "Bit7LED";
            this.Bit7LED.Size = new Size(90, 19);
            this.Bit7LED.TabIndex = 7;
            this.Bit7LED.Text = "Reserved";
            // 
            // Bit6LED
            // 
            this.Bit6LED.Anchor = AnchorStyles.Top;
            this.Bit6LED.AutoSize = true;
            this.Bit6LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit6LED.Flashing = false;
            this.Bit6LED.FlashInterval = 1000D;
            this.Bit6LED.Location = new Point(122, 63);
            this.Bit6LED.Margin = new Padding(0);
            this.Bit6LED.Name = "Bit6LED";
            this.Bit6LED.Size = new Size(90, 19);
            this.Bit6LED.TabIndex = 6;
            this.Bit6LED.Text = "Reserved";
            // 
            // Bit5LED
            // 
            this.Bit5LED.Anchor = AnchorStyles.Top;
            this.Bit5LED.AutoSize = true;
            this.Bit5LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit5LED.Flashing = false;
            this.Bit5LED.FlashInterval = 1000D;
            this.Bit5LED.Location = new Point(122, 41);
            this.Bit5LED.Margin = new Padding(0);
            this.Bit5LED.Name = "Bit5LED";
            this.Bit5LED.Size = new Size(90, 19);
            this.Bit5LED.TabIndex = 5;
            this.Bit5LED.Text = "Reserved";
            // 
            // Bit4LED
            // 
            this.Bit4LED.Anchor = AnchorStyles.Top;
            this.Bit4LED.AutoSize = true;
            this.Bit4LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit4LED.Flashing = false;
            this.Bit4LED.FlashInterval = 1000D;
            this.Bit4LED.Location = new Point(122, 19);
            this.Bit4LED.Margin = new Padding(0);
            this.Bit4LED.Name = "Bit4LED";
            this.Bit4LED.Size = new Size(90, 19);
            this.Bit4LED.TabIndex = 4;
            this.Bit4LED.Text = "Reserved";
            // 
            // Bit3LED
            // 
            this.Bit3LED.AutoSize = true;
            this.Bit3LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit3LED.Flashing = false;
            this.Bit3LED.FlashInterval = 1000D;
            this.Bit3LED.Location = new Point(6, 85);
            this.Bit3LED.Margin = new Padding(0);
            this.Bit3LED.Name = "Bit3LED";
            this.Bit3LED.Size = new Size(90, 19);
            this.Bit3LED.TabIndex = 3;
            this.Bit3LED.Text = "Reserved";
            // 
            // Bit2LED
            // 
            this.Bit2LED.AutoSize = true;
            this.Bit2LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit2LED.Flashing = false;
            this.Bit2LED.FlashInterval = 1000D;
            this.Bit2LED.Location = new Point(6, 63);
            this.Bit2LED.Margin = new Padding(0);
            this.Bit2LED.Name = "Bit2LED";
            this.Bit2LED.Size = new Size(90, 19);
            this.Bit2LED.TabIndex = 2;
            this.Bit2LED.Text = "Reserved";
            // 
            // Bit1LED
            // 
            this.Bit1LED.AutoSize = true;
            this.Bit1LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit1LED.Flashing = false;
            this.Bit1LED.FlashInterval = 1000D;
            this.Bit1LED.Location = new Point(6, 41);
            this.Bit1LED.Margin = new Padding(0);
            this.Bit1LED.Name = "Bit1LED";
            this.Bit1LED.Size = new Size(90, 19);
            this.Bit1LED.TabIndex = 1;
            this.Bit1LED.Text = "Reserved";
            // 
            // Bit0LED
            // 
            this.Bit0LED.AutoSize = true;
            this.Bit0LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Bit0LED.Flashing = false;
            this.Bit0LED.FlashInterval = 1000D;
            this.Bit0LED.Location = new Point(6, 19);
            this.Bit0LED.Margin = new Padding(0);
            this.Bit0LED.Name = "Bit0LED";
            this.Bit0LED.Size = new Size(90, 19);
            this.Bit0LED.TabIndex = 0;
            this.Bit0LED.Text = "Reserved";
            // 
            // InputLatchDataControl
            // 
            this.Controls.Add(this.InputLatchDataGroupBox);
            this.Name = "InputLatchDataControl";
            this.Size = new Size(217, 135);
            this.InputLatchDataGroupBox.ResumeLayout(false);
            this.InputLatchDataGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
