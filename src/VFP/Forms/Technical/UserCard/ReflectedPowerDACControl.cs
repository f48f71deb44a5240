/*
 * Edits one channel of a device's reflected-power DAC and its user-card gain and offset. The power
 * scroll bar and number box mirror each other, and a user change to either is written straight to
 * the DAC. Gain and offset are read from the chosen source and sent to the chosen destination only
 * on button clicks. CheckFields compares the edit controls with the last values read or sent, kept
 * in the current fields, and bolds whatever differs. Device calls count as successful only when
 * they return 0.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

#endregion

namespace VFP.Forms.Technical.UserCard
{
	public partial class ReflectedPowerDACControl : UserControl, ITechnicalPageControl, ICalibrationModeDependentControl
	{	
		/// <summary>
		/// Set only by the second constructor; the parameterless one builds the UI without a
		/// device.
		/// </summary>
		IReflectedPowerDAC device;
		
		/// <summary>
		/// Last gain, offset, source index and destination index confirmed by the device, used by
		/// CheckFields as the baseline for bolding.
		/// </summary>
		protected short currentGain;
		protected short currentOffset;
		protected ushort currentSource;
		protected ushort currentDest;
		
		#region Properties
		
		/// <summary>
		/// Channel used in every DAC read and write; set it before calling Read.
		/// </summary>
		public byte Channel { get; set; }
		
		/// <summary>
		/// True while a device read fills the power controls, so their change handlers do not write
		/// the value back.
		/// </summary>
		protected bool readFlag { get; set; }
		
		#endregion
		
		#region Constructors
		
		public ReflectedPowerDACControl()
		{
			InitializeComponent();
		}
		
		public ReflectedPowerDACControl(IReflectedPowerDAC _device)
		{
			InitializeComponent();
			device = _device;
			
			// Raises SelectedIndexChanged, so CheckFields runs once the device is set.
			SourceComboBox.SelectedIndex = 0;
			DestinationComboBox.SelectedIndex = 0;
		}

		#endregion
		
		#region Methods
		
		public virtual void Read()
		{
			ReadReflectedPower();
			ReadGainOffset();
		}
		
		protected virtual void ReadReflectedPower()
		{
			readFlag = true;
			
			// On a failed read the controls keep their old value.
			ushort tmp = 0;
			if(device.GetDACState(BiasDACRegister.ReflectedPower, Channel, ref tmp) == 0)
			{
				PowerNumUpDown.Value = tmp;
			}
			
			readFlag = false;
		}
		
		protected virtual void ReadGainOffset()
		{
			if(SourceComboBox.SelectedIndex < 0)
				return;
			
			// The source index is passed as is, so item order in the combo box must match the
			// device's numbering.
			if(device.GetUserCardReflectedPowerGainOffset((ushort)SourceComboBox.SelectedIndex, ref currentGain, ref currentOffset) == 0)
			{
				GainNumUpDown.Value = currentGain;
				OffsetNumUpDown.Value = currentOffset;
				
				// Recorded after the values, so the Read button is bolded only when the source
				// differs from the last one read.
				currentSource = (ushort)SourceComboBox.SelectedIndex;
			}
		}
		
		protected virtual void SendGainOffset()
		{
			if(DestinationComboBox.SelectedIndex < 0)
				return;
			
			// The designer limits gain and offset to -32767..32767, so the casts to short cannot
			// overflow.
			if(device.SetUserCardReflectedPowerGainOffset((ushort)DestinationComboBox.SelectedIndex, (short)GainNumUpDown.Value, (short)OffsetNumUpDown.Value) == 0)
			{
				currentGain = (short)GainNumUpDown.Value;
				currentOffset = (short)OffsetNumUpDown.Value;
				currentDest = (ushort)DestinationComboBox.SelectedIndex;
				
				GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
				
				GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
				OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
			}
		}
		
		protected virtual void CheckFields()
		{
			bool flag = false;
			if(currentGain != GainNumUpDown.Value)
			{
				flag = true;
				GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
			}
			
			if(currentOffset != OffsetNumUpDown.Value)
			{
				flag = true;
				OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
			}
			
			// A destination change alone bolds Send even when gain and offset match.
			if(currentDest != DestinationComboBox.SelectedIndex)
				flag = true;
			
			if(flag)
			{
				GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
			}
			else
			{
				GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
			}
			
			if(currentSource != SourceComboBox.SelectedIndex)
				GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
			else
				GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
		}
		
		protected virtual void DCBiasReadButton_Click(object sender, EventArgs e)
		{
			ReadReflectedPower();
		}
		
		protected virtual void GainOffsetSendButton_Click(object sender, EventArgs e)
		{
			SendGainOffset();
		}
		
		protected virtual void GainNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			CheckFields();
		}
		
		protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			CheckFields();
		}
		
		protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckFields();
		}
		
		protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckFields();
		}
		
		protected virtual void PowerScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The equality check ends the mirroring: if the bar moves to 500, this sets the box to
			// 500, the box handler sees equal values and does nothing, and only this handler
			// writes 500 to the DAC.
			if(PowerScrollBar.Value != PowerNumUpDown.Value)
			{
				PowerNumUpDown.Value = PowerScrollBar.Value;
				
				if(!readFlag)
				{
					device.SetDACState(BiasDACRegister.ReflectedPower, Channel, (ushort)PowerScrollBar.Value);
				}
			}
		}
		
		protected virtual void PowerNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if(PowerScrollBar.Value != PowerNumUpDown.Value)
			{
				PowerScrollBar.Value = (int)PowerNumUpDown.Value;
				
				if(!readFlag)
				{
					device.SetDACState(BiasDACRegister.ReflectedPower, Channel, (ushort)PowerNumUpDown.Value);
				}
			}
		}

		void GainOffsetReadButton_Click(object sender, EventArgs e)
		{
			ReadGainOffset();
		}
		
		public virtual void AdjustCalibrationMode(ushort mode)
		{
			// Mode 0 disables manual power control; any other mode enables it.
			if(mode == 0)
			{
				PowerScrollBar.Enabled = false;
				PowerNumUpDown.Enabled = false;
			}
			else
			{
				PowerScrollBar.Enabled = true;
				PowerNumUpDown.Enabled = true;
			}
		}
		
		#endregion
	}
}
