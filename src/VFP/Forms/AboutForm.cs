/*
 * An about dialog built on the borderless ElvoZo form. The constructor builds the designer layout,
 * then replaces the title and release label texts with values from AppConstants. OK closes the
 * dialog, and the link label opens the website through the shell's default handler.
 */
using System;
using VFP.Lib;
using VFP.Forms.BaseControls;
using VFP.Properties;

namespace VFP.Forms
{
    public partial class AboutForm : ElvoZo
    {
        
        public AboutForm()
        {
            InitializeComponent();
            RFVFPLabel.Text = AppConstants.APPLICATION_LONG_NAME;
            // The embedded newline puts the release date on a second line of this auto-sized
            // label.
            ReleaseInfoLabel.Text = "Product Part Number: " + AppConstants.APPLICATION_PART_NUMBER + AppConstants.APPLICATION_PART_REVISION + "\n";
            ReleaseInfoLabel.Text += "Release Date: " + AppConstants.APPLICATION_RELEASE_DATE;
        }

		#region Button event handlers

		protected virtual void OKButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		protected virtual void AEWebsiteLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.contoso.example");
		}
	}
}
