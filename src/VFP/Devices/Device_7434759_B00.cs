/*
 * Adds fast DAQ raw-variable support to the base device. It chooses the fast DAQ and
 * pulse-synchronized forms and builds the list of fast DAQ variables, with scope scaling taken
 * from MaxPower and the frequency limits. It also reads and writes a raw-variable word over the
 * bus. Each variable holds a page-fetch delegate that calls GetFastDAQData with a fixed channel
 * number. GetFastDAQForm and SetupFastDAQVariables both check VFP_MODE: in AE mode the debug form
 * is used and the debug variables are added.
 */
using System;
using VFP.Forms;
using AECommLibrary;
using VFP.Lib;
using VFP.Forms.FastDAQ;
using System.Windows.Forms;
using VFP.Tools;
using VFP.Communication;
using System.Drawing.Design;


namespace VFP.Devices
{
	#region Device Main Class
	internal partial class Device_7434759_B00
		: Device_7434759_A00, IFastDAQThresholdTriggersRawData, IFastDAQThresholdTriggersDebugRawData
	{

		public Device_7434759_B00(AEBusComm _comm, CommunicationParams _commParams)
			: base(_comm, _commParams)
		{ }

		#region Implement Abstract Functions
		/// <summary>
		/// In AE mode this returns the debug form, matching the debug variables that
		/// SetupFastDAQVariables adds under the same check.
		/// </summary>
		protected override ElvoZo GetFastDAQForm()
		{
			if (VFPMode.AE == VFP.Lib.AppStatus.VFP_MODE)
				return new FastDAQThresholdTriggersDebugRawValuesForm(this);

			return new FastDAQThresholdTriggersRawValuesForm(this);
		}

		/// <summary>
		/// The returned statistics form holds an impedance display and an averaging control, both
		/// bound to this device.
		/// </summary>
		protected override ElvoZo GetPulseSynchronizedDataForm()
		{
			return new Forms.Statistics.StatisticsForm(new Forms.Statistics.StatisticsDisplayPulseSyncImpedanceControl(this),
								   new Forms.Statistics.StatisticsPulseSyncAverageingMaxTimeControl(this))
			{ Text = "Pulse Synchronized Data", FormName = "Pulse Synchronized Data" };
		}

		protected override void SetupFastDAQVariables()
		{
			// Clearing first means a repeated call rebuilds the list instead of adding duplicate
			// entries.
			FastDAQVariables.Clear();
			int scopePowerIndex = 0;
			// Finds the first scope level, from 0 to 19, whose value times ten reaches 1.2 ×
			// MaxPower. If none does, the index stops at 20. For example, if levels 0 to 3 stay
			// below and level 4 does not, the index is 4.
			while (scopePowerIndex < 20)
				if ((ScopeTools.ScopeLevelToValue(scopePowerIndex) * 10) < (MaxPower * 1.2))
					scopePowerIndex++;
				else
					break;

			int scopeFrequencyIndex;
			// The span is in kHz, matching the unit of the Frequency variable. For example,
			// MinFrequency 13,000,000 and MaxFrequency 14,000,000 give a span of 1000.
			uint frequencyRange = ((MaxFrequency - MinFrequency) / 1000);
			// Continuing that example, 13000 minus 500 gives 12500.
			uint scopeFrequencyMid = (MinFrequency / 1000) - frequencyRange / 2;
			scopeFrequencyIndex = 0;
			// This is the same search as for power, but against twice the frequency span instead
			// of the power limit.
			while (scopeFrequencyIndex < 20)
				if ((ScopeTools.ScopeLevelToValue(scopeFrequencyIndex) * 10) < (frequencyRange) * 2)
					scopeFrequencyIndex++;
				else
					break;

			// With HALO, the power samples are typed float and pass 0 where the other branch
			// passes -1. Otherwise they are typed uint.
			if (Features.HALO)
			{
				// change to FAST DAQ raw variables 
				FastDAQVariables.Add(new FastDAQRawVariable("Forward Power", "Watts", 0,
									0, scopePowerIndex, GetForwardPowerFastDAQ, _GetFPFastDAQPage, typeof(float),
									System.Drawing.Color.DarkBlue, AxisSelection.Left, 0,
									9, 0, 10000));
				FastDAQVariables.Add(new FastDAQRawVariable("Reflected Power", "Watts", 1,
									0, scopePowerIndex, GetReflectedPowerFastDAQ, _GetRPFastDAQPage, typeof(float),
									System.Drawing.Color.DarkGoldenrod, AxisSelection.Left, 0,
									9, 0, 10000));
			}
			else
			{

				// change to FAST DAQ raw variables 
				FastDAQVariables.Add(new FastDAQRawVariable("Forward Power", "Watts", 0,
									0, scopePowerIndex, GetForwardPowerFastDAQ, _GetFPFastDAQPage, typeof(uint),
									System.Drawing.Color.DarkBlue, AxisSelection.Left, -1,
									9, 0, 10000));
				FastDAQVariables.Add(new FastDAQRawVariable("Reflected Power", "Watts", 1,
									0, scopePowerIndex, GetReflectedPowerFastDAQ, _GetRPFastDAQPage, typeof(uint),
									System.Drawing.Color.DarkGoldenrod, AxisSelection.Left, -1,
									9, 0, 10000));
			}

			FastDAQVariables.Add(new FastDAQRawVariable("Frequency", "kHz", 2,
								scopeFrequencyMid, scopeFrequencyIndex, GetFrequencyFastDAQ, _GetFrequencyFastDAQPage, typeof(uint),
								System.Drawing.Color.DarkGreen, AxisSelection.Left, 0,
								12, 0, 100000));

			// Beyond the two gamma entries, the debug entries reuse the gamma sample getters and
			// fetch channel 4 or 5. They differ only in the boolean and the two integers after it.
			if (VFPMode.AE == VFP.Lib.AppStatus.VFP_MODE)
			{
				FastDAQVariables.Add(new FastDAQRawDebugVariable("Gamma Real", "", 3, false, 1, 0, -1d,
									-2, GetGammaRealFastDAQ, _GetGammaRealFastDAQPage, typeof(float),
									System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2 ));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("Gamma Imaginary", "", 4, false, 2, 0, -1d,
									-2, GetGammaImaginaryFastDAQ, _GetGammaImaginaryFastDAQPage, typeof(float),
									System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2 ));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Current Meas.", "", 3, true, 1, 0, -1d,
									-2, GetGammaRealFastDAQ, _GetCurrentMeasFastDAQPage, typeof(float),
									System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2 ));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("Setpoint Upper 16bits", "", 3, true, 1, 1, -1d,
									-2, GetGammaRealFastDAQ, _GetSetpUpper16bitsFastDAQPage, typeof(float),
									System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2 ));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Voltage Control", "", 3, true, 1, 3, -1d,
									-2, GetGammaRealFastDAQ, _GetDCVoltControlFastDAQPage, typeof(float),
									System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2 , 2));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("DC Voltage Meas.", "", 4, true, 2, 0, -1d,
									-2, GetGammaImaginaryFastDAQ, _GetDCVoltMeasFastDAQPage, typeof(float),
									System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2 ));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("Setpoint Lower 16bits", "", 4, true, 2, 1, -1d,
									-2, GetGammaImaginaryFastDAQ, _GetSetpLower16bitsFastDAQPage, typeof(float),
									System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new FastDAQRawDebugVariable("RF Drive Control", "", 4, true, 2, 3, -1d,
									-2, GetGammaImaginaryFastDAQ, _GetRFDriveControlFastDAQPage, typeof(float),
									System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
			}
			else
			{
				// Outside AE mode, only the two gamma variables are added, both on the right axis.
				FastDAQVariables.Add(new FastDAQRawVariable("Gamma Real", "", 3,
									-1d, -2, GetGammaRealFastDAQ, _GetGammaRealFastDAQPage, typeof(float),
									System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2 , 2));
				FastDAQVariables.Add(new FastDAQRawVariable("Gamma Imaginary", "", 4,
									-1d, -2, GetGammaImaginaryFastDAQ, _GetGammaImaginaryFastDAQPage, typeof(float),
									System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
			}
		}


		/// <summary>
		/// Sends a FASTDAQ_WRITE with the RAW_VARIABLES subcommand, writing a ushort 5 and then the
		/// 4-byte value. It returns the Comm.Execute status unchanged.
		/// </summary>
		public virtual int SetFastDAQRawVariables(uint value)
		{
			AEBusCmdData cmdData = new AEBusCmdData( (byte)CmdIDs.FASTDAQ_WRITE ); 
			cmdData.SubCommand = (byte)FastDAQ.SubCommands.RAW_VARIABLES;
			cmdData.WriteUShort( 5 );
			cmdData.WriteUInt( (uint)value );		// 4 bytes
			return Comm.Execute(cmdData, true);
		}

		public virtual int GetFastDAQRawVariables(out uint value)
		{
			// The value is preset so that it reads 0 whenever the call returns a nonzero status.
			value = 0;
			AEBusCmdData cmdData = new AEBusCmdData((byte)CmdIDs.FASTDAQ_READ);
			cmdData.SubCommand = (byte)FastDAQ.SubCommands.RAW_VARIABLES;
			cmdData.WriteUShort(5);
			int result = Comm.Execute(cmdData, true);
			if (result != 0)
				return result;

			// The first four reply bytes are read as a uint in machine byte order, so the reply
			// must hold at least four bytes.
			value = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads the pulse-synchronized data block into the caller's buffer and returns the
		/// Comm.Execute status. A nonzero status leaves the buffer untouched.
		/// </summary>
		public override int GetPulseSynchronizedStatisticsData(ref byte[] data)
		{
			// first find out what data is available in my comm processor
			AEBusCmdData cmdData = new AEBusCmdData((byte)CmdIDs.PULSESYNC_READ);
			cmdData.SubCommand = (byte)SubCommands.PULSESYNC_DATA_GET;
			cmdData.WriteUShort(sizeof(byte) * 2);  // 2 bytes - that's all I need to send
			int response = Comm.Execute(cmdData, true);
			if (response != 0)
				return response;

			// The buffer is replaced only when it is too short. A longer buffer keeps its bytes
			// past ReceivedDataLength from earlier use.
			if (data.Length < cmdData.ReceivedDataLength)
				data = new byte[cmdData.ReceivedDataLength];
			Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);
			return response;
		}

		#endregion

		#region Fast DAQ helper functions  
		/// <summary>
		/// Each helper binds one variable to a fixed channel: 1 is forward power, 2 reflected power
		/// and 3 frequency. The page number and maxPage pass straight through.
		/// </summary>
		private int _GetFPFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(1, page, ref data, 
									ref maxPage);
		}
		private int _GetRPFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(2, page, ref data, 
									ref maxPage);
		}
		private int _GetFrequencyFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(3, page, ref data, 
									ref maxPage);
		}
		/// <summary>
		/// Channel 4 is shared by Gamma Real and the debug variables DC Current Meas., Setpoint
		/// Upper 16bits and DC Voltage Control.
		/// </summary>
		private int _GetGammaRealFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, 
									ref maxPage);
		}
		/// <summary>
		/// Channel 5 is shared by Gamma Imaginary and the debug variables DC Voltage Meas.,
		/// Setpoint Lower 16bits and RF Drive Control.
		/// </summary>
		private int _GetGammaImaginaryFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, 
									ref maxPage);
		}
		/// <summary>
		/// This helper fetches the same channel as _GetGammaRealFastDAQPage.
		/// </summary>
		private int _GetCurrentMeasFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, 
									ref maxPage);
		}
		private int _GetSetpUpper16bitsFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, 
									ref maxPage);
		}
		private int _GetDCVoltControlFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, 
									ref maxPage);
		}
		/// <summary>
		/// This helper and the two below it fetch the same channel as
		/// _GetGammaImaginaryFastDAQPage.
		/// </summary>
		private int _GetDCVoltMeasFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, 
									ref maxPage);
		}
		private int _GetSetpLower16bitsFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, 
									ref maxPage);
		}
		private int _GetRFDriveControlFastDAQPage(ushort page, ref byte[] data, 
									ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, 
									ref maxPage);
		}
		#endregion
	}
	#endregion
}
