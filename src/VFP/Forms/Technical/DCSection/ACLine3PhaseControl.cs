/*
 * Shows three AC line voltages and a frequency in read-only text boxes, all filled by Read from
 * the device given to the second constructor; each group of boxes is rewritten only when its
 * device call returns 0, so a failed call leaves the previous text.
 */
#region Using Directives
using VFP.Forms.BaseControls;
using System.Windows.Forms;
#endregion

namespace VFP.Forms.Technical.DCSection
{
    public partial class ACLine3PhaseControl : UserControl, ITechnicalPageControl
    {
		#region Member variables
		private IACLine3Phase device;
		#endregion

		#region Constructors
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ACLine3PhaseControl()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Constructor
		/// </summary>
		public ACLine3PhaseControl(IACLine3Phase _device)
		{
            InitializeComponent();

            device = _device;
		}
		#endregion

		#region Update Fields
        public virtual void Read()
		{
			ushort vrms1 = 0;
			ushort vrms2 = 0;
			ushort vrms3 = 0;
			ushort frequency = 0;

			//
			// AC Line
			//
			if (device.GetACLineVoltages(ref vrms1, ref vrms2, ref vrms3) == 0)
			{
				Phase1LineVoltageTextBox.Text = vrms1.ToString();
				Phase2LineVoltageTextBox.Text = vrms2.ToString();
				Phase3LineVoltageTextBox.Text = vrms3.ToString();
			}

			if (device.GetDCSectionFPGARegister(0, 80, ref frequency) == 0)
			{
				// Masking with 0x7fe clears bit 0 and every bit above bit 10; the +1 below keeps
				// the divisor at least 1. Example: raw 533 masks to 532, 532/2+1 = 267, 33333/267
				// ≈ 124.84, shown as "124.8".
				frequency &= (0x7ff - 1);
				frequency = (ushort)((frequency / 2) + 1);
				float frequencyFloat = (float)(33333.0f / frequency);
				FrequencyTextBox.Text = string.Format("{0:0.0}", frequencyFloat);
			}
		}
		#endregion
	}
}
