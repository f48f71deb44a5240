/*
 * Shows a device's gamma low limit, VSWR low limit and limit mode, lets the user edit them, and
 * writes back only the values that changed. Read loads each value into a current* field and into
 * its control. The change handlers make a control bold while it differs from its field, and raise
 * ValuesUpdated. Send writes each differing value and, on success, stores it as the new baseline
 * and returns the font to regular.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency {
	public partial class TuningLimitsAlgorithm5Control : UserControl, IConfigurationPageControl {
		#region Data Member Declarations

		private ITuningLimitsAlgorithm5 device;
		protected EventHandler valuesUpdated;
		/// <summary>
		/// Last values read from or accepted by the device; the baseline for bold highlighting,
		/// Send and ValuesAreDifferent.
		/// </summary>
		protected ushort currentGammaLow;
		protected ushort currentVSWRLow;
		protected ushort currentLimitMode;

		/// <summary>
		/// Set by Read and never cleared in this class.
		/// </summary>
		public bool ReadFlag { get; protected set; }

		public virtual bool ReadOnly {
			get {
				return false;
			}
		}

		public event EventHandler ValuesUpdated {
			add {
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) // Don't add the same event handler multiple times
					valuesUpdated += value;
			}
			remove {
				valuesUpdated -= value;
			}
		}

		#endregion

		#region Constructors

		public TuningLimitsAlgorithm5Control() {
			InitializeComponent();
		}

		public TuningLimitsAlgorithm5Control(ITuningLimitsAlgorithm5 _device) {
			InitializeComponent();
			device = _device;
		}

		#endregion

		#region Public Methods (IConfigurationPageControl)

		public virtual void Read() {
			ReadFlag = true;

			// The field is assigned before the control, so the ValueChanged handler fired by
			// setting Value sees no difference and leaves the font regular. Being an out argument,
			// the field is written even when the call returns nonzero; the control then keeps its
			// old value.
			if (device.GetGammaLowLimit(out currentGammaLow) == 0)
				GammaLowLimitNumUpDown.Value = (decimal)currentGammaLow;

			if (device.GetVSWRLowLimit(out currentVSWRLow) == 0)
				VSWRLowLimitNumUpDown.Value = (decimal)currentVSWRLow;

			// The item order makes index 0 "VSWR" and 1 "Gamma".
			if (device.GetTuningLimitMode(out currentLimitMode) == 0)
				LimitModeComboBox.SelectedIndex = (int)currentLimitMode;
			
			// Update Values
			OnValuesUpdated();
		}

		public virtual void Send() {
			// The ushort casts stay in range because both controls have a Maximum of 65535. The
			// font reset undoes the bold set by the change handler.
			if (GammaLowLimitNumUpDown.Value != currentGammaLow)
				if (device.SetGammaLowLimit((ushort)GammaLowLimitNumUpDown.Value) == 0) {
					currentGammaLow = (ushort)GammaLowLimitNumUpDown.Value;
					GammaLowLimitNumUpDown.Font = new Font(GammaLowLimitNumUpDown.Font, FontStyle.Regular);
				}

			if (VSWRLowLimitNumUpDown.Value != currentVSWRLow)
				if (device.SetVSWRLowLimit((ushort)VSWRLowLimitNumUpDown.Value) == 0) {
					currentVSWRLow = (ushort)VSWRLowLimitNumUpDown.Value;
					VSWRLowLimitNumUpDown.Font = new Font(VSWRLowLimitNumUpDown.Font, FontStyle.Regular);
				}

			// An index of -1 (nothing selected) is never sent.
			if (LimitModeComboBox.SelectedIndex != currentLimitMode)
				if (LimitModeComboBox.SelectedIndex >= 0)
					if (device.SetTuningLimitMode((ushort)LimitModeComboBox.SelectedIndex) == 0) {
						currentLimitMode = (ushort)LimitModeComboBox.SelectedIndex;
						LimitModeComboBox.Font = new Font(LimitModeComboBox.Font, FontStyle.Regular);
					}
		}

		/// <summary>
		/// Uses the same conditions as Send, so true means Send would try at least one write.
		/// </summary>
		public virtual bool ValuesAreDifferent() {
			if (GammaLowLimitNumUpDown.Value != currentGammaLow) 
				return true;

			if (VSWRLowLimitNumUpDown.Value != currentVSWRLow) 
				return true;

			if (LimitModeComboBox.SelectedIndex != currentLimitMode) 
				if (LimitModeComboBox.SelectedIndex >= 0) 
					return true;

			return false;
		}

		#endregion

		#region Protected Methods

		protected virtual void OnValuesUpdated() {
			if (valuesUpdated != null)
				valuesUpdated(this, EventArgs.Empty);
		}

		protected virtual void GammaLowLimitNumUpDown_ValueChanged(object sender, EventArgs e) {
			if (GammaLowLimitNumUpDown.Value != currentGammaLow)
				GammaLowLimitNumUpDown.Font = new Font(GammaLowLimitNumUpDown.Font, FontStyle.Bold);
			else
				GammaLowLimitNumUpDown.Font = new Font(GammaLowLimitNumUpDown.Font, FontStyle.Regular);

			OnValuesUpdated();
		}

		protected virtual void VSWRLowLimitNumUpDown_ValueChanged(object sender, EventArgs e) {
			if (VSWRLowLimitNumUpDown.Value != currentVSWRLow)
				VSWRLowLimitNumUpDown.Font = new Font(VSWRLowLimitNumUpDown.Font, FontStyle.Bold);
			else
				VSWRLowLimitNumUpDown.Font = new Font(VSWRLowLimitNumUpDown.Font, FontStyle.Regular);

			OnValuesUpdated();
		}

		protected virtual void LimitModeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// With nothing selected (-1), the font stays regular.
			if (LimitModeComboBox.SelectedIndex != currentLimitMode && LimitModeComboBox.SelectedIndex >= 0)
				LimitModeComboBox.Font = new Font(LimitModeComboBox.Font, FontStyle.Bold);
			else
				LimitModeComboBox.Font = new Font(LimitModeComboBox.Font, FontStyle.Regular);

			OnValuesUpdated();
		}

		#endregion
	}
}
