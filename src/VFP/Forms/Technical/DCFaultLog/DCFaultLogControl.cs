using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VFP.Forms.Technical.DCFaultLog
{
	/// <summary>
	/// Summary description for a DC Fault Log Form.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class DCFaultLogControl : UserControl, ITechnicalPageControl
	{
		#region Class Members

		/// <summary>
		/// The manager.
		/// </summary>
		private IDCFaultLog device;

		#endregion

		#region System Generated Handlers

		/// <summary>
		/// Designer constructor; device stays null, so the buttons and Read need the other
		/// constructor.
		/// </summary>
		public DCFaultLogControl()
		{
			// This call is required for Win Forms Designer support.

			InitializeComponent();
		}

		public DCFaultLogControl(IDCFaultLog _device)
		{
			// This call is required for Win Forms Designer support.

			InitializeComponent();

			device = _device;
		}
	
		#endregion

		#region ITechnicalPageControl implementation

		public virtual void Read()
		{
			// Each call replaces all displayed lines with the device's current list.
			List<string> logString = device.GetDCFaultLogStrings();

			FaultLogRichTextBox.Lines = logString.ToArray();
		}

		#endregion

		protected virtual void ClearLogButton_Click(object sender, EventArgs e)
		{
			// The log is re-read after clearing, so the display shows what the device still
			// reports rather than assuming it is empty.
			device.ClearDCLatchedFaultLog();
			Read();
		}

		protected virtual void RefreshButton_Click(object sender, EventArgs e)
		{
			Read();
		}
	}
}
