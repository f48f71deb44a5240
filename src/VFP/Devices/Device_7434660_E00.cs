using VFP.Forms.Configuration;
namespace VFP.Devices
{
	using AECommLibrary;
	using VFP.Communication;
	using System.Windows.Forms;
	using VFP.Forms;
	using System;
	using VFP.Forms.Configuration.Frequency;
	using VFP.Forms.Common;
	using VFP.Forms.Statistics;

	/// <summary>
	/// Device class for this communication protocol version
	/// </summary>
	public class Device_7434660_E00 : Device_7434660_D00,
		IFrequencySkip,
		IStatisticsSamplePulseMaskAcquisition,
		IStatisticsSamplePulseMask,
		IStatisticsSampleParams
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_comm">Communication object</param>
		/// <param name="_commParams">Communication parameters</param>
		public Device_7434660_E00(AEBusComm _comm, CommunicationParams _commParams)
			: base(_comm, _commParams)
		{
			// Nothing to do!
		}

		/// <summary>
		/// Configuration tab for advanced frequency settings
		/// </summary>
		/// <returns></returns>
		protected override Control GetAdvancedFrequencySubTab()
		{
			// Reuses the D00 layout and appends the skip control after the sweep parameters, in
			// the column the flow break opened; the cast works only while the base method still
			// returns a ConfigurationPageFlowLayout.
			ConfigurationPageFlowLayout subTab = (ConfigurationPageFlowLayout)base.GetAdvancedFrequencySubTab();
			subTab.AddControl(new FrequencySkipControl(this), WidthAdjust.HalfWidth);
			return subTab;
		}

		protected override ElvoZo GetStatisticsForm()
		{
			// Replaces the D00 pulse mask control with the version that also sets the acquisition
			// mode and sample count.
			return new StatisticsForm(new StatisticsDisplayControl(this),
									  new StatisticsSamplePulseMaskAcquisitionControl(this));
		}

		/// <summary>
		/// Set number of samples taken during the statistics pulsing
		/// </summary>
		/// <param name="count">Number of samples</param>
		/// <returns></returns>
		public virtual int SetStatisticsPulsingSampleCount(ushort count)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x4B;
			// Selector 2 of subcommand 0x4B addresses the statistics pulsing sample count for both
			// the write and the read.
			oCmd.WriteUShort(2);
			oCmd.WriteUShort(count);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set frequency skip range in during sweep ignition
		/// </summary>
		/// <param name="minimum">Minimum frequency to skip</param>
		/// <param name="maximum">Maximum frequency to skip</param>
		/// <returns></returns>
		public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x53;
			oCmd.WriteUShort(1);
			// Both frequencies go out as 32-bit values, minimum first; the read returns them at
			// offsets 0 and 4 in the same order.
			oCmd.WriteUInt(minimum);
			oCmd.WriteUInt(maximum);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Set statistics data acquisition mode
		/// </summary>
		/// <param name="mode">0: Gamma outer sweep; 1: Gamma during pulsing</param>
		/// <returns></returns>
		public virtual int SetStatisticsAcquisitionMode(ushort mode)
		{
			AEBusCmdData oCmd = new AEBusCmdData(0x76);
			oCmd.SubCommand = 0x56;
			oCmd.WriteUShort(mode);
			return Comm.Execute(oCmd, true);
		}

		/// <summary>
		/// Get number of samples taken during the statistics pulsing
		/// </summary>
		/// <param name="count">Number of samples</param>
		/// <returns></returns>
		public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x4B;
			oCmd.WriteUShort(2);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			count = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get frequency skip range in during sweep ignition
		/// </summary>
		/// <param name="minimum">Minimum frequency to skip</param>
		/// <param name="maximum">Maximum frequency to skip</param>
		/// <returns></returns>
		public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x53;
			oCmd.WriteUShort(1);
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			minimum = BitConverter.ToUInt32(oCmd.ReceivedData, 0);
			maximum = BitConverter.ToUInt32(oCmd.ReceivedData, 4);

			// Return pass
			return ret;
		}

		/// <summary>
		/// Get statistics data acquisition mode
		/// </summary>
		/// <param name="mode">0: Gamma outer sweep; 1: Gamma during pulsing</param>
		/// <returns></returns>
		public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
		{
			// Define command
			AEBusCmdData oCmd = new AEBusCmdData(0xF8);
			oCmd.SubCommand = 0x56;
			int ret = Comm.Execute(oCmd, true);
			// Check for error
			if (ret != 0)
			{
				return ret;
			}
			mode = BitConverter.ToUInt16(oCmd.ReceivedData, 0);

			// Return pass
			return ret;
		}
	}
}
