/*
 * Extends the previous variant with a setpoint-ramping tab and a ramping memory configuration
 * mode. That mode is written as parameter 5 with command 0x1F and read with command 0x97.
 */
using System;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;

namespace VFP.Devices
{
	internal class Device_7434666_F00 : Device_7434666_E00, IRampingMemoryConfigurationMode, IRampingMemoryMode
	{
		public Device_7434666_F00(AECommLibrary.AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
		{
		}
		
		protected override Control GetSetpointRampingTabControl()
		{
			ConfigurationPageFlowLayout setpointRampingTab = new ConfigurationPageFlowLayout();

			setpointRampingTab.FlowDirection = FlowDirection.LeftToRight;

			// The State 1 ramping control always appears. A second with State 0 is added only when
			// DualPulsing is set, and the configuration-mode control follows in both cases.
			SetPointRampingMultiLevelPulsingControl setpointRamping1 = new SetPointRampingMultiLevelPulsingControl(this);
			setpointRamping1.State = 1;
			setpointRampingTab.AddControl(setpointRamping1, WidthAdjust.HalfWidth);

			if( Features.DualPulsing == true )
			{
				SetPointRampingMultiLevelPulsingControl setpointRamping2 = new SetPointRampingMultiLevelPulsingControl(this);
				setpointRamping2.State = 0;
				setpointRampingTab.AddControl(setpointRamping2, WidthAdjust.HalfWidth);
			}

			RampingMemoryConfigurationModeControl setpointRampingConfig = new RampingMemoryConfigurationModeControl(this);
			setpointRampingTab.AddControl(setpointRampingConfig, WidthAdjust.HalfWidth);

			return setpointRampingTab;
		}
		
		public virtual int SetRampingConfigurationMode(UInt16 mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x1F);

			// The frame is four 16-bit words, eight bytes, with both spares zero.
			data.WriteUShort(0x0005);				// Parameter ID
			data.WriteUShort(mode);					// Parameter value
			data.WriteUShort(0);					// Spare
			data.WriteUShort(0);					// Spare
			
			return Comm.Execute(data, true);
		}

		public virtual int GetRampingConfigurationMode(out UInt16 mode)
		{
			// The out argument is set to 0 first because C# requires it assigned on every path, so
			// a failed read yields 0.
			mode = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x97);

			data.WriteUShort(0x0005);				// Parameter ID
				
			int ret = Comm.Execute(data, true);

			if( ret != 0 )
			{
				return ret;
			}		

			// The value is taken from reply bytes 2–3, skipping the first two bytes, unlike the
			// E00 getters that read from offset 0.
			mode = BitConverter.ToUInt16(data.ReceivedData, 2);

			return ret;
		}
	}
}
