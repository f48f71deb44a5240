/*
 * A Windows form that gathers a device's data into a new folder when its run button is pressed,
 * passing the big-endian setting to the base form. The click handler reads the serial number and
 * creates a folder named from the base folder, the serial number and a timestamp. It then calls
 * the tab-file, config, statistics and zip steps in that order. GetConfigFile reads the config in
 * chunks into one buffer, decompresses it through a native library, and writes it to Config.yml in
 * that folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.EEPROM;

namespace VFP.Forms.EasyButton
{
    public class EasyButtonConfigFileForm : EasyButtonForm
    {
        private IEasyButtonConfigFile device;
        private System.ComponentModel.IContainer components = null;

        public EasyButtonConfigFileForm(IEasyButtonConfigFile _device) : base(_device, VFP.Forms.EEPROM.Endian.Big)
        {
            InitializeComponent();
            device = _device;
        }
        
        protected override void RunButton_Click(object sender, EventArgs e)
        {
            // While a template update is running, the user must answer Yes to continue; any other
            // answer leaves everything unchanged.
            if (templateUpdateFlag && AEMessageBox.Show("Currently updating tab file template files. Do you wish to cancel the update?",
                MessageButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            this.currentTimeStamp = DateTime.Now.ToString("_yyyy_MM_dd_HH'h'mm'm'ss's'");
            if (device.GetSerialNumber(ref currentSerialNum) != 0)
            {
                AEMessageBox.Show("Failed to read device info", MessageButtons.OK);
                return;
            }
            // The folder must exist before the steps below, since GetConfigFile writes into it.
            // For example, serial 123 gives a folder named SN123 followed by the timestamp.
            this.contentFolderName = string.Format("{0}\\SN{1}{2}", this.easyButtonFolderName, this.currentSerialNum, this.currentTimeStamp);
            Directory.CreateDirectory(contentFolderName);

            this.GetTabFiles();
            this.GetConfigFile();
            this.CreateStatisticsFile();
            this.CreateZipFile();
        }

        protected virtual void GetConfigFile()
        {
            uint configLength = 0;
            byte[] tempBuffer = new byte[248];
            UInt16 buffer = 0;
            UInt16 length = 0;
            UInt16 bytesLeft = 0;

            base.StatusLabel.Text = "Reading Device Config";
            if (device.GetConfigFileLength(ref configLength) != 0)
            {
                AEMessageBox.Show("Failed to read device config", MessageButtons.OK);
                return;
            }
            byte[] configData = new byte[configLength];
            // Each call fills tempBuffer with one chunk and returns its offset (buffer), its
            // length, and bytesLeft. bytesLeft becomes the next chunk's offset, and zero ends the
            // loop.
            do
            {
                if(device.GetConfigFileData(ref tempBuffer, ref buffer, ref length, ref bytesLeft) != 0)
                {
                    AEMessageBox.Show("Failed to read device config", MessageButtons.OK);
                    return;
                }
                base.StatusLabel.Text = String.Format("Reading Device Config -- {0} bytes read of {1}", buffer + length, configLength);
                base.StatusLabel.Update();

                Array.Copy(tempBuffer, 0, configData, buffer, length);
                buffer = bytesLeft;
            } while (bytesLeft != 0);
            // The native call returns a pointer and a length. The bytes are copied into managed
            // memory and then decoded as text with the system default encoding. Only a missing DLL
            // is caught; other errors propagate to the caller.
            try
            {
                int decompLength = 0;
                IntPtr decompString = VFP.Lib.CompressionEncryptionDLL.DecompressBuffer(configData, configData.Length, ref decompLength);
                byte[] decompBytes = new byte[decompLength];
                Marshal.Copy(decompString, decompBytes, 0, decompLength);
                File.WriteAllText(contentFolderName + "\\Config.yml", Encoding.Default.GetString(decompBytes));
                base.StatusLabel.Text = "Config Generation Complete";
                base.StatusLabel.Update();
            }
            catch (DllNotFoundException ex)
            {
                AEMessageBox.Show(ex.ToString(), MessageButtons.OK);
            }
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
            this.SuspendLayout();
            // 
            // EasyButtonConfigFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 322);
            this.CloseBox = true;
            this.Name = "EasyButtonConfigFileForm";
            this.Text = "EasyButtonConfigFileForm";
            this.ResumeLayout(false);

        }
    }
}
