using System;
using System.Linq;
using AECommLibrary;
using System.Text;
using System.Windows.Forms;

namespace VFP.Devices
{
	partial class Device_7436040_A00 : AEDevice
	{
		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			// Command 182 returns four signed 32-bit values in host byte order, at offsets 0, 4, 8
			// and 12 (reflected Q, reflected I, forward Q, forward I). Selector 0 asks for the
			// uncorrected voltages.
			AEBusCmdData cmd = new AEBusCmdData((byte)182);
			cmd.WriteByte(0);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// On failure the ref arguments are left untouched, so callers must check the return
			// value before using them.
			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return e;
		}

		/// <summary>Gets the corrected voltage measurement data</summary>
		/// <param name="reflectedQ">If successful, the reflected "Q" voltage of the ALTEVEL generator</param>
		/// <param name="reflectedI">If successful, the reflected "I" voltage of the ALTEVEL generator</param>
		/// <param name="forwardQ">If successful, the forward "Q" voltage of the ALTEVEL generator</param>
		/// <param name="forwardI">If successful, the forward "I" voltage of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)182);
			// Selector 1 of command 182 returns the corrected voltages, in the same 16-byte layout
			// as selector 0.
			cmd.WriteByte(1);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return e;
		}

		/// <summary>Gets the corrected power measurement data</summary>
		/// <param name="reflectedQ">If successful, the reflected "Q" power of the ALTEVEL generator</param>
		/// <param name="reflectedI">If successful, the reflected "I" power of the ALTEVEL generator</param>
		/// <param name="forwardQ">If successful, the forward "Q" power of the ALTEVEL generator</param>
		/// <param name="forwardI">If successful, the forward "I" power of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)182);
			// Selector 2 returns corrected power, in the same layout as the voltage variants.
			cmd.WriteByte(2);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

			return e;
		}

		/// <summary>Gets the user card latch data</summary>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			// Command 183 returns one latch byte; selector 0 is the user card output latch.
			AEBusCmdData cmd = new AEBusCmdData((byte)183);
			cmd.WriteByte(0);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			data = cmd.ReceivedData[0];
			return e;
		}

		/// <summary>Gets the LED panel output latch state</summary>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)183);
			// Selector 1 of command 183 reads the LED panel latch instead.
			cmd.WriteByte(1);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			data = cmd.ReceivedData[0];
			return e;
		}

		/// <summary>Gets the EEPROM contents</summary>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)190);
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
			// The third request byte is sent as the fixed value 3 after the module and block
			// offset.
			cmd.WriteByte(3);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// Exactly 248 bytes are copied from the reply for each block, whatever the reply
			// length is. The data array is replaced only on success.
			data = new byte[248];
			Array.Copy(cmd.ReceivedData, data, 248);
			return e;
		}

		/// <summary>Gets the ALTEVEL control loop mode</summary>
		/// <param name="mode">If successful, the control loop mode</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetLoopControlMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)192);
			// The selector byte is 192, the same value as the command number.
			cmd.WriteByte(192);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// The mode is the first two reply bytes, read as an unsigned 16-bit value.
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the backplane firmware revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the backplane firmware</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetBackplaneFirmwareRevisionNumber(ref string revisionNum)
		{
			// Command 198 returns revision text whose length is the reply length. Selector 1 is
			// the backplane firmware.
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(1);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// Encoding.Default is the system ANSI code page, so non-ASCII bytes depend on the
			// machine locale. Trim removes padding whitespace from the reply.
			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			return e;
		}

		/// <summary>Gets the bootloader revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the bootloader</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetBootloaderRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(4);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// The second Trim does nothing more than the first, because trimmed text has no
			// whitespace at either end.
			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
			return e;
		}
		
		/// <summary>Gets the ZYNQ FPGA app revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the ZYNQ FPGA app</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetZynqFPGARevisionNumber(ref string revisionNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(5);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
			return e;
		}

		/// <summary>Gets the EtherCAT app revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the EtherCAT app</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetEtherCATAppRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(6);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			return e;
		}

		/// <summary>Gets the config file revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the config file</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetConfigFileRevisionNumber(ref string revisionNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(15);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			return e;
		}

		/// <summary>Gets the EtherCAT configuration file revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the EtherCAT configuration file</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetEtherCATConfigRevisionNum(ref string revisionNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(17);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			return e;
		}

		/// <summary>Gets the EtherCAT ESI file revision number</summary>
		/// <param name="revisionNum">If successful, the revision number of the EtherCAT ESI file</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetEtherCATESIFileRevisionNum(ref string revisionNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)198);
			cmd.WriteByte(18);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			return e;
		}

		/// <summary>Gets the arc events per run count</summary>
		/// <param name="events">If successful, the arc events per run count</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcEventsPerRun(out uint events)
		{
			// Out values are zeroed first, so a failed read reports 0 rather than leaving the
			// value unassigned.
			events = 0;
			// Command 199 carries the arc settings, selected by the byte that follows. Counts come
			// back as 32-bit values and settings as 16-bit values.
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(1);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// The per-run count is unsigned 32-bit, so it can exceed the ushort range used by the
			// arc settings.
			events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc events per second count</summary>
		/// <param name="events">If successful, the arc events per second count</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcEventsPerSecond(out uint events)
		{
			events = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(2);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc suppression time</summary>
		/// <param name="time">If successful, the arc suppression time value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcSuppressionTime(out ushort time)
		{
			time = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(3);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;

		}

		/// <summary>Gets the arc reflected power detection mode</summary>
		/// <param name="mode">If successful, the arc reflected power detection mode setting</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(4);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc external input mode</summary>
		/// <param name="mode">If successful, the arc external input mode value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcExternalInputMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(5);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc RF power latch state</summary>
		/// <param name="state">If successful, the arc RF power latch state value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcRFPowerLatchState(out ushort state)
		{
			state = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(6);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc output signal control</summary>
		/// <param name="mode">If successful, the arc output signal control value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcOutputSignalControl(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(7);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc initial delay time</summary>
		/// <param name="time">If successful, the arc initial delay time value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcInitialDelayTime(out ushort time)
		{
			time = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(8);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc setpoint delay time</summary>
		/// <param name="time">If successful, the arc setpoint delay time value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcSetpointDelayTime(out ushort time)
		{
			time = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(9);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc number of attempts</summary>
		/// <param name="attempts">If successful, the arc number of attempts value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcNumberOfAttempts(out ushort attempts)
		{
			attempts = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(10);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc reflection coefficient window</summary>
		/// <param name="window">If successful, the arc reflection coefficient window value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcReflectionCoefficientWindow(out ushort window)
		{
			window = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(11);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc cumulative event count</summary>
		/// <param name="events">If successful, the arc cumulative event count value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetCumulativeArcEvents(out uint events)
		{
			events = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(12);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// The cumulative count is also four bytes, unlike the neighbouring two-byte settings.
			events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc gamma detection mode</summary>
		/// <param name="mode">If successful, the arc gamma detection mode value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcGammaDetectionMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(13);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the arc reflected power threshold</summary>
		/// <param name="threshold">If successful, the arc reflected power threshold value</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
		{
			threshold = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)199);
			cmd.WriteByte(14);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the IP address of the ALTEVEL generator</summary>
		/// <param name="address">If successful, the IP address of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetIPAddress(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(0);

			// The array is allocated before the bus call, so even on failure the caller gets a new
			// zero-filled four-byte array rather than its old reference.
			address = new byte[4];
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			Array.Copy(cmd.ReceivedData, address, 4);
			return e;
		}

		/// <summary>Gets the default gateway address of the ALTEVEL generator</summary>
		/// <param name="address">If successful, the default gateway of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetDefaultGateway(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(1);

			// Allocated before the bus call, like the IP address, so a failed read still returns a
			// zeroed four-byte array.
			address = new byte[4];
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			Array.Copy(cmd.ReceivedData, address, 4);
			return e;
		}

		/// <summary>Gets the subnet mask of the ALTEVEL generator</summary>
		/// <param name="address">If successful, the subnet mask of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetSubnetMask(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(2);

			// Allocated before the bus call, so a failed read returns a zeroed array.
			address = new byte[4];
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			Array.Copy(cmd.ReceivedData, address, 4);
			return e;
		}

		/// <summary>Gets the MAC ID of the ALTEVEL generator</summary>
		/// <param name="macID">If successful, the MAC ID of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetMACID(ref byte[] macID)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(3);

			// A MAC ID is six bytes, not four; the array is allocated up front, so a failed read
			// returns six zero bytes.
			macID = new byte[6];
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			Array.Copy(cmd.ReceivedData, macID, 6);
			return e;
		}

		/// <summary>Gets the PHY status of the Ethernet connection</summary>
		/// <param name="readFail">If successful, the read fail flag of the register</param>
		/// <param name="autoNegotiateFail">If successful, the auto-negotiation fail flag of the register</param>
		/// <param name="linkDown">If successful, the link down flag of the register</param>
		/// <param name="remoteFault">If successful, the remote fault flag of the register</param>
		/// <param name="linkSpeed">If successful, the link speed of the register</param>
		/// <param name="fullDuplex">If successful, the full duplex flag of the register</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(4);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			byte fields = cmd.ReceivedData[0];
			// One status byte carries all flags. Bit 0 is read fail, bit 1 auto-negotiation fail,
			// bit 2 link down, bit 3 remote fault and bit 6 full duplex. For example, 0x54 gives
			// link down, 100 and full duplex.
			readFail = (fields & 0x01) == 0x01;
			autoNegotiateFail = ((fields & 0x02) >> 1) == 0x01;
			linkDown = ((fields & 0x04) >> 2) == 0x01;
			remoteFault = ((fields & 0x08) >> 3) == 0x01;

			// Bits 4 and 5 hold the speed code: 0x00 means 10, 0x10 means 100 and 0x20 means 1000.
			// The code 0x30 matches no branch, so linkSpeed keeps whatever value the caller passed
			// in.
			byte linkSpeedData = (byte)(fields & 0x30);
			if (linkSpeedData == 0x10)
				linkSpeed = 100;
			else if (linkSpeedData == 0x00)
				linkSpeed = 10;
			else if (linkSpeedData == 0x20)
				linkSpeed = 1000;

			// Bit 7 of the status byte is not read.
			fullDuplex = ((fields & 0x40) >> 6) == 0x01;
			return e;
		}

		/// <summary>Gets whether or not DHCP is enabled</summary>
		/// <param name="enabled">If successful, whether or not DHCP is enabled</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetDHCPEnabled(ref bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(8);

			// Preset to false so a failed read reports DHCP as disabled rather than keeping the
			// caller's value.
			enabled = false;
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// Any nonzero first byte reads as enabled.
			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
			return e;
		}

		public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
		{
			// Descriptions come from a per-device cache first, so a code that has been fetched
			// once is never requested over the bus again.
			if (faultDescriptions.Keys.Contains(faultCode))
			{
				faultDescription = faultDescriptions[faultCode];
				return (int)AECommResult.NO_ERROR;
			}

			// Command 204 holds network and text lookups, selected by the first byte.
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			// Subcommand 92 selects the description table, and the next byte picks the fault table
			// (1) rather than the warning table (2).
			cmd.WriteByte(92);
			cmd.WriteByte(1);
			// The code follows as a ushort, so the request is four bytes: 92, 1, then the two code
			// bytes.
			cmd.WriteUShort(faultCode);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// Only successful replies are cached, so a failed lookup is retried on the next call
			// for the same code instead of returning an empty description.
			faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			// The text is stored only after it has been trimmed, so later cache hits return the
			// same string as this first read.
			faultDescriptions[faultCode] = faultDescription;
			return e;
		}

		public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
		{
			// Warning texts use their own cache, separate from fault texts, because the two code
			// spaces can share numbers.
			if (warningDescriptions.Keys.Contains(warningCode))
			{
				warningDescription = warningDescriptions[warningCode];
				return (int)AECommResult.NO_ERROR;
			}

			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(92);
			cmd.WriteByte(2);
			cmd.WriteUShort(warningCode);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// Only a successful read is cached; a failed lookup leaves the cache unchanged and is
			// retried on the next call.
			warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			warningDescriptions[warningCode] = warningDescription;
			return e;
		}

		public virtual int GetDomainName(ref string domainName)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			// Selector 200 returns the domain name as text whose length is the reply length.
			cmd.WriteByte(200);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			return e;
		}

		public virtual int GetDNSIPAddress(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(202);

			address = new byte[] { 0, 0, 0, 0 };
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			Array.Copy(cmd.ReceivedData, address, 4);
			return e;
		}

		public virtual int GetDNSConfiguration(ref ushort dnsConfig)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)204);
			cmd.WriteByte(203);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// On failure dnsConfig keeps the caller's value, because it is not preset.
			dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the performance monitor statistics</summary>
		/// <param name="statistics">If successful, the performance monitor statistics</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			// Command 207 uses a subcommand field instead of a leading selector byte; the argument
			// bytes follow it.
			cmd.SubCommand = 4;
			cmd.WriteUShort(1);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// The array is replaced only when it is too short; a longer caller array is reused,
			// and its entries past the reply keep their old values.
			if (statistics.Length < cmd.ReceivedDataLength / 4)
				statistics = new uint[cmd.ReceivedDataLength / 4];

			// Each statistic is four bytes. A 24-byte reply fills indexes 0 to 5.
			for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
				statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);

			return e;
		}

		/// <summary>Gets the value of a variable/register at a certain address</summary>
		/// <param name="address">The address of the variable/register</param>
		/// <param name="offset">The offset of the variable/register</param>
		/// <param name="value">If successful, the value of the variable/register</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 5;
			// The request layout is ushort state, uint 0, uint address, ushort offset and ushort
			// 0, which is 14 bytes. Here the state is fixed at 0.
			cmd.WriteUShort(0);
			cmd.WriteUInt(0);
			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// This overload reads only two bytes of the reply; the uint overload below sends the
			// same request and reads four.
			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the value of a variable/register at a certain address</summary>
		/// <param name="address">The address of the variable/register</param>
		/// <param name="offset">The offset of the variable/register</param>
		/// <param name="value">If successful, the value of the variable/register</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetMemoryAddressValue(uint address, ushort offset, ref uint value)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 5;
			cmd.WriteUShort(0);
			cmd.WriteUInt(0);
			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			value = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the value of a variable/register at a certain address with state argument</summary>
		/// <param name="state">The state argument</param>
		/// <param name="address">The address of the variable/register</param>
		/// <param name="offset">The offset of the variable/register</param>
		/// <param name="value">If successful, the value of the variable/register</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref uint value)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 5;
			// Identical to the overload above except that the caller supplies the leading state
			// word.
			cmd.WriteUShort(state);
			cmd.WriteUInt(0);
			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			value = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the air flow</summary>
		/// <param name="Inverter">The inverter to retrieve the air flow of</param>
		/// <param name="airFlow">If successful, the air flow</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 8;
			cmd.WriteUShort(Inverter);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// The raw unsigned 16-bit reading is widened to float without any scaling, so it
			// always holds a whole number from 0 to 65535.
			airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return e;
		}

		/// <summary>Gets the AC line voltages</summary>
		/// <param name="phase1">If successful, the voltage of phase 1 of the ALTEVEL generator</param>
		/// <param name="phase2">If successful, the voltage of phase 2 of the ALTEVEL generator</param>
		/// <param name="phase3">If successful, the voltage of phase 3 of the ALTEVEL generator</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 9;
			// The argument word is fixed at 0. The reply holds three ushorts at offsets 0, 2 and
			// 4, for phases 1 to 3.
			cmd.WriteUShort(0);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			return e;
		}

		/// <summary>Gets the user card setpoint input gain and offset</summary>
		/// <param name="source">The user card source to retrieve the setpoint input gain and offset of</param>
		/// <param name="gain">If successful, the user card setpoint input gain</param>
		/// <param name="offset">If successful, the user card setpoint input offset</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 12;
			cmd.WriteUShort(source);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			// Gain and offset are signed 16-bit values, so readings of 0x8000 and above come back
			// negative. For example, bytes FF FF give -1.
			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
			return e;
		}

		/// <summary>Gets the user card forward power gain and offset</summary>
		/// <param name="source">The user card source to retrieve the forward power gain and offset of</param>
		/// <param name="gain">If successful, the user card forward power gain</param>
		/// <param name="offset">If successful, the user card forward power offset</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 13;
			cmd.WriteUShort(source);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
			return e;
		}

		/// <summary>Gets the user card reflected power gain and offset</summary>
		/// <param name="source">The user card source to retrieve the reflected power gain and offset of</param>
		/// <param name="gain">If successful, the user card reflected power gain</param>
		/// <param name="offset">If successful, the user card reflected power offset</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 14;
			cmd.WriteUShort(source);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
			return e;
		}

		/// <summary>Gets the user card delivered power gain and offset</summary>
		/// <param name="source">The user card source to retrieve the delivered power gain and offset of</param>
		/// <param name="gain">If successful, the user card delivered power gain</param>
		/// <param name="offset">If successful, the user card delivered power offset</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 15;
			cmd.WriteUShort(source);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
			return e;
		}

		/// <summary>Gets the user card DC bias gain and offset</summary>
		/// <param name="gain">If successful, the user card DC bias gain</param>
		/// <param name="offset">If successful, the user card DC bias offset</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			// Subcommand 17 is used for DC bias, after 12 to 15 for the other user card pairs. The
			// reply layout matches them: gain, then offset.
			cmd.SubCommand = 17;
			cmd.WriteUShort(source);
			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
			return e;
		}

		/// <summary>Gets whether or not internal logging is enabled</summary>
		/// <param name="enabled">If successful, whether or not internal logging is enabled</param>
		/// <returns>If successful, zero, else a non-zero value</returns>
		public virtual int GetInternalLoggingEnabled(ref bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)207);
			cmd.SubCommand = 21;
			// Two zero argument bytes are sent, and the reply's first byte is read as a boolean,
			// so any nonzero value means enabled.
			cmd.WriteByte(0);
			cmd.WriteByte(0);

			int e = Comm.Execute(cmd, true);
			if (e != (int)AECommResult.NO_ERROR)
				return e;

			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
			return e;
		}
	}
}
