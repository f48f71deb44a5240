using System.Windows.Forms;

namespace VFP.Forms.Technical.DCSection
{
	/// <summary>
	/// Summary description for a DC Voltage/Current Read Form.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class DCVoltageCurrentControl : UserControl, ITechnicalPageControl
	{
		#region Class Members

		/// <summary>
		/// The manager.
		/// </summary>
		private IDCVoltageCurrent device;

		#endregion

		#region System Generated Handlers

		/// <summary>
		/// Parameterless constructor for designer support only; it leaves device null, so Read must
		/// not be called on an instance built this way.
		/// </summary>
		public DCVoltageCurrentControl()
		{
			// This call is required for Win Forms Designer support.

			InitializeComponent();
		}

		public DCVoltageCurrentControl(IDCVoltageCurrent _device)
		{
			// This call is required for Win Forms Designer support.

			InitializeComponent();

			device = _device;
		}

		#endregion

		#region ITechnicalPageControl implementation

		public virtual void Read()
		{
			ushort tmpValue = 0;

			if (device.GetDCVoltage(ref tmpValue) == 0)
			{
				// The raw value is in tenths, so 4805 shows as 480.5. A non-zero status leaves the
				// previous text in place.
				DCVoltageTextBox.Text = (tmpValue / 10.0f).ToString();
			}

			if (device.GetDCCurrent(ref tmpValue) == 0)
			{
				DCCurrentTextBox.Text = (tmpValue / 10.0f).ToString();
			}
		}

		#endregion

	}
}
