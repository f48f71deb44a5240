using System;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7436027_A00
    {
        /// <summary>
        /// SetDCSectionFPGARegister
        /// </summary>
        ///
        /// <param name="fpgaSelection">The DC Section FPGA to write</param>
        /// <param name="offset">The 32 bit FPGA register address offset</param>
        /// <param name="value">The 32 bit value to write to the FPGA register</param>
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            // Allocate buffer for communication
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // Sub-command 0x27 carries three 16-bit words in order: FPGA selection, register
            // offset, value. The parameters are ushort, so only the low 16 bits of a 32-bit offset
            // or value can be sent here.
            busData.SubCommand = 0x27;

            // Write data
            busData.WriteUShort(fpgaSelection);
            // The order of these writes is the field order on the wire. Swapping two of them sends
            // a valid-looking packet with the fields exchanged.
            busData.WriteUShort(offset);
            busData.WriteUShort(value);

          // Write to device - No Retry on failure (if this command fails no retry will be performed
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// ClearNonVolatileFaults
        /// </summary>
        /// <returns></returns>
        public virtual int ClearNonVolatileFaults()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // Sub-command 0x30 sends a single zero word as its payload.
            busData.SubCommand = 0x30;
            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFaultState
        /// </summary>
        /// <param name="code">The fault to configure</param>
        /// <param name="latchState">The state of the latching configuration</param>
        /// <returns></returns>
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // Faults and warnings share sub-command 0x31. The first word picks which table the
            // code applies to, so this method and SetWarningState differ only in that word.
            busData.SubCommand = 0x31;
            busData.WriteUShort(0);              // 0 = Fault
            busData.WriteUShort(latchState);     // 0 = Momentary, 1 = Latching
            busData.WriteUShort(code);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetWarningState
        /// </summary>
        /// <param name="code">The warning to configure</param>
        /// <param name="latchState">The state of the latching configuration</param>
        /// <returns></returns>
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // This sub-command is shared with SetFaultState. Here the first word is 1, so the code
            // is read as a warning code, not a fault code.
            busData.SubCommand = 0x31;
            busData.WriteUShort(1);              // 1 = Warning
            busData.WriteUShort(latchState);     // 0 = Momentary, 1 = Latching
            busData.WriteUShort(code);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetCEXOutputAmplitudeScaleFactor
        /// </summary>
        ///
        /// <remarks> Sets the CEX output amplitude scale factor </remarks>
        ///
        /// <param name="destination">The calibration destination</param>
        /// <param name="scaleFactor">The output amplitude scale value, 0 - 65535</param>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            // Allocate buffer for communication
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // The scale factor uses the full ushort range, so 0 and 65535 are both passed through
            // unchanged.
            busData.SubCommand = 0x32;
            busData.WriteUShort(destination);
            busData.WriteUShort(scaleFactor);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetCEXOutputPhaseCalibrationValue
        /// </summary>
        ///
        /// <remarks> Sets the CEX output phase calibration value </remarks>
        ///
        /// <param name="destination">The calibration destination</param>
        /// <param name="value">The phase calibration value, 0 - 65535 </param>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            // Allocate buffer for communication
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // Unlike the amplitude command, this one puts a zero word between destination and
            // value. The value therefore sits at payload word 2, not word 1.
            busData.SubCommand = 0x33;
            busData.WriteUShort(destination);
            busData.WriteUShort(0);
            busData.WriteUShort(value);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// ClearDCLatchedFaultLog
        /// </summary>
        ///
        /// <remarks>Resets the latch data bytes in the Latched Fault Log structure to 0.</remarks>
        /// 
        public virtual int ClearDCLatchedFaultLog()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // Sub-command 0x45 sends a single zero word as its payload.
            busData.SubCommand = 0x45;
            busData.WriteUShort(0);

            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQDebugMode
        /// </summary>
        ///
        /// <remarks>Sets the FastDAQ Debug mode.  This includes setting the mode and FastDMA descriptor for the
        /// module.</remarks>
        ///
        /// <param name="mode">The mode of FastDAQ Debug operation</param>
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // The mode command and SetFastDAQDebugChannelVariable both use sub-command 0x4E. Here
            // the first word is fixed at 0, in the same position where the other method writes its
            // channel.
            busData.SubCommand = 0x4E;
            busData.WriteUShort(0);
            busData.WriteUShort(mode);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQDebugChannelVariable
        /// </summary>
        ///
        /// <remarks>Sets the selected channel variable to the FAST DAQ Debug descriptor table</remarks>
        ///
        /// <param name="channel">The channel to configure</param>
        /// <param name="variableSelect">The variable to write to the descriptor</param>
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // The channel occupies the same first word that SetFastDAQDebugMode fixes at 0. The
            // device tells the two requests apart only by that word.
            busData.SubCommand = 0x4E;
            busData.WriteUShort(channel);
            busData.WriteUShort(variableSelect);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetMuxSelect
        /// </summary>
        ///
        /// <remarks>Selects the Flash memory interface to communicate with</remarks>
        public virtual int SetMuxSelect()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // Flash control commands are newline-terminated text strings sent under sub-command
            // 0x63, not binary words.
            busData.SubCommand = 0x63;  //Subcommand = 99 Flash Control
            busData.WriteString("M0\n");  // M0 command used to select Flash0: 1QSPI-NON2D
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// ResetConfigAddressPointer
        /// </summary>
        ///
        /// <remarks>Resets the address pointer of the communications state machine. The machine is used 
        /// to write out Intel Hex data to the FPGA Flash memory</remarks>
        public virtual int ResetConfigAddressPointer()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            busData.SubCommand = 0x63;  //Subcommand = 99 Flash Control
            // The address pointer is only reset here. Programming records afterwards follow the
            // addresses the device state machine tracks from this point.
            busData.WriteString("R\n");  // R command used to Reset the address pointer
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// EraseConfig1
        /// </summary>
        ///
        /// <remarks>Erases the config1 area of the configured flash device.
        /// 
        /// This command takes up to 5 seconds to complete.</remarks>
        public virtual int EraseConfig1()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // The remarks give up to 5 seconds for this erase to finish. The call still goes
            // through the same Execute path as the short commands, with no separate wait here.
            busData.SubCommand = 0x63;  //Subcommand = 99 Flash Control
            busData.WriteString("EC\n");  //EC command Erases Config1
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// ProgramHexRecord
        /// </summary>
        ///
        /// <remarks> Programs a line of Intel Hex data to the FPGA Flash memory</remarks>
        ///
        /// <param name="hexString">The data to write to the Flash memory</param>"
        public virtual int ProgramHexRecord(string hexString)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // The record is sent as "P", then the hex text, then "\n", all in one payload. For a
            // record ":10000000AB..." the payload text is "P:10000000AB...\n".
            busData.SubCommand = 0x63;  //Subcommand = 99 Flash Control
            busData.WriteString("P");
            busData.WriteString(hexString);
            busData.WriteString("\n");
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// VerifyHexRecord
        /// </summary>
        ///
        /// <remarks> Verifies a line of Intel Hex data is correctly programmed in the FPGA Flash memory</remarks>
        ///
        /// <param name="hexString">The data to write to the Flash memory</param>"
        public virtual int VerifyHexRecord(string hexString)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // This is the same framing as ProgramHexRecord with "V" in place of "P". The device
            // checks the record against flash instead of writing it.
            busData.SubCommand = 0x63;  //Subcommand = 99 Flash Control
            busData.WriteString("V");
            busData.WriteString(hexString);
            busData.WriteString("\n");
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetCalibrationMode
        /// </summary>
        ///
        /// <param name="mode">the calibration mode to set the Main Control Group module to</param>
        public virtual int SetCalibrationMode(ushort mode)
        {
            // Allocate buffer for communication
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x57);
            // The mode goes out as the only payload word under sub-command 0xF9.
            busData.SubCommand = 0xF9;
            busData.WriteUShort(mode);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// WriteEEPROM
        /// </summary>
        ///
        /// <remarks> Writes a block of data to a serial eeprom</remarks>
        ///
        /// <param name="moduleID">The ID of the EEPROM to write to</param>
        /// <param name="blockOffset">The blockOffset indicates the starting address of the #
        /// 64KB aligned address in the selected eeprom to write to</param>
        /// <param name="address">The address of the EEPROM to write to</param>
        /// <param name="writeCalibrated"> wether to write the data to the raw or calibrated copy</param>
        /// <param name="data">The buffer of data to write</param>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // The packet has a fixed layout: address byte, length byte, a 248-byte data area, then
            // module ID, block offset, calibrated flag, permission and encryption bytes. Its size
            // stays the same whatever the data length.
            int errorCode;

            // Writing may of at most 248 bytes are allowed
            if (data.Length > 248)
                return -1;

            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x5A);

            // Write parameters
            busData.WriteByte(address);
            // The length byte records how many bytes of the 248-byte area are real. The rest is
            // zero filler, so the device needs this count to know where the data ends.
            busData.WriteByte((byte)data.Length);
            busData.WriteByteArray(data);

            // Zerofill the rest of the packet
            busData.WriteZeroFiller(248 - data.Length);

            // Write the module ID
            busData.WriteByte(moduleID);
            // These trailer bytes always sit right after the full 248-byte area. The zero fill
            // above is what keeps them at the same offset for every data length.
            busData.WriteByte(blockOffset);
            busData.WriteBool(writeCalibrated);
            // Permission 0x03 and "not encrypted" are fixed for every write from this method.
            busData.WriteByte(0x03);    // Public Permission
            busData.WriteByte(0x00);    // Data Block is not encrypted.

            // Write to device - No Retry on failure
            errorCode = Comm.Execute(busData, true);
            return errorCode;
        }
        /// <summary>
        /// WriteEEPROM
        /// </summary>
        ///
        /// <remarks> Writes a block of data to a serial eeprom and signs the data using VFPMS' signing algorithm
        /// and then writes that signature to flash.</remarks>
        ///
        /// <param name="moduleID">The ID of the EEPROM to write to</param>
        /// <param name="blockOffset">The blockOffset indicates the starting address of the #
        /// 64KB aligned address in the selected eeprom to write to</param>
        /// <param name="address">The address of the EEPROM to write to</param>
        /// <param name="writeCalibrated"> wether to write the data to the raw or calibrated copy</param>
        /// <param name="digitalSignatureAddr">The address to write the digital signature to</param>
        /// <param name="data">the 'data' to write to the EEPROM</param>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // The signed write is four bus transactions in sequence: write data, commit, read
            // back, write signature. Each stops and returns on the first non-zero error code. The
            // signature is therefore never written unless the data, commit and readback all
            // succeeded.
            int errorCode;

            // Writing may of at most 248 bytes are allowed
            if (data.Length > 248)
                return -1;

            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x5A);

            // Write parameters
            busData.WriteByte(address);
            // The layout matches the unsigned WriteEEPROM overload. With 10 data bytes the length
            // byte is 10 and 238 filler bytes follow.
            busData.WriteByte((byte)data.Length);
            busData.WriteByteArray(data);

            // Zerofill the rest of the packet
            busData.WriteZeroFiller(248 - data.Length);

            // Write the module ID
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteBool(writeCalibrated);
            busData.WriteByte(0x03);    // Public Permission
            busData.WriteByte(0x00);    // Data Block is not encrypted.

            // Write to device - No Retry on failure
            errorCode = Comm.Execute(busData, true);

            // Check for error
            if (errorCode != 0)
                return errorCode;

            // Create new bus command with DeviceID
            busData = new AECommLibrary.AEBusCmdData(0xCC);
            // Command 0xCC is sent with 0x03, the same public permission value used in the data
            // write.
            busData.WriteByte(0x03);  // lets commit the signed data to pulic RAM because thats where the EEPROM driver writes things.

            // Read from device - No Retry on failure
            errorCode = Comm.Execute(busData, true);

            // Check for error
            if (errorCode != 0)
                return errorCode;

            // Copy the start of the commit response to a buffer
            byte[] commitSize = new byte[6];
            // Only the first 6 bytes of the commit response are kept. They are passed to SignTab
            // together with the readback. The response must be at least 6 bytes long, or
            // Array.Copy throws.
            Array.Copy(busData.ReceivedData, commitSize, 6);

            // Create new bus command from readback ID and offset for eeprom command history readback
            busData = new AECommLibrary.AEBusCmdData(0xBE);
            // The readback is addressed by the same module ID and block offset as the data write,
            // so the signature is computed over the block just written.
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteByte(0x03);          //canned permission 0x03
            // Read from device - No Retry on failure
            errorCode = Comm.Execute(busData, true);

            // Check for error
            if (errorCode != 0)
                return errorCode;

            // The size is taken from bytes 2 and 3 of the readback. BitConverter reads them in the
            // machine's byte order, which is little-endian on the Windows platforms this targets.
            // For example, bytes 0x10 0x00 give 16.
            ushort dataSize;

            dataSize = BitConverter.ToUInt16(busData.ReceivedData, 2);

            // Sign the Data
            errorCode = AEUtility.SignTab(busData.ReceivedData, digitalSignatureAddr, commitSize, 4, dataSize);

            // Check for error
            if (errorCode != 0)
                return errorCode;

            // Copy new signature into buffer 
            byte[] digitalSignature = new byte[16];
            // SignTab is called on the received buffer itself. The signature is then copied from
            // that same buffer at digitalSignatureAddr, so the buffer must hold at least
            // digitalSignatureAddr + 16 bytes.
            Array.Copy(busData.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // Create new bus command with DeviceID
            busData = new AECommLibrary.AEBusCmdData(0x5A);
            // Write parameters
            busData.WriteByte(digitalSignatureAddr);
            // The signature write reuses the EEPROM write layout with a fixed length of 16,
            // followed by 248 - 16 = 232 filler bytes.
            busData.WriteByte(16);
            busData.WriteByteArray(digitalSignature);

            // Zerofill the rest of the packet
            busData.WriteZeroFiller(248 - 16);

            // Write the module ID and parameters
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            // The calibrated-copy flag is sent as 0 here whatever writeCalibrated was for the data
            // write.
            busData.WriteByte(0x00);
            busData.WriteByte(0x03);    // Public Permission
            busData.WriteByte(0x00);    // Data Block is not encrypted.

            // Write to device - No Retry on failure
            errorCode = Comm.Execute(busData, true);

            // This returns the signature write's result. Zero means all four steps succeeded.
            return errorCode;
        }
        /// <summary>
        /// SetLoopControlMode
        /// </summary>
        ///
        /// <remarks>Sets the operational control mode in the control loop</remarks>
        /// 
        /// <param name="mode">the control mode to enable</param>
        /// 
        public virtual int SetLoopControlMode(byte mode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x5C);
            // Command 0x5C has no sub-command, and the mode is a single byte, not a word.
            busData.WriteByte(mode);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetMeasurementCorrectionFactors
        /// </summary>
        ///
        /// <remarks>Sets the correction factors placed post sub division / calibration </remarks>
        /// 
        /// <param name="destination">the calibration destination, certain destinations use either a subset or the whole list of factors</param>
        /// <param name="matrix">the impedance matrix the factors will be applied with</param>
        /// <param name="realK11">The real j=1, k=1 Shunt Correction Factor</param>
        /// <param name="realK12">The real j=1, k=2 Shunt Correction Factor</param>
        /// <param name="realK21">The real j=2, k=1 Shunt Correction Factor</param>
        /// <param name="realK22">The real j=2, k=2 Shunt Correction Factor</param>
        /// <param name="reacK11">The reactive j=1, k=1 Shunt Correction Factor</param>
        /// <param name="reacK12">The reactive j=1, k=2 Shunt Correction Factor</param>
        /// <param name="reacK21">The reactive j=2, k=1 Shunt Correction Factor</param>
        /// <param name="reacK22">The reactive j=2, k=2 Shunt Correction Factor</param>
        /// 
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x62);

            // Write parameters
            busData.WriteByte(destination);
            // The eight factors follow in a fixed order: real K11, K12, K21, K22, then reactive
            // K11 to K22. Each is a signed 16-bit value, so negative factors are carried as-is.
            busData.WriteByte(matrix);
            busData.WriteShort(realK11);
            busData.WriteShort(realK12);
            busData.WriteShort(realK21);
            busData.WriteShort(realK22);
            busData.WriteShort(reacK11);
            busData.WriteShort(reacK12);
            busData.WriteShort(reacK21);
            busData.WriteShort(reacK22);

            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetPINNumber
        /// </summary>
        ///
        /// <remarks>Set single PIN number </remarks>
        ///
        /// <param name="PIN">PIN Number</param>
        public override int SetPINNumber(string PIN)
        {
            // The PIN field is 32 in total. The filler count is taken from PIN.Length, so the
            // padding assumes WriteString writes one byte per character.
            AECommLibrary.AEBusCmdData testComm = new AECommLibrary.AEBusCmdData((byte)0x63);
            // Type word 0x100 marks this as a PIN write. The sectioned overload adds its section
            // number to this base.
            testComm.WriteUShort(256);                   //type = 0x100 PIN Number
            testComm.WriteString(PIN);
            testComm.WriteZeroFiller(32 - PIN.Length);

            // Send command to unit
            return Comm.Execute(testComm, true);
        }
        /// <summary>
        /// SetPINNumber
        /// </summary>
        ///
        /// <remarks>Set single PIN number </remarks>
        ///
        /// <param name="section">PIN section to be changed from the complete 32 byte code</param>
        /// <param name="PIN">PIN Number</param>
        public override int SetPINNumber(ushort section, string PIN)
        {
            AECommLibrary.AEBusCmdData testComm = new AECommLibrary.AEBusCmdData((byte)0x63);
            // The section is added to the 0x100 base, so section 3 is sent as type 0x103. The cast
            // keeps only the low 16 bits of the sum.
            testComm.WriteUShort((ushort)(256 + section));                   //type = 0x100 PIN Number
            testComm.WriteString(PIN);
            testComm.WriteZeroFiller(32 - PIN.Length);

            // Send command to unit
            return Comm.Execute(testComm, true);
        }
        /// <summary>
        /// SetGammaThresholdHigh
        /// </summary>
        ///
        /// <remarks> Sets the High Deviation Threshold for a given Impedance G-setting Reference Point, but does not apply this change
        /// 
        /// </remarks>
        /// 
        /// <param name="state">Impedance G-setting Reference Point</param>
        /// <param name="threshold">High Deviation Threshold value</param>
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The int state is cast to ushort without a range check. Values outside 0 to 65535
            // wrap, for example -1 becomes 65535. The same holds for every (ushort)state cast in
            // this file.
            busData.SubCommand = 0x06;                      // Subcommand = 6 
            busData.WriteUShort((ushort)state);
            // This method always selects item 0, the high threshold. The filter time constant (1)
            // shares this sub-command and is not sent from here.
            busData.WriteUShort(0);                         // 0 = High Gamma Detuning Threshold, 1 = Gamma Detune Filter Time constant
            busData.WriteUShort(threshold);

            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetCexLockMode
        /// </summary>
        ///
        /// <remarks>Sets the CEX Lock Mode</remarks>
        ///
        /// <param name="LockMode">The desired CEX Lock Mode</param>
        public virtual int SetCexLockMode(ushort LockMode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The lock mode is the only payload word for sub-command 0x10.
            busData.SubCommand = 0x10;                  // Subcommand = 16 
            busData.WriteUShort(LockMode);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetCexOutputMode
        /// </summary>
        ///
        /// <remarks>Sets the CEX Output Mode</remarks>
        ///
        /// <param name="OutputMode">The desired CEX Output Mode</param>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x14;                  // Subcommand = 20 
            busData.WriteUShort(OutputMode);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetTuningStepTime
        /// </summary>
        ///
        /// <remarks> set the Tuning Step Time for a given  Tuning Step 1 / Tuning Step 2 Reference Point, but does not apply this change
        /// 
        /// </remarks>
        /// 
        /// <param name="state">Tuning Step 1 / Tuning Step 2 Reference Point</param>
        /// <param name="time">Tuning Step Time value</param>
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // A zero word sits between the reference point and the time, in the same layout as the
            // other per-state 0x76 commands in this file.
            busData.SubCommand = 0x16;                      // Subcommand = 22
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            busData.WriteUShort(time);

            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetIMDFilterFrequency
        /// </summary>
        ///
        /// <remarks> Sets the IMD Filter Frequency
        /// 
        /// </remarks> 
        /// 
        /// <param name="frequency">The IMD Filter Frequency to set</param>
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The frequency goes out as one 16-bit word, which caps it at 65535 in whatever units
            // the device uses.
            busData.SubCommand = 0x2B;                      // Subcommand = 43
            busData.WriteUShort(frequency);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetOutputPhaseOffset
        /// </summary>
        ///
        /// <remarks> Sets the Output Phase Offset
        /// 
        /// </remarks> 
        /// 
        /// <param name="OutputPhaseOffset">The desired Output Phase Offset</param>
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0X2C;                      // Subcommand = 44 
            busData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetUserPowerCorrectionCoefficient
        /// </summary>
        ///
        /// <remarks> Sets the User Power Correction Factor
        /// 
        /// </remarks> 
        /// 
        /// <param name="coeff">The User Power Correction Factor to set</param>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The coefficient is signed, so negative corrections are written as two's-complement
            // 16-bit values.
            busData.SubCommand = 0x2D;                      // Subcommand = 45 
            busData.WriteShort(coeff);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetUserReadbackFilterConfig
        /// </summary>
        ///
        /// <remarks> Sets the User Readback Filter Configuration options
        /// 
        /// </remarks> 
        /// 
        /// <param name="UserReadbackDAC">The DAC to configure</param>
        /// <param name="UserFilterTimeConstant">The Filter Time Constant for the given DAC</param>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // Unlike most 0x76 commands, this payload starts with a single byte and then a 32-bit
            // word, so it is 5 bytes, not whole 16-bit words.
            busData.SubCommand = 0x35;                  // Subcommand = 53 
            busData.WriteByte(UserReadbackDAC);
            busData.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQMemoryType
        /// </summary>
        ///
        /// <remarks>Sets the FAST DAQ Memory Type</remarks>
        ///
        ///<param name="type">The memory storage type for the data acquisition</param>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // All FastDAQ settings share sub-command 0x37. The first word selects which setting (1
            // memory type, 2 trigger source, 3 position, 4 sample rate) the rest of the payload
            // applies to.
            busData.SubCommand = 0x37;
            busData.WriteUShort(1);             // 1 = Set Memory Type
            busData.WriteUShort(type);          // 0 = Volatile, 1 = Non-Volatile
            // The trailing zero word keeps the payload at three words, like the threshold form of
            // the trigger source command.
            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQTriggerSource
        /// </summary>
        ///
        /// <remarks>Sets the FAST DAQ Trigger Source</remarks>
        ///
        ///<param name="source">The trigger source for the data acquisition</param>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x37;
            busData.WriteUShort(2);         // 2 = Set Trigger Source
            busData.WriteUShort(source);    // 0xxx = Virtual Source, 4xxx = GPIO, xFFF = None
            // A threshold of 0 is sent here, so this matches SetFastDAQThresholdTriggerSource
            // called with threshold 0.
            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQThresholdTriggerSource
        /// </summary>
        ///
        /// <remarks>Sets the FAST DAQ Trigger Source with a specified Threshold</remarks>
        ///
        ///<param name="source">The trigger source for the data acquisition</param>
        ///<param name="threshold">The threshold for the trigger source</param>
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x37;
            busData.WriteUShort(2);         // 2 = Set Trigger Source
            busData.WriteUShort(source);    // 0xxx = Virtual Source, 4xxx = GPIO, xFFF = None
            // The threshold takes the third word that SetFastDAQTriggerSource fills with 0.
            busData.WriteUShort(threshold);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQTriggerPosition
        /// </summary>
        ///
        /// <remarks>Sets the FAST DAQ Trigger Position</remarks>
        ///
        ///<param name="position">The trigger position for the data acquisition</param>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x37;
            busData.WriteUShort(3);             // 3 = Set Trigger Position
            // The position is sent without a range check. Values above 4095 reach the device as
            // written, even though the field is 12-bit.
            busData.WriteUShort(position);      // 0-4095 = Triggered %, Prior Data for non-free-run mode, 12-bit
            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQSampleRate
        /// </summary>
        ///
        /// <remarks>Sets the FAST DAQ Sample Rate</remarks>
        ///
        ///<param name="rate">The sample rate for the data acquisition</param>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x37;
            // Here the value after selector 4 is a 32-bit word, not a 16-bit word followed by a
            // zero word as in the other 0x37 settings.
            busData.WriteUShort(4);             // 4 = Set Sample Rate
            busData.WriteUInt(rate);            // In μs
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFastDAQControl
        /// </summary>
        ///
        /// <remarks>Sets the FAST DAQ Control </remarks>
        ///
        ///<param name="acquireData">Initiate Fast DAQ Data Acquisition</param>
        ///<param name="forceTrigger">Manually Set Internal Trigger</param>
        ///<param name="stopAcquisition">Stop Fast DAQ Data Acquisition</param>
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x38;
             // The three flags are combined into one control word, so several actions can go out
             // in one command. Acquire plus trigger gives 0x0003, and all three give 0x0007.
             ushort control = 0;
            if (acquireData)
                control |= 0x0001;
            if (forceTrigger)
                control |= 0x0002;
            if (stopAcquisition)
                control |= 0x0004;
            // With every flag false, the word is 0 and the command is still sent.
            busData.WriteUShort(control);       // 0x0001 = Acquire, 0x0002 = Trigger, 0x0004 = Stop
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetPowerEdgeRampTime
        /// </summary>
        ///
        /// <remarks> Sets the Power Edge Ramp Time for the given state
        /// </remarks> 
        /// 
        /// <param name="state">The state to configure</param>
        /// <param name="time">The time to set</param>
        public virtual int SetPowerEdgeRampTime(int state, ushort time)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // Item word 0 selects pre-rise. The fall time (1) shares this sub-command and is not
            // sent from here.
            busData.SubCommand = 0x3A;                      // Subcommand = 58
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);                         // 0 = Pre-Rise, 1 = Fall
            busData.WriteUShort(time);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetFrequencyEdgeRampTime
        /// </summary>
        ///
        /// <remarks> Sets the Frequency Edge Ramp Time for the given state
        /// </remarks> 
        /// 
        /// <param name="state">The state to configure</param>
        /// <param name="time">The time to set</param>
        public virtual int SetFrequencyEdgeRampTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x40;                      // Subcommand = 64
            busData.WriteUShort((ushort)state);
            // Only item 0, the frequency change time, is sent from this method.
            busData.WriteUShort(0);                         // 0 = Frequency change time 
            busData.WriteUShort(time);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetReflectedFaultThreshold
        /// </summary>
        ///
        /// <remarks> set the Reflected Power Fault Threshold </remarks> 
        /// 
        /// <param name="FaultThreshold">The desired Fault Threshold</param>
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // All reflected-power settings share sub-command 0x42. The first word selects which
            // one: 2 fault threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6
            // and 7 count resets.
            busData.SubCommand = 0X42;                      // Subcommand = 66
            busData.WriteUShort(2);                         // 2 = Reflected Power Fault Threshold
            busData.WriteUShort(FaultThreshold);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetReflectedFaultTimeout
        /// </summary>
        ///
        /// <remarks> set the Reflected Power Fault Timeout </remarks> 
        /// 
        /// <param name="FaultTimeout">The desired Fault Timeout</param>
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x42;                      // Subcommand = 66
            // Timeouts are 32-bit while thresholds are 16-bit, so the payload length changes with
            // the item word.
            busData.WriteUShort(3);                         // 3 = Reflected Power Fault Timeout 
            busData.WriteUInt(FaultTimeout);
            return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetReflectedWarningTimeout
        /// </summary>
        ///
        /// <remarks> set the Reflected Power Warning Timeout </remarks> 
        /// 
        /// <param name="FaultTimeout">The desired Warning Timeout value</param>
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x42;                      // Subcommand = 66
            // The parameter is named FaultTimeout, but item 4 selects the warning timeout.
            busData.WriteUShort(4);                         // 4 = Reflected Power Warning Timeout 
            busData.WriteUInt(FaultTimeout);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetReflectedWarningThreshold
        /// </summary>
        ///
        /// <remarks> set the Reflected Power Warning Threshold </remarks> 
        /// 
        /// <param name="WarningThreshold">The desired Warning Threshold</param>
        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0X42;                      // Subcommand = 66
            busData.WriteUShort(5);                         // 5 = Reflected Power Warning Threshold
            busData.WriteUShort(WarningThreshold);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// ResetReflectedWarningCount
        /// </summary>
        ///
        /// <remarks> Resets the Reflected Power Warning Count </remarks> 
        /// 
        public virtual int ResetReflectedWarningCount()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x42;                      // Subcommand = 66
            // The zero word after item 6 is padding, because a reset carries no value.
            busData.WriteUShort(6);                         // 6 = Reflected Power Warning Count Reset
            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }

        /// <summary>
        /// ResetReflectedFaultCount
        /// </summary>
        ///
        /// <remarks> Resets the Reflected Power Fault Count </remarks> 
        /// 
        public virtual int ResetReflectedFaultCount()
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x42;                      // Subcommand = 66
            // Item 7 resets the fault count. The zero word is padding.
            busData.WriteUShort(7);                         // 7 = Reflected Power Fault Count Reset
            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsPulseFreqDutySampleCount
        /// </summary>
        ///
        /// <remarks> Sets the numer of samples used in stastical averaging of phase offset estimation
        /// 
        /// </remarks> 
        /// 
        /// <param name="count">The number of samples to use in stastical averaging of phase offset estimation</param>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The count is the only payload word under sub-command 0x47.
            busData.SubCommand = 0x47;
            busData.WriteUShort(count);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetUserCardLowScale
        /// </summary>
        ///
        /// <remarks> Sets the User Card Low Scale
        /// 
        /// </remarks> 
        /// 
        /// <param name="UserCardLowScale">The desired User Card Low Scale</param>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The low scale is the only payload word under sub-command 0x48.
            busData.SubCommand = 0X48;                  // Subcommand = 72 
            busData.WriteUShort(UserCardLowScale);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsPulseMaskMode
        /// </summary>
        ///
        /// <remarks>Sets the pulse mask mode</remarks>
        ///
        /// <param name="mode">0.5us or 1.0us pulse mask mode</param>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // On sub-command 0x49, selector 0 sets the mask mode. Selectors 1 to 4 set mask times,
            // as chosen in SetStatisticsPulseMaskTime.
            busData.SubCommand = 0x49;
            busData.WriteUShort(0);
            busData.WriteUShort(mode);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsPulseMaskTime
        /// </summary>
        ///
        /// <remarks>Sets the pulse mask times</remarks>
        ///
        /// <param name="time">New pulse mask time</param>
        /// <param name="state">State to adjust</param>
        /// <param name="mode">Mode to adjust</param>
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x49;
            // Only state 1 is treated as the leading edge. Every other value, including 0 and
            // negatives, goes down the trailing-edge branch.
            if (state == 1)         //leading edge
            {
                // The selector is 1 for leading edge with mode 0 and 3 for leading edge with any
                // other mode. For the trailing edge it is 2 with mode 0 and 4 otherwise.
                if (mode == 0)
                    busData.WriteUShort(1);
                else
                    busData.WriteUShort(3);
            }
            else                    //trailing edge
            {
                if (mode == 0)
                    busData.WriteUShort(2);
                else
                    busData.WriteUShort(4);
            }
            // The time follows the selector word, so the payload is always two words.
            busData.WriteUShort(time);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsSampleRate
        /// </summary>
        ///
        /// <remarks>Sets the statistics sampling rate</remarks>
        ///
        /// <param name="rate">The number of samples to average per result</param>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The leading word 1 is fixed in every call from this method.
            busData.SubCommand = 0x4A;
            busData.WriteUShort(1);
            busData.WriteUShort(rate);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsSampleCount
        /// </summary>
        ///
        /// <remarks>Sets the statistics sampling count</remarks>
        ///
        /// <param name="count">The number of samples to average per result</param>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // Sample count and pulsing sample count share sub-command 0x4B. Selector 1 chooses the
            // plain count and selector 2 the pulsing count.
            busData.SubCommand = 0x4B;
            busData.WriteUShort(1);
            busData.WriteUShort(count);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsPulsingSampleCount
        /// </summary>
        ///
        /// <remarks>Sets the statistical pulsing sampling count</remarks>
        ///
        /// <param name="count">The number of pulsing samples to average per result</param>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // Selector 2 picks the pulsing count on the shared 0x4B sub-command.
            busData.SubCommand = 0x4B;
            busData.WriteUShort(2);
            busData.WriteUShort(count);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetPulsingMeasurementDelays
        /// </summary>
        ///
        /// <remarks> Sets the pulsing measurement delay boundaries</remarks>
        ///
        /// <param name="minimum">The minimum measurement delay (needs 50ns multiplier) </param>
        /// <param name="maximum">The maximum measurement delay (needs 50ns multiplier)  </param>
        /// <param name="inflection">The measurement delay inflection time (needs 50ns multiplier)  </param>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The three delays go in the fixed order minimum, maximum, inflection, as raw counts.
            // Per the parameter notes, each count is multiplied by 50 ns, so 20 means 1 µs.
            busData.SubCommand = 0x4D;
            busData.WriteUShort(minimum);
                busData.WriteUShort(maximum);
                busData.WriteUShort(inflection);
                return Comm.Execute(busData, true);

        }
        /// <summary>
        /// SetSweepSkipFrequencyRange
        /// </summary>
        ///
        /// <remarks> Sets the Sweep Skip Frequency Range
        /// 
        /// </remarks> 
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="minimum">The minimum frequency to set</param>
        /// <param name="maximum">The maximum frequency to set</param>
        public virtual int SetSweepSkipFrequencyRange(int state, uint minimum, uint maximum)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The frequency bounds are 32-bit words after the state and a zero word. The payload
            // is two words plus two 32-bit words.
            busData.SubCommand = 0x53;                      // Subcommand = 83
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);                         
            busData.WriteUInt(minimum);
            busData.WriteUInt(maximum);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetStatisticsAcquisitionMode
        /// </summary>
        ///
        /// <remarks>Sets the statistics acquisition mode</remarks>
        ///
        /// <param name="mode">The desired acquisition mode</param>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The mode is the only payload word under sub-command 0x56.
            busData.SubCommand = 0x56;
            busData.WriteUShort(mode);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetUserCardNumberExternalFeedbackInputs
        /// </summary>
        ///
        /// <remarks> Sets the number of active External Feedback Inputs for the given Number of External Feedback Inputs Configuration Option
        /// 
        /// </remarks> 
        /// 
        /// <param name="externalReg">The External Feedback Inputs Configuration Option</param>
        /// <param name="num">The number of active External Feedback Inputs</param>
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The option is a 16-bit word and the count a 32-bit word, in that order.
            busData.SubCommand = 0x58;                  // Subcommand = 88 
            busData.WriteUShort(externalReg);
            busData.WriteUInt(num);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetModelBasedReferenceAngle
        /// </summary>
        ///
        /// <remarks> Sets the reference angle used to calculate Coarse Angle and Detune Angle in Model Based Frequency tuning mode
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="angle">The desired reference angle</param>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // All model-based and gamma reference settings share sub-command 0x59. The layout is
            // state word, zero word, item word, then a 32-bit value.
            busData.SubCommand = 0x59;                      // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);         
            // Item numbers are not contiguous: 1, 2 and 3 are model-based items, 10 to 12 are
            // reference points, and 20 and 21 are direction settings.
            busData.WriteUShort(1);          // Reference Angle
            busData.WriteUInt(angle);
            return Comm.Execute(busData, true);

        }

        /// <summary>
        /// SetModelBasedLoopCoefficient
        /// </summary>
        ///
        /// <remarks> Sets the proportional value used in Feedforward control algorithm
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="coefficient">The proportion value</param>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x59;                       // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);         
            // Item 2 carries the loop coefficient as an unsigned 32-bit value.
            busData.WriteUShort(2);                         // Loop Coefficent
            busData.WriteUInt(coefficient);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetModelBasedDetuneAngle
        /// </summary>
        ///
        /// <remarks> Sets the Detune Angle threshold used to determine if reactivating control is acceptable
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="angle">The desired Detune Angle</param>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The detune angle is signed and written with WriteInt, unlike the unsigned reference
            // angle at item 1.
            busData.SubCommand = 0x59;                               // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            busData.WriteUShort(3);                          // Detune Threshold
            busData.WriteInt(angle);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetGammaReferencePoint
        /// </summary>
        ///
        /// <remarks> Sets the Frequency Setting Index used to set the Adaptive Tuning setpoint
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="point">The frequency setting index</param>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x59;                              // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            // Item 10 carries the frequency setting index as an unsigned 32-bit value.
            busData.WriteUShort(10);                               // Reference Point
            busData.WriteUInt(point);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetGammaReferenceReal
        /// </summary>
        ///
        /// <remarks> Sets the Reactive impedance Setting used to set the Adaptive Tuning setpoint
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="reference">The impedance setting</param>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x59;                      // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            // The method name says Real while the remarks say Reactive. The item sent is 11, and
            // the value is signed 32-bit.
            busData.WriteUShort(11);                   // Reference Point Real
            busData.WriteInt(reference);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetGammaReferenceImaginary
        /// </summary>
        ///
        /// <remarks> Sets the Active impedance Setting used to set the Adaptive Tuning setpoint
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="reference">The impedance setting</param>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x59;                      // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            // Item 12 carries the imaginary reference as a signed 32-bit value.
            busData.WriteUShort(12);                        // Reference Point Imaginary
            busData.WriteInt(reference);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetModelBasedDirectionThreshold
        /// </summary>
        ///
        /// <remarks> Sets the FIT System Load Impedance used to determine Inductive Match Direction
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="threshold">The load impedance threshold</param>
        public virtual int SetModelBasedDirectionThreshold(int state, uint threshold)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x59;                      // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            // Item 20 carries the direction threshold as an unsigned 32-bit value.
            busData.WriteUShort(20);                       // Direction Threshold
            busData.WriteUInt(threshold);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetModelBasedDirectionFrequency
        /// </summary>
        ///
        /// <remarks> Sets the Output Frequency used to determine Inductive Match Direction
        ///
        /// </remarks>
        /// 
        /// <param name="state">The settings state to configure</param>
        /// <param name="frequency">The output frequency</param>
        public virtual int SetModelBasedDirectionFrequency(int state, uint frequency)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            busData.SubCommand = 0x59;                      // Subcommand = 89
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            // Item 21 carries the direction frequency as an unsigned 32-bit value.
            busData.WriteUShort(21);                        // Direction Frequency
            busData.WriteUInt(frequency);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFixedFrequencyRampTime
        /// </summary>
        ///
        /// <remarks> Sets the Fixed Frequency Ramp Time for the given state
        /// </remarks> 
        /// 
        /// <param name="state">The state to configure</param>
        /// <param name="time">The time to set</param>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The layout is state, zero word, time, matching the other per-state ramp commands.
            busData.SubCommand = 0x5D;                      // Subcommand = 93
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            busData.WriteUShort(time);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetFrequencyTuningMaskTime
        /// </summary>
        ///
        /// <remarks> Sets the Frequency Tuning Mask Time for the given state
        /// 
        /// </remarks> 
        /// 
        /// <param name="state">The state to configure</param>
        /// <param name="maskTime">The mask time to set</param>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData(0x76);
            // The layout is state, zero word, mask time, as in the ramp commands.
            busData.SubCommand = 0x5E;                      // Subcommand = 94
            busData.WriteUShort((ushort)state);
            busData.WriteUShort(0);
            busData.WriteUShort(maskTime);
            return Comm.Execute(busData, true);
        }
        /// <summary>
        /// SetInternalLoggingCaptureMode
        /// </summary>
        ///
        /// <remarks> Sets the Capture Mode for the Internal Data Logging </remarks> 
        /// 
        /// <param name="mode">The Capture Mode to set</param>
        public virtual int SetInternalLoggingCaptureMode( UInt32 mode )
        {
            // Both capture-mode entry points send the identical packet, so overriding only this
            // method does not change SetInternalDataLoggingCaptureModeCustomer.
            return SetInternalDataLoggingCaptureModeCustomer( mode );
        }
        /// <summary>
        /// SetInternalDataLoggingCaptureModeCustomer
        /// </summary>
        ///
        /// <remarks> Sets the Internal Data Logging Capture Mode used by customers </remarks> 
        /// 
        /// <param name="mode">The older version of the Capture Mode to set</param>
        public virtual int SetInternalDataLoggingCaptureModeCustomer( UInt32 mode )
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData( 0x76 );
            // Internal logging settings share sub-command 0x78. The first word picks 0 for capture
            // mode or 1 for time base, and a 32-bit value follows.
            busData.SubCommand = 0x78;                  // Subcommand = 120 
            busData.WriteUShort( 0 );
            busData.WriteUInt( mode );
            return Comm.Execute( busData, true );
        }
        /// <summary>
        /// SetInternalDataLoggingTimeBaseCustomer
        /// </summary>
        ///
        /// <remarks> Sets the Internal Data Logging Time Base used by customers </remarks> 
        /// 
        /// <param name="timeBase">The older version of the Time Base to set</param>
        public virtual int SetInternalDataLoggingTimeBaseCustomer( UInt32 timeBase )
        {
            // Create new bus command with DeviceID
            AECommLibrary.AEBusCmdData busData = new AECommLibrary.AEBusCmdData( 0x76 );
            busData.SubCommand = 0x78;                  // Subcommand = 120 
            // Selector 1 marks the value as a time base, not a capture mode.
            busData.WriteUShort( 1 );
            busData.WriteUInt( timeBase );
            return Comm.Execute( busData, true );
        }
    }
}
