/*
 * Shows a device's configuration part number and its 16-byte configuration checksum, and lets the
 * user compare that checksum with a 32-character value read from a .chk file. Read queries the
 * IDeviceConfig passed to the second constructor, fills the part-number and checksum boxes, clears
 * any earlier comparison, and enables the Compare To button only when the checksum read succeeded.
 * Clicking that button runs CompareCheckSum, which picks a file, checks its text, marks in red
 * each position where the two strings differ and reports the overall result. Read needs the device
 * given to the second constructor, because the parameterless one leaves it unset.
 */
namespace VFP.Forms.Configuration.ConfigFile
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;

    public class DeviceConfigControl : VFP.Forms.BaseControls.AECustomSettingsBaseUserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Source of every value Read displays; it is assigned only in the second constructor.
        /// </summary>
        private IDeviceConfig device;

        /// <summary>
        /// Backing delegate for ValuesUpdated; being protected, derived pages can invoke it
        /// directly.
        /// </summary>
        protected System.EventHandler valuesUpdated;

        public event System.EventHandler ValuesUpdated
        {
            add
            {
                // Adding the same delegate twice is ignored, so a page registered repeatedly
                // raises it only once per handler.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }

            remove
            {
                valuesUpdated -= value;
            }
        }

        public bool ReadFlag { get; set; }

        /// <summary>
        /// The page only displays device values, so Send does nothing and ValuesAreDifferent always
        /// reports false.
        /// </summary>
        public virtual bool ReadOnly { get { return true; } }

        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AELabel MatchLabel;
        protected VFP.Forms.BaseControls.AELabel CompareChecksumPathLabel;
        protected VFP.Forms.BaseControls.AERichTextBox CompareChecksumRichTextBox;
        protected VFP.Forms.BaseControls.AERichTextBox DeviceChecksumRichTextBox;
        protected VFP.Forms.BaseControls.AEButton CompareToButton;
        protected VFP.Forms.BaseControls.AELabel DeviceConfigChecksumLabel;
        protected VFP.Forms.BaseControls.AEGroupBox DeviceConfigGroupBox;
        protected VFP.Forms.BaseControls.AETextBox PartNumberTextBox;
        protected VFP.Forms.BaseControls.AELabel PartNumberLabel;
        private OpenFileDialog OpenCheckSumFileDialog;

        /// <summary>
        /// Leaves device unset, so Read cannot be used on an instance built this way.
        /// </summary>
        public DeviceConfigControl()
        {
            InitializeComponent();
        }

        public DeviceConfigControl(IDeviceConfig _device)
        {
            InitializeComponent();
            device = _device;
        }

        public void Read()
        {
            // The getters fill these by ref and return status codes in which zero means success.
            string partNumber = "";
            string revisionNumber = "";
            byte[] checksum = new byte[16];
            // Config Part Number
            if ((device.GetConfigFile1PartNumber(ref partNumber) + device.GetConfigFile1RevisionNumber(ref revisionNumber)) == 0)
            {
                PartNumberTextBox.Text = partNumber + revisionNumber;
            }
            else
            {
                PartNumberTextBox.Text = "FAILED READ";

            }
            // A fresh read hides any earlier comparison, so stale results never sit beside a new
            // device checksum.
            CompareChecksumRichTextBox.Visible = false;
            CompareChecksumPathLabel.Text = "";
            MatchLabel.Text = "";
            // The 16-byte buffer is filled by ref, and a zero return means the read succeeded.
            if (device.GetConfigCheckSum(ref checksum) == 0)
            {
                // BitConverter gives "AB-CD-..." for the 16 bytes; removing the dashes leaves 32
                // hex characters, the same length the compare file must have.
                DeviceChecksumRichTextBox.Text = System.BitConverter.ToString(checksum).Replace("-", "");
                // Comparing is allowed only when a device checksum was read.
                CompareToButton.Enabled = true;
            }
            else
            {
                DeviceChecksumRichTextBox.Text = "";
                CompareToButton.Enabled = false;
            }
        }

        /// <summary>
        /// Left empty because ReadOnly is true.
        /// </summary>
        public void Send()
        {
        }

        public bool ValuesAreDifferent()
        {
            return false;
        }
        /// <summary>
        /// Resets the match and path labels and the device colours before showing the dialog, so
        /// cancelling leaves no old result on screen. Cancelling does not change whether the
        /// compare box is visible.
        /// </summary>
        protected virtual void CompareCheckSum()
        {
            // check config.chk file
            MatchLabel.Text = "";
            CompareChecksumPathLabel.Text = "";
            // clear text and color
            DeviceChecksumRichTextBox.SelectAll();
            DeviceChecksumRichTextBox.SelectionColor = Color.Black;
            // Settings is only read here when it holds a HexFile key, so a missing key does not
            // throw.
            if (Settings.ValueKeys.Contains("HexFile"))
            {
                // Opens the dialog in the folder of the last hex file, when the settings hold one.
                OpenCheckSumFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Settings.Values["HexFile"]);

            }


            if (OpenCheckSumFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Trimming drops a trailing newline from the file, and upper-casing matches the
                // upper-case hex that BitConverter produces for the device value.
                string md5Check = System.IO.File.ReadAllText(OpenCheckSumFileDialog.FileName).Trim().ToUpperInvariant();
                // Only the length and letters-or-digits are checked, so a 32-character string
                // containing non-hex letters still passes and is compared character by character.
                if (md5Check.Length != 32 || !md5Check.All(Char.IsLetterOrDigit))
                {
                    // The device colours are already reset at this point, so an invalid file
                    // leaves neither box highlighted.
                    AEMessageBox.Show("File does not contain a valid MD5 checksum", MessageButtons.OK, MessageBoxIcon.None);
                    CompareChecksumRichTextBox.Visible = false;
                    return;
                }


                CompareChecksumRichTextBox.Visible = true;
                CompareChecksumRichTextBox.SelectAll();
                CompareChecksumRichTextBox.SelectionColor = Color.Black;
                // color red errors 
                CompareChecksumRichTextBox.Text = md5Check;
                CompareChecksumPathLabel.Text = OpenCheckSumFileDialog.FileName;
                bool match = true;
                // Every one of the 32 positions is checked, so every difference is marked and not
                // just the first. If the device text is "0A1B…" and the file text is "0A1C…",
                // index 3 turns red in both boxes and match becomes false.
                for (int i = 0; i < 32; i++)
                {
                    // The loop assumes the device box holds 32 characters; after a failed checksum
                    // read it is empty, but the button is then disabled so this path is not
                    // reached from the click.
                    if (DeviceChecksumRichTextBox.Text[i] != CompareChecksumRichTextBox.Text[i])
                    {
                        // mismatch
                        DeviceChecksumRichTextBox.Select(i, 1);
                        DeviceChecksumRichTextBox.SelectionColor = Color.Red;
                        CompareChecksumRichTextBox.Select(i, 1);
                        CompareChecksumRichTextBox.SelectionColor = Color.Red;

                        match = false;
                    }
                }
                // One differing character is enough to report a mismatch.
                if (match)
                {
                    MatchLabel.Text = "Match Confirmed";
                }
                else
                {
                    MatchLabel.Text = "Mismatch Detected";
                }
            }
        }
        /// <summary>
        /// Wired to the button's Click event in InitializeComponent.
        /// </summary>
        protected virtual void CompareToButton_Click(object sender, EventArgs e)
        {
            CompareCheckSum();
        }
        /// <summary>
        /// Frees the designer's component container only when disposing is true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DeviceConfigGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.MatchLabel = new VFP.Forms.BaseControls.AELabel();
            this.CompareChecksumPathLabel = new VFP.Forms.BaseControls.AELabel();
            this.CompareChecksumRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.DeviceChecksumRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.CompareToButton = new VFP.Forms.BaseControls.AEButton();
            this.DeviceConfigChecksumLabel = new VFP.Forms.BaseControls.AELabel();
            this.PartNumberLabel = new VFP.Forms.BaseControls.AELabel();
            this.PartNumberTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.OpenCheckSumFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.DeviceConfigGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeviceConfigGroupBox
            // 
            this.DeviceConfigGroupBox.Controls.Add(this.MatchLabel);
            this.DeviceConfigGroupBox.Controls.Add(this.CompareChecksumPathLabel);
            this.DeviceConfigGroupBox.Controls.Add(this.CompareChecksumRichTextBox);
            this.DeviceConfigGroupBox.Controls.Add(this.DeviceChecksumRichTextBox);
            this.DeviceConfigGroupBox.Controls.Add(this.CompareToButton);
            this.DeviceConfigGroupBox.Controls.Add(this.DeviceConfigChecksumLabel);
            this.DeviceConfigGroupBox.Controls.Add(this.PartNumberLabel);
            this.DeviceConfigGroupBox.Controls.Add(this.PartNumberTextBox);
            this.DeviceConfigGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceConfigGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DeviceConfigGroupBox.Name = "DeviceConfigGroupBox";
            this.DeviceConfigGroupBox.Size = new System.Drawing.Size(393, 172);
            this.DeviceConfigGroupBox.TabIndex = 0;
            this.DeviceConfigGroupBox.TabStop = false;
            this.DeviceConfigGroupBox.Text = "Device Config";
            // 
            // MatchLabel
            // 
            this.MatchLabel.AutoSize = true;
            this.MatchLabel.Location = new System.Drawing.Point(34, 145);
            this.MatchLabel.Name = "MatchLabel";
            this.MatchLabel.Size = new System.Drawing.Size(0, 13);
            this.MatchLabel.TabIndex = 13;
            // 
            // CompareChecksumPathLabel
            // 
            this.CompareChecksumPathLabel.AutoSize = true;
            this.CompareChecksumPathLabel.Location = new System.Drawing.Point(34, 106);
            this.CompareChecksumPathLabel.Name = "CompareChecksumPathLabel";
            this.CompareChecksumPathLabel.Size = new System.Drawing.Size(0, 13);
            this.CompareChecksumPathLabel.TabIndex = 12;
            // 
            // CompareChecksumRichTextBox
            // 
            this.CompareChecksumRichTextBox.Location = new System.Drawing.Point(37, 122);
            this.CompareChecksumRichTextBox.Multiline = false;
            this.CompareChecksumRichTextBox.Name = "CompareChecksumRichTextBox";
            this.CompareChecksumRichTextBox.ReadOnly = true;
            this.CompareChecksumRichTextBox.Size = new System.Drawing.Size(248, 21);
            this.CompareChecksumRichTextBox.TabIndex = 11;
            this.CompareChecksumRichTextBox.Text = "";
            this.CompareChecksumRichTextBox.Visible = false;
            // 
            // DeviceChecksumRichTextBox
            // 
            this.DeviceChecksumRichTextBox.Location = new System.Drawing.Point(37, 80);
            this.DeviceChecksumRichTextBox.Multiline = false;
            this.DeviceChecksumRichTextBox.Name = "DeviceChecksumRichTextBox";
            this.DeviceChecksumRichTextBox.ReadOnly = true;
            this.DeviceChecksumRichTextBox.Size = new System.Drawing.Size(248, 21);
            this.DeviceChecksumRichTextBox.TabIndex = 10;
            this.DeviceChecksumRichTextBox.Text = "";
            // 
            // CompareToButton
            // 
            this.CompareToButton.Location = new System.Drawing.Point(291, 78);
            this.CompareToButton.MonitorModeDependent = false;
            this.CompareToButton.Name = "CompareToButton";
            this.CompareToButton.Size = new System.Drawing.Size(75, 23);
            this.CompareToButton.TabIndex = 9;
            this.CompareToButton.Text = "Compare To";
            this.CompareToButton.UseVisualStyleBackColor = false;
            this.CompareToButton.Click += new System.EventHandler(this.CompareToButton_Click);
            // 
            // DeviceConfigChecksumLabel
            // 
            this.DeviceConfigChecksumLabel.AutoSize = true;
            this.DeviceConfigChecksumLabel.Location = new System.Drawing.Point(34, 64);
            this.DeviceConfigChecksumLabel.Name = "DeviceConfigChecksumLabel";
            this.DeviceConfigChecksumLabel.Size = new System.Drawing.Size(130, 13);
            this.DeviceConfigChecksumLabel.TabIndex = 8;
            this.DeviceConfigChecksumLabel.Text = "Device Config Checksum:";
            // 
            // PartNumberLabel
            // 
            this.PartNumberLabel.AutoSize = true;
            this.PartNumberLabel.Location = new System.Drawing.Point(34, 34);
            this.PartNumberLabel.Name = "PartNumberLabel";
            this.PartNumberLabel.Size = new System.Drawing.Size(69, 13);
            this.PartNumberLabel.TabIndex = 1;
            this.PartNumberLabel.Text = "Part Number:";
            // 
            // PartNumberTextBox
            // 
            this.PartNumberTextBox.Location = new System.Drawing.Point(105, 31);
            this.PartNumberTextBox.MonitorModeDependent = false;
            this.PartNumberTextBox.Name = "PartNumberTextBox";
            this.PartNumberTextBox.ReadOnly = true;
            this.PartNumberTextBox.Size = new System.Drawing.Size(142, 20);
            this.PartNumberTextBox.TabIndex = 0;
            // 
            // OpenCheckSumFileDialog
            // 
            this.OpenCheckSumFileDialog.Filter = "CheckSum File|*.chk";
            // 
            // DeviceConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ControlName = "DeviceConfig";
            this.Controls.Add(this.DeviceConfigGroupBox);
            this.Name = "DeviceConfigControl";
            this.Size = new System.Drawing.Size(393, 172);
            this.DeviceConfigGroupBox.ResumeLayout(false);
            this.DeviceConfigGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
