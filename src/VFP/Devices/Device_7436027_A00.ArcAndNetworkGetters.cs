 using System;
 using AECommLibrary;
 using VFP.Devices;
 using System.IO;
 using System.Collections.Generic;
 using System.Linq;
 
 namespace VFP.Devices
 {
     partial class Device_7436027_A00:AEDevice
     {
         
         //Main Menu Interface
         #region vfpMainMenu
     
 
         #endregion
 
         //Read Corrected Power Measurement Data(Cmd 182, Subcommand 2)
         #region vfpCorrctedPowerMeasurementData
         /// <summary> 
 		/// Reads the Corrected Measurement Data from Peripheral Bus AE Command 182 - Measured Power Calibration Service Request - Subcommand 02 from Model 7436027_A00
 		/// </summary>
         public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(182);
 
 			// Sub command 2 selects the corrected measurement data for command 182.
 			busCmdDataModel.WriteByte(2);
 
 			int errorCode = Comm.Execute(busCmdDataModel, true);
 
 		    // On any error the code is returned at once and the ref outputs keep their incoming
 		    // values; the same pattern holds for every reader in this file.
 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;
 
 			//
 			// Process Returned Data
 			//
 
 		    reflectedQ = BitConverter.ToInt32(busCmdDataModel.ReceivedData, 0);
 		    reflectedI = BitConverter.ToInt32(busCmdDataModel.ReceivedData, 4);
 		    forwardQ = BitConverter.ToInt32(busCmdDataModel.ReceivedData, 8);
 		    forwardI = BitConverter.ToInt32(busCmdDataModel.ReceivedData, 12);
 			return errorCode;
 
         }

         /// <summary> 
 		/// Reads the UserCard Output Latch Data from Peripheral Bus AE Command 183 - User Card Output Latch State Service Request - Subcommand 00 from Model 7436027_A00
 		/// </summary>
         public virtual int GetUserCardOutputLatchData(ref byte data)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(183);

 			// Command 183 picks the latch by sub command: 0 user card, 1 LED panel. The reply's
 			// first byte is the latch state.
 			busCmdDataModel.WriteByte(0);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    data = busCmdDataModel.ReceivedData[0];

 			return errorCode;

         }

         /// <summary> 
 		/// Reads the LED Panel Output Latch State from Peripheral Bus AE Command 183 - Output Latch State Service Request - Subcommand 01 from Model 7436027_A00
 		/// </summary>
         public virtual int GetLEDPanelOutputLatchState(ref byte data)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(183);

 			busCmdDataModel.WriteByte(1);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    data = busCmdDataModel.ReceivedData[0];

 			return errorCode;

         }

         /// <summary> 
 		/// Reads raw EEPROM data - 248 bytes from Peripheral Bus AE Command 190 - EEPROM Access Service Request - Get EEPROM Command 03 from Model 7436027_A00
 		/// </summary>
         public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(190);

 			// The order is module id, block offset, then 3 for Get EEPROM; the generator reads
 			// them positionally.
 			busCmdDataModel.WriteByte(moduleID);
 			busCmdDataModel.WriteByte(blockOffset);
 			busCmdDataModel.WriteByte(3);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 			data = new byte[248];
 		    Array.Copy(busCmdDataModel.ReceivedData, data, 248);

 			return errorCode;

         }
         #endregion
 
         //Client Loop Block
         #region vfpClientLoopBlock
 
 
         #endregion
 
         //Backplane interface
         #region vfpBackplaneInterface
         /// <summary>
         /// Reads the Active Control Mode from Peripheral Bus AE Command 192 - Backplane Software Control - Active Control Mode - from Model 7436027_A00
         /// </summary>
 		public virtual int GetLoopControlMode(ref ushort mode)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(192);

 			// For command 192 the selector byte is 192 itself, which asks for the active control
 			// mode.
 			busCmdDataModel.WriteByte(192);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    mode = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);

 			return errorCode;
         }
 
         /// <summary>
         /// Reads Backplane Firmware Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 1 - from Model 7436027_A00
         /// </summary>
         public virtual int GetBackplaneFirmwareRevisionNumber(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			// Command 198 chooses which revision string to return through this single byte.
 			busCmdDataModel.WriteByte(1);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Reads Bootloader Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 4 - from Model 7436027_A00
         /// </summary>
         public virtual int GetBootloaderRevisionNumber(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			busCmdDataModel.WriteByte(4);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim().Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Reads Zynq FPGA Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 5 - from Model 7436027_A00
         /// </summary>
         public virtual int GetZynqFPGARevisionNumber(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			busCmdDataModel.WriteByte(5);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim().Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Reads EtherCAT Application Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 6 - from Model 7436027_A00
         /// </summary>
         public virtual int GetEtherCATAppRevisionNumber(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			busCmdDataModel.WriteByte(6);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Reads Configuration File Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 15 - from Model 7436027_A00
         /// </summary>
         public virtual int GetConfigFileRevisionNumber(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			busCmdDataModel.WriteByte(15);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Reads EtherCAT ESSC Config Table Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 17 - from Model 7436027_A00
         /// </summary>
         public virtual int GetEtherCATConfigRevisionNum(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			busCmdDataModel.WriteByte(17);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Reads EtherCAT ESI File Revision Number from Peripheral Bus AE Command 198 - Revision Number Request - Subcommand 18 - from Model 7436027_A00
         /// </summary>
         public virtual int GetEtherCATESIFileRevisionNum(ref string revisionNum)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(198);

 			busCmdDataModel.WriteByte(18);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    revisionNum = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

 			return errorCode;
         }

         /// <summary>
         /// Reads Arc events per run from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 1 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcEventsPerRun(out uint events)
         {
 			// Out parameters must be assigned on every path, so a failed call reports 0.
 			events = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			// Command 199 picks the arc setting by this byte; 1 is events per run.
 			busCmdDataModel.WriteByte(1);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    events = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc events per second from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 2 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcEventsPerSecond(out uint events)
         {
 			events = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(2);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    events = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc setpoint suppression time from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 3 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcSuppressionTime(out UInt16 time)
         {
 			time = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(3);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    time = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc reflected power detection mode from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 4 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
         {
 			mode = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(4);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    mode = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc external input mode from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 5 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcExternalInputMode(out UInt16 mode)
         {
 			mode = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(5);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    mode = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc RF power latch state from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 6 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcRFPowerLatchState(out UInt16 state)
         {
 			state = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(6);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    state = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc Output Signal Control Setting from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 7 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcOutputSignalControl(out UInt16 mode)
         {
 			mode = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(7);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    mode = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc initial delay time setting from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 8 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcInitialDelayTime(out UInt16 time)
         {
 			time = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(8);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    time = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc setpoint delay time setting from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 9 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcSetpointDelayTime(out UInt16 time)
         {
 			time = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(9);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    time = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc number of reignition attempts setting from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 10 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
         {
 			attempts = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(10);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    attempts = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc reflection coefficient window setting from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 11 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
         {
 			window = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(11);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    window = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Cumulative Arc events from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 12 - from Model 7436027_A00
         /// </summary>
         public virtual int GetCumulativeArcEvents(out uint events)
         {
 			events = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(12);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    events = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc Gamma Detection Mode from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 13 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcGammaDetectionMode(out UInt16 mode)
         {
 			mode = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(13);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    mode = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
 
         /// <summary>
         /// Reads Arc Reflected Power Threshold Setting from Peripheral Bus AE Command 199 - Arc Management Service Request - Subcommand 14 - from Model 7436027_A00
         /// </summary>
         public virtual int GetArcReflectedPowerThreshold(out UInt16 threshold)
         {
 			threshold = 0;
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(199);

 			busCmdDataModel.WriteByte(14);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    threshold = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
			return errorCode;
         }
         #endregion
 
         //Network Setup Block
         #region vfpNetworkSetupBlock
 
 
         #endregion
 
         //Bus Interface
         #region vfpBusInterface
         /// <summary>
         /// Reads IP Address from Peripheral Bus AE Command 204 - Current IP Address - from Model 7436027_A00
         /// </summary>
 		public virtual int GetIPAddress(ref byte[] address)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			// Command 204 selector: 0 IP address, 1 gateway, 2 subnet mask, 3 MAC, 4 PHY, 8 DHCP,
 			// 200 domain name, 202 DNS server, 203 DNS configuration.
 			busCmdDataModel.WriteByte(0);

 			// The 4-byte array is allocated before the bus call, so even on failure the caller
 			// gets a zeroed array rather than the old reference.
 			address = new byte[4];
 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

		    Array.Copy(busCmdDataModel.ReceivedData, address, 4);

			return errorCode;
         }
 
         /// <summary>
         /// Reads Default Gateway from Peripheral Bus AE Command 204 - Current Gateway - from Model 7436027_A00
         /// </summary>
 		public virtual int GetDefaultGateway(ref byte[] address)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(1);

 			address = new byte[4];
 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

		    Array.Copy(busCmdDataModel.ReceivedData, address, 4);

			return errorCode;
         }
 
         /// <summary>
         /// Reads Subnet Mask from Peripheral Bus AE Command 204 - Current Subnet Mask - from Model 7436027_A00
         /// </summary>
 		public virtual int GetSubnetMask(ref byte[] address)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(2);

 			address = new byte[4];
 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

		    Array.Copy(busCmdDataModel.ReceivedData, address, 4);

			return errorCode;
         }
         /// <summary>
         /// Reads MAC ID(IEEE address) from Peripheral Bus AE Command 204 - Get EtherCAT MAC Address - from Model 7436027_A00
         /// </summary>
 		public virtual int GetMACID(ref byte[] macID)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(3);

 			// A MAC address is 6 bytes, so 6 are copied, not 4.
 			macID = new byte[6];
 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

		    Array.Copy(busCmdDataModel.ReceivedData, macID, 6);

			return errorCode;
         }
 
         /// <summary>
         /// Reads PHY Status from Peripheral Bus AE Command 204 - PHY Status Request - from Model 7436027_A00
         /// </summary>
         public virtual int GetPHYStatus(
                                            ref bool readFail, 
                                            ref bool autoNegotiateFail, 
                                            ref bool linkDown, 
                                            ref bool remoteFault, 
                                            ref UInt16 linkSpeed, 
                                            ref bool fullDuplex)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(4);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//
		    byte phy = busCmdDataModel.ReceivedData[0];
		    // Only the first status byte is decoded, one flag per bit. For example, phy = 0x52
		    // sets autoNegotiateFail, gives linkSpeed 100 (0x52 & 0x30 = 0x10) and sets fullDuplex
		    // (bit 6), while readFail, linkDown and remoteFault stay false.
		    readFail = ((phy & 0x01) == 0x01) ? true : false;
		    autoNegotiateFail = ((phy & 0x02) == 0x02) ? true : false;
		    linkDown = ((phy & 0x04) == 0x04) ? true : false;
		    remoteFault = ((phy & 0x08) == 0x08) ? true : false;
		    // Bits 4 and 5 carry the link speed: 0x00 means 10, 0x10 means 100 and 0x20 means
		    // 1000. A value of 0x30 matches none of the checks, so linkSpeed keeps whatever the
		    // caller passed in.
		    byte linkSpeedbit45 = (byte)(phy & 0x30);
		    if (linkSpeedbit45 == 0x10)
		        linkSpeed = 100;

		    if (linkSpeedbit45 == 0x00)
		        linkSpeed = 10;

		    if (linkSpeedbit45 == 0x20)
		        linkSpeed = 1000;

		    // Bit 6 is the duplex flag and bit 7 is ignored. If the bus call fails, all six ref
		    // outputs keep their incoming values.
		    fullDuplex = ((phy & 0x40) == 0x40) ? true : false;

			return errorCode;
         }
        /// <summary>
        /// Reads DHCP Enabled Status from Peripheral Bus AE Command 204 - Get DHCP Enabled Status - from Model 7436027_A00
        /// </summary>
        public virtual int GetDHCPEnabled(ref bool enabled)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(8);

 			// Reset before the call, so a failed read reports false instead of the caller's
 			// earlier value.
 			enabled = false;

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//
		    enabled = BitConverter.ToBoolean(busCmdDataModel.ReceivedData, 0);

			return errorCode;
         }

        /// <summary>
        /// Retrieves fault description from generator when requested fault code is not in faultDescriptions Dictionary collection
        ///  Reads Active Fault Description from Peripheral Bus AE Command 204 - BUS Status - Sub Command 1 - from Model 7436027_A00
        /// </summary>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // A cached description returns 0 straight away with no bus traffic, so once a code has
            // been read it is never re-read from the generator during this object's life.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

            // The payload is byte 92, then the sub command, then the 16-bit fault code. That makes
            // a 4-byte request, and the order must match what the generator parses.
            busCmdDataModel.WriteByte(92);      // Bus Cmd 92 - BUS Status
            busCmdDataModel.WriteByte(1);       // Sub Cmd 1 - BUS Status - Active Fault
            busCmdDataModel.WriteUShort(faultCode);
            int errorCode = Comm.Execute(busCmdDataModel, true);

            if (errorCode != (int)USMErrorCode.SUCCESS_0)
                return errorCode;

            //
            // Process Returned Data
            //

            faultDescription = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

            // The cache is filled only after a successful read, so a failed request is retried on
            // the next call instead of caching an empty text.
            faultDescriptions[faultCode] = faultDescription;

            return errorCode;
        }

        /// <summary>
        /// Retrieves warning description from generator when requested warning code is not in warningDescriptions Dictionary collection
        ///  Reads Active Warning Description from Peripheral Bus AE Command 204 - BUS Status - Sub Command 2 - from Model 7436027_A00
        /// </summary>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Same cache rule as for faults: a hit returns 0 without touching the bus.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

            busCmdDataModel.WriteByte(92);      // Bus Cmd 92 - BUS Status
            busCmdDataModel.WriteByte(2);       // Sub Cmd 2 - BUS Status - Active Warning
            busCmdDataModel.WriteUShort(warningCode);
            int errorCode = Comm.Execute(busCmdDataModel, true);

            if (errorCode != (int)USMErrorCode.SUCCESS_0)
                return errorCode;

            //
            // Process Returned Data
            //

            warningDescription = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

            // Stored only on success, so a failed warning lookup is asked again next time.
            warningDescriptions[warningCode] = warningDescription;

            return errorCode;
        }
         #endregion
 
         //Domain Name System(DNS) Block
         #region vfpDNSBlock
        /// <summary>
        /// Returns the Domain Name.
        /// </summary>
 		public virtual int GetDomainName(ref string domainName)
        {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(200);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//
		    domainName = System.Text.Encoding.Default.GetString(busCmdDataModel.ReceivedData, 0, busCmdDataModel.ReceivedDataLength).Trim();

 			return errorCode;
         }
 
         /// <summary>
         /// Returns the IP address of the Domain Name Server.
         /// </summary>
 		public virtual int GetDNSIPAddress(ref byte[] address)
        {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(202);

 			// Allocated before the call as in GetIPAddress, so failure yields four zero bytes.
 			address = new byte[4];
 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

		    Array.Copy(busCmdDataModel.ReceivedData, address, 4);

 			return errorCode;
         }
 
         /// <summary>
         /// Returns the DNS configuration.
         /// </summary>
         public virtual int GetDNSConfiguration(ref UInt16 dnsConfig)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(204);

 			busCmdDataModel.WriteByte(203);

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 		    if (errorCode != (int)USMErrorCode.SUCCESS_0)
 			    return errorCode;

 			//
 			// Process Returned Data
 			//

 		    dnsConfig = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
 			return errorCode;
         }
 
         #endregion
 
         //BUS Commands
         #region vfpBusCommands
         /// <summary> 
 		/// Reads Performance Monitor Statistics  from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 4  from Model 7436027_A00
 		/// </summary>
 		public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

 			// For command 207 the sub command goes through the SubCommand property rather than a
 			// written byte; the written data after it is the sub-command's own argument.
 			busCmdDataModel.SubCommand = 4;					// Sub-sub command 4 - Performance Monitor Statistics
            // The 16-bit argument 1 asks the generator to include the elapsed time in the
            // statistics.
            busCmdDataModel.WriteUShort(1);			        // return elapsed time 

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 			if (errorCode != (int)USMErrorCode.SUCCESS_0)
 				return errorCode;

 			//
 			// Process Returned Data
 			//
 		    if (statistics.Length < busCmdDataModel.ReceivedDataLength/4)
 		        statistics = new uint[busCmdDataModel.ReceivedDataLength/4];

 		    // Steps through the reply 4 bytes at a time; entry i/4 holds the uint at byte offset
 		    // i.
 		    for (int i = 0; i < busCmdDataModel.ReceivedDataLength; i += 4)
 		    {
 		        statistics[i/4] = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, i);
 		    }
 		    return errorCode;
        }

        /// <summary> 
		/// Reads 16-bits of Any Memory Address  from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 5  from Model 7436027_A00
		/// </summary>
		public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 5;					// Sub-sub command 5 - Read any memory address
			
            // The request layout is state (2 bytes), bank (4), address (4), block offset (2),
            // datatype (2), 14 bytes in all. The write order fixes the wire order.
            busCmdDataModel.WriteUShort(0);			// State code
			busCmdDataModel.WriteUInt(0);			// Bank number
			busCmdDataModel.WriteUInt(address);		// Address
            busCmdDataModel.WriteUShort(offset);	// Blockoffset within that address
			busCmdDataModel.WriteUShort(0);			// datatype


			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    value = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
		/// Reads 32-bits of Any Memory Address  from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 5  from Model 7436027_A00
		/// </summary>
		public virtual int GetMemoryAddressValue(uint address, ushort offset, ref uint value)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 5;					// Sub-sub command 5 - Read any memory address
			
            busCmdDataModel.WriteUShort(0);			// State code
			busCmdDataModel.WriteUInt(0);			// Bank number
			busCmdDataModel.WriteUInt(address);		// Address
            busCmdDataModel.WriteUShort(offset);	// Blockoffset within that address
			busCmdDataModel.WriteUShort(0);			// datatype


			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    value = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
        /// Reads 32-bits of Any Memory Address  from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 5  from Model 7436027_A00
        /// </summary>
		public virtual int GetMemoryAddressValue(UInt16 state, uint address, ushort offset, ref uint value)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 5;					// Sub-sub command 5 - Read any memory address

            // The same layout as the other memory reads, except that the caller chooses the state
            // code instead of 0.
            busCmdDataModel.WriteUShort(state);			    // State code
			busCmdDataModel.WriteUInt(0);			        // Bank number
			busCmdDataModel.WriteUInt(address);		        // Address
            busCmdDataModel.WriteUShort(offset);	        // Blockoffset within that address
			busCmdDataModel.WriteUShort(0);			        // datatype


			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    value = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }
        /// <summary> 
		/// Reads Air Flow from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 8  from Model 7436027_A00
		/// </summary>
		public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 8;					// Sub-sub command 8 - Air Flow

			// The inverter selector is sent as a 16-bit value and is the only argument.
			busCmdDataModel.WriteUShort(Inverter);			

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    airFlow = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
		/// Reads AC line voltage from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 9  from Model 7436027_A00
		/// </summary>
		public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 9;					// Sub-sub command 9 - PAcino parameters

			// Selection 0 asks for the AC line readings; the three phases come back as consecutive
			// 16-bit values.
			busCmdDataModel.WriteUShort(0);			// PAcino selection

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    phase1 = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(busCmdDataModel.ReceivedData, 4);

			return errorCode;
        }

        /// <summary> 
		/// Reads User Card Input setpoint gain and offset from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 12  from Model 7436027_A00
		/// </summary>
		public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 12;					// Sub-sub command 12 - UserCard Input Setpoint Gain and Offset

			busCmdDataModel.WriteUShort(source);			    // Source

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    gain = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 2);

			return errorCode;
        }

        /// <summary> 
        /// Reads User Card Forward Power gain and offset from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 13  from Model 7436027_A00
        /// </summary>
		public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 13;					// Sub-sub command 13 - UserCard Forward Power Gain and Offset

			busCmdDataModel.WriteUShort(source);			    // Source

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    gain = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 2);

			return errorCode;
        }

        /// <summary> 
		/// Reads User Card Reflected Power gain and offset from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 14  from Model 7436027_A00
		/// </summary>
		public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 14;					// Sub-sub command 14 - UserCard Reflected Power Gain and Offset

			busCmdDataModel.WriteUShort(source);			    // Source

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    gain = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 2);

			return errorCode;
        }

        /// <summary>
        /// Reads User Card Delivered Power gain and offset from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 15  from Model 7436027_A00
        /// </summary>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

            busCmdDataModel.SubCommand = 15;                    // Sub-sub command 15 - UserCard Delivered Power Gain and Offset

            busCmdDataModel.WriteUShort(source);                // Source

            int errorCode = Comm.Execute(busCmdDataModel, true);

            if (errorCode != (int)USMErrorCode.SUCCESS_0)
                return errorCode;

            //
            // Process Returned Data
            //
            gain = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 2);

            return errorCode;
        }

        /// <summary>
        /// Reads UserCard DCBias Input gain and offset from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 17  from Model 7436027_A00
        /// </summary>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
         {
 			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

 			busCmdDataModel.SubCommand = 17;					// Sub-sub command 17 - UserCard Input DC Bias Gain and Offset

 			busCmdDataModel.WriteUShort(source);			    // Source

 			int errorCode = Comm.Execute(busCmdDataModel, true);

 			if (errorCode != (int)USMErrorCode.SUCCESS_0)
 				return errorCode;

 			//
 			// Process Returned Data
 			//
 		    gain = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmdDataModel.ReceivedData, 2);
 			return errorCode;
        }

        /// <summary> 
		/// Reads Internal Logging enable/disable from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 21  from Model 7436027_A00
		/// </summary>
		public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 21;					// Sub-sub command 21 - Internal Logging

			// Two bytes follow: the first picks the logger (0 internal, 1 communication), the
			// second picks the parameter (0 enable flag, 3 memory mode, 4 buffer mode). Swapping
			// them reads a different setting.
			busCmdDataModel.WriteByte(0);			            // Sub-sub-sub command 0 - Internal Logging Enable/Disable
            busCmdDataModel.WriteByte(0);			            // return parameter

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    enabled = BitConverter.ToBoolean(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
        /// Reads Communication Logging enable/disable from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 21  from Model 7436027_A00
        /// </summary>
		public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 21;					// Sub-sub command 21 - Internal Logging

			// Logger 1 is the communication log; parameter 0 returns its enable flag.
			busCmdDataModel.WriteByte(1);			            // Sub-sub-sub command 1 - Communication Logging Enable/Disable
			busCmdDataModel.WriteByte(0);			            // return parameter

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    enabled = BitConverter.ToBoolean(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
		/// Reads Internal Logging Memory Mode from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 21  from Model 7436027_A00
		/// </summary>
		public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 21;					// Sub-sub command 21 - Internal Logging

			// Logger 0 with parameter 3 returns the memory mode as a 32-bit value.
			busCmdDataModel.WriteByte(0);			            // Sub-sub-sub command 0 - Internal Logging
            busCmdDataModel.WriteByte(3);			            // return parameter

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    mode = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
		/// Reads Communication Logging Memory Mode from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 21  from Model 7436027_A00
		/// </summary>
		public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 21;					// Sub-sub command 21 - Internal Logging

			// Logger 1 with parameter 3 returns the communication log's memory mode.
			busCmdDataModel.WriteByte(1);			            // Sub-sub-sub command 1 - Communication Logging
			busCmdDataModel.WriteByte(3);			            // return parameter

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    mode = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        /// <summary> 
		/// Reads Internal Logging Memory Buffer Mode from Peripheral Bus AE Command 207 - Diagnostics Sub-Commands - Sub sub command - 21  from Model 7436027_A00
		/// </summary>
		public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
			AEBusCmdData busCmdDataModel = new AEBusCmdData(207);

			busCmdDataModel.SubCommand = 21;					// Sub-sub command 21 - Internal Logging

			// Logger 0 with parameter 4 returns the buffer mode as a 32-bit value.
			busCmdDataModel.WriteByte(0);			            // Sub-sub-sub command 0 - Internal Logging
            busCmdDataModel.WriteByte(4);			            // return parameter

			int errorCode = Comm.Execute(busCmdDataModel, true);

			if (errorCode != (int)USMErrorCode.SUCCESS_0)
				return errorCode;

			//
			// Process Returned Data
			//
		    mode = BitConverter.ToUInt32(busCmdDataModel.ReceivedData, 0);

			return errorCode;
        }

        #endregion
    }
}
