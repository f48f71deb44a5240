using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using VFP.Communication;

namespace VFP.Forms.Communication
{
    /// <summary>
    /// Control to manage the ehternet device params on the UI.
    /// </summary>
    public class EthernetConnectionParamUserControl : UserControl, ICommunicationParamUserControl
    {
        /// <summary>
        /// This component is used to free resources.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Groupbox that contains the ip address.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox TCPGroupBox;
        /// <summary>
        /// Text box that where the ip address will be entered.
        /// </summary>
        protected VFP.Forms.BaseControls.AEWatermarkTextBox IPAddrTextBox;
        /// <summary>
        /// Label for the ipaddr
        /// </summary>
        protected VFP.Forms.BaseControls.AELabel IPAddrLabel;
        /// <summary>
        /// Layout for the ipaddress.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel IPAddrTableLayout;

        /// <summary>
        /// Gets the communication mode associated with this user control.
        /// </summary>
        public CommunicationMode CommMode
        {
            get
            {
                return CommunicationMode.Ethernet;
            }
        }

        /// <summary>
        /// Initializes a new instance of the EthernetConnectionParamUserControl class.
        /// </summary>
        public EthernetConnectionParamUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the parameters on the control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        public virtual void InitializeParameters(CommunicationParams commParams)
        {
            // The text box is filled straight from the stored address, so a null address shows as
            // an empty box.
            IPAddrTextBox.Text = commParams.Ethernet.Address;       
        }

        /// <summary>
        /// Populate communications params from the user control.
        /// </summary>
        /// <param name="commParams">Communication parameters as a CommunicationParams object.</param>
        /// <returns>True if parameters were read, false otherwise</returns>
        public virtual bool GetParameters(CommunicationParams commParams)
        {
            // The text is copied as typed, as a host name is an address too; while the box shows
            // the watermark, an empty address is stored instead of the watermark text.
            commParams.Ethernet.Address = IPAddrTextBox.WatermarkActive ? "" : IPAddrTextBox.Text;
            return true;
        }

        /// <summary>
        /// Checks whether the string is a valid IP address.
        /// </summary>
        /// <param name="text">IP address as a string.</param>
        /// <returns>True if the IP address is valid, false otherwise</returns>
        public virtual bool isValidIPAddr(string text)
        {
            IPAddress ip;
            // Any string IPAddress.TryParse accepts counts as valid, including IPv6 forms, and
            // null or empty text returns false.
            return IPAddress.TryParse(text, out ip);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released by the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required to create the controls and later the default settings for it. 
        /// </summary>
        private void InitializeComponent()
        {
            this.TCPGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.IPAddrTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.IPAddrTextBox = new VFP.Forms.BaseControls.AEWatermarkTextBox();
            this.IPAddrLabel = new VFP.Forms.BaseControls.AELabel();
            this.TCPGroupBox.SuspendLayout();
            this.IPAddrTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // TCPGroupBox
            // 
            this.TCPGroupBox.Controls.Add(this.IPAddrTableLayout);
            this.TCPGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCPGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TCPGroupBox.Name = "TCPGroupBox";
            this.TCPGroupBox.Size = new System.Drawing.Size(265, 60);
            this.TCPGroupBox.TabIndex = 0;
            this.TCPGroupBox.TabStop = false;
            this.TCPGroupBox.Text = "Network";
            // 
            // IPAddrTableLayout
            // 
            this.IPAddrTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IPAddrTableLayout.ColumnCount = 2;
            this.IPAddrTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.IPAddrTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.IPAddrTableLayout.Controls.Add(this.IPAddrTextBox, 1, 0);
            this.IPAddrTableLayout.Controls.Add(this.IPAddrLabel, 0, 0);
            this.IPAddrTableLayout.Location = new System.Drawing.Point(6, 21);
            this.IPAddrTableLayout.Name = "IPAddrTableLayout";
            this.IPAddrTableLayout.RowCount = 1;
            this.IPAddrTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.IPAddrTableLayout.Size = new System.Drawing.Size(253, 33);
            this.IPAddrTableLayout.TabIndex = 2;
            // 
            // IPAddrTextBox
            // 
            this.IPAddrTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.IPAddrTextBox.ForeColor = System.Drawing.Color.Black;
            this.IPAddrTextBox.Location = new System.Drawing.Point(85, 3);
            this.IPAddrTextBox.MonitorModeDependent = false;
            this.IPAddrTextBox.Name = "IPAddrTextBox";
            this.IPAddrTextBox.Size = new System.Drawing.Size(165, 22);
            this.IPAddrTextBox.TabIndex = 1;
            this.IPAddrTextBox.Text = "Type IP Address";
            this.IPAddrTextBox.WatermarkText = "\"Type IP Address\"";
            // 
            // IPAddrLabel
            // 
            this.IPAddrLabel.AutoSize = true;
            this.IPAddrLabel.Location = new System.Drawing.Point(3, 5);
            this.IPAddrLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.IPAddrLabel.Name = "IPAddrLabel";
            this.IPAddrLabel.Size = new System.Drawing.Size(76, 17);
            this.IPAddrLabel.TabIndex = 0;
            this.IPAddrLabel.Text = "IP Address";
            // 
            // EthernetConnectionParamUserControl
            // 
            this.Controls.Add(this.TCPGroupBox);
            this.Name = "EthernetConnectionParamUserControl";
            this.Size = new System.Drawing.Size(265, 60);
            this.TCPGroupBox.ResumeLayout(false);
            this.IPAddrTableLayout.ResumeLayout(false);
            this.IPAddrTableLayout.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
