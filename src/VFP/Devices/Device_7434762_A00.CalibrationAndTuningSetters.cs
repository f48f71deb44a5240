/*
 * Builds write commands for this device's calibration, fault, debug, EEPROM, pulsing and tuning
 * settings, and sends each one through Comm.Execute(cmd, true). Each method creates an
 * AEBusCmdData with a command byte, often sets a subcommand, and appends fields in wire order. It
 * then returns the result of the call, or -1 when it rejects input locally. Methods share no state
 * besides Comm and can be called in any order. The exception is the signing WriteEEPROM overload,
 * which chains five bus transactions in a fixed order and stops at the first nonzero result.
 * Commands 0x57 and 0x76 each carry many settings, told apart by subcommand and sometimes by a
 * leading selector word.
 */
using System;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Technical;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IDriveStateDetermination, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Sends the DC voltage offset to a destination with command 0x57, subcommand 0x22. The
        // float is first turned into a byte array by the fixed-point helper, with 14 and 2 as the
        // format arguments. Only the first two bytes of that array are sent, followed by a
        // reserved word. The caller gets -1 if the conversion throws and the bus result otherwise.
        public virtual int SetDCVoltageOffset(UInt16 Destination, float voltageOffset)
        {
            byte[] voltageOffsetField;

            // Any exception from the conversion is caught and reported as -1, and nothing is sent
            // on the bus in that case.
            try
            {
                voltageOffsetField = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch (Exception)
            {
                return -1;
            }
            
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x22;                        // Set DC Voltage Offset subcommand

            cmd.WriteUShort(Destination);                 // Destination
            cmd.WriteByte(voltageOffsetField[0]);         // 2's complement 14 bits + 2 byte fractional number (LSB, MSB)
            cmd.WriteByte(voltageOffsetField[1]); 
            // The reserved word is written as zero on every call; the field order is destination,
            // two offset bytes, then the reserved word.
            cmd.WriteUShort(0);                           // Reserved number

            return Comm.Execute(cmd, true);
        }
        
        // Same layout and failure handling as SetDCVoltageOffset but with subcommand 0x23, so a
        // change to the fixed-point format has to be made in both places.
        public virtual int SetDCCurrentOffset(UInt16 Destination, float currentOffset)
        {
            byte[] currentOffsetField;

            try
            {
                currentOffsetField = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch (Exception)
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x23;                        // Set DC Current Offset subcommand

            cmd.WriteUShort(Destination);                 // Destination
            cmd.WriteByte(currentOffsetField[0]);         // 2's complement 14 bits + 2 byte fractional number (LSB, MSB)
            cmd.WriteByte(currentOffsetField[1]);
            cmd.WriteUShort(0);                           // Reserved number

            return Comm.Execute(cmd, true);
        }
        
        // Subcommand 0x30 with a single zero reserved word as its whole payload, so the call takes
        // no arguments.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x30;                        // ClearNonVolatileFaults subcommand

            cmd.WriteUShort(0);                           // Reserved

            return Comm.Execute(cmd, true);
        }
        
        // Shares subcommand 0x31 with SetWarningState; the first word selects the table (0 here),
        // then the latch state, then the code. latchState and code are both plain 16-bit words, so
        // nothing in the types catches a swap of their write order.
        public virtual int SetFaultState(UInt16 code, UInt16 latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x31;                        // Set Fault State subcommand

            cmd.WriteUShort(0);                           // Select Fault (0)  
            cmd.WriteUShort(latchState);                  // Latch State; 0 = Not Latched, 1 = Latched
            cmd.WriteUShort((UInt16)code);                  // SCADA fault code

            return Comm.Execute(cmd, true);
        }
        
        // Identical to SetFaultState except the selector word is 1. For example,
        // SetWarningState(42, 1) sends the words 1, 1, 42.
        public virtual int SetWarningState(UInt16 code, UInt16 latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x31;                        // Set Fault State subcommand

            cmd.WriteUShort(1);                           // Select Warning (1)  
            cmd.WriteUShort(latchState);                  // Latch State; 0 = Not Latched, 1 = Latched
            cmd.WriteUShort((UInt16)code);                  // SCADA fault code

            return Comm.Execute(cmd, true);
        }
        
        // Subcommand 0x32 with two words, destination then the scale factor, both passed through
        // unchanged with no range check.
        public virtual int SetCEXOutputAmplitudeScaleFactor(UInt16 destination, UInt16 scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x32;                        // Set CEX Output Amplitude Scale Factor subcommand

            cmd.WriteUShort((UInt16)destination);         // Destination
            cmd.WriteUShort((UInt16)scaleFactor);         // Output Amplitude Scale Factor

            return Comm.Execute(cmd, true);
        }
        
        // Subcommand 0x33 sends three words: the destination, a word always written as zero, and
        // then value.
        public virtual int SetCEXOutputPhaseCalibrationValue(UInt16 destination, UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x33;                        // Set CEX Output Phase Calibration Value subcommand

            cmd.WriteUShort((UInt16)destination);         // Destination
            cmd.WriteUShort(0);                           // 2's complement, 14 bits + 2 bit fractional, Phase Cal
            cmd.WriteUShort(value);                       // Current Phase Value

            return Comm.Execute(cmd, true);
        }
        
        // Subcommand 0x4E with a zero first word, followed by the mode word. Calling
        // SetFastDAQDebugChannelVariable with channel 0 builds exactly the same bytes.
        public virtual int SetFastDAQDebugMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x4E;                        // Set Fast DAQ Debug Mode subcommand

            cmd.WriteUShort((UInt16)0);                   // Reserved
            cmd.WriteUShort(mode);                        // 0 = Disable, 1 = Enable

            return Comm.Execute(cmd, true);
        }
        
        // Uses the same subcommand as SetFastDAQDebugMode; the channel in the first word selects
        // that channel's variable instead of the enable mode.
        public virtual int SetFastDAQDebugChannelVariable(UInt16 channel, UInt16 variableSelect)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x4E;                        // Set Fast DAQ Debug Mode subcommand

            // With channel 0 this payload matches SetFastDAQDebugMode(variableSelect), so
            // variableSelect is then taken as the enable mode.
            cmd.WriteUShort(channel);                     // Channel (0 = Disable/Enable Mode)
            cmd.WriteUShort(variableSelect);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x63 carries a newline-terminated text line instead of binary words; this
        // method always sends the fixed text M0.
        public virtual int SetMuxSelect()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x63;                        // Debug subcommand
            cmd.WriteString("M0\n");                      // Set Mux Select subcommand

            return Comm.Execute(cmd, true);
        }

        // Sends the fixed text R and a newline under subcommand 0x63, with no parameters.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x63;                        // Debug subcommand
            cmd.WriteString("R\n");                       // Reset Config Address Pointer subcommand

            return Comm.Execute(cmd, true);
        }

        // Sends EC and a newline under subcommand 0x63; there is no argument, so the text alone
        // fixes what the command addresses.
        public virtual int EraseConfig1()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x63;                        // Debug subcommand
            cmd.WriteString("EC\n");                       // Erase Config 1 subcommand

            return Comm.Execute(cmd, true);
        }

        // Builds one text line from three string writes under subcommand 0x63: the letter P,
        // hexString exactly as passed, then a newline. For example, hexString "0A1B" goes out as
        // P0A1B followed by a newline. Nothing here checks the content or length of hexString.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x63;                        // Debug subcommand
            cmd.WriteString("P");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");

            return Comm.Execute(cmd, true);
        }

        // Uses the same framing as ProgramHexRecord but starts with V, so for the same hexString
        // the two payloads differ only in their first character.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0x63;                        // Debug subcommand
            cmd.WriteString("V");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");

            return Comm.Execute(cmd, true);
        }
        
        // Subcommand 0xF9 with a single word; mode is passed through without validation.
        public virtual int SetCalibrationMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);    // Platform Locking command

            cmd.SubCommand = 0xF9;                        // Factory Debug subcommand

            cmd.WriteUShort(mode);                        // Calibration mode

            return Comm.Execute(cmd, true);
        }
        
        // Writes up to 248 bytes into one EEPROM block with command 0x5A, using a fixed layout.
        // The layout is: in-block address, byte count, data, zero padding up to 248 data bytes,
        // module id, block offset, calibrated flag, then the bytes 3 and 0. Because padding always
        // fills the data area to 248 bytes, the trailing fields sit at the same offsets whatever
        // the data length.
        public virtual int WriteEEPROM(Byte moduleID, Byte blockOffset, Byte address, Boolean writeCalibrated, Byte[] data)
        {
            // More than 248 bytes returns -1 before any bus traffic. Exactly 248 bytes is sent
            // with no padding, and an empty array sends a count of 0 and 248 zero bytes. data must
            // not be null, since its Length is read first.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(0x5A);  // Write EEPROM Block Command

            cmd.WriteByte(address);                     // address within block
            // The cast to byte cannot lose bits, because the check above caps the length at 248.
            cmd.WriteByte((byte)data.Length);           // number of bytes to write
            cmd.WriteByteArray(data);                   // data to write
            // Example: 10 data bytes get 238 zero bytes, so data plus filler always totals 248.
            cmd.WriteZeroFiller(248 - data.Length);

            cmd.WriteByte(moduleID);                    // module id
            cmd.WriteByte(blockOffset);                 // address of block
            cmd.WriteBool(writeCalibrated);             // calibrated flag
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            return Comm.Execute(cmd, true);
        }
        
        // Signed variant, in five steps, each returning at once on the first nonzero result so no
        // later step runs after a failure. Step 1 writes the block; step 2 reads a 6-byte CRC;
        // step 3 reads the block back and passes it with digitalSignatureAddr and the CRC to
        // AEUtility.SignTab. Steps 4 and 5 copy 16 bytes from that buffer at digitalSignatureAddr
        // and write them back to the same module and block. If step 2 or later fails, the step 1
        // data stays written and the signature section is not rewritten.
        public virtual int WriteEEPROM(Byte moduleID, Byte blockOffset, Byte address, Boolean writeCalibrated, Byte digitalSignatureAddr, Byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            // Step 1 uses the same layout and 248-byte padding as the unsigned overload.
            AEBusCmdData cmd = new AEBusCmdData(0x5A);  // Write EEPROM Block Command
            cmd.WriteByte(address);                     // address within block
            cmd.WriteByte((byte)data.Length);           // number of bytes to write
            cmd.WriteByteArray(data);                   // data to write
            cmd.WriteZeroFiller(248 - data.Length);

            cmd.WriteByte(moduleID);                    // module id
            cmd.WriteByte(blockOffset);                 // address of block
            cmd.WriteBool(writeCalibrated);             // calibrated flag
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            int result = Comm.Execute(cmd, true);

            // Only 0 counts as success; any other value from Comm.Execute is returned unchanged to
            // the caller.
            if (result != 0)
            {
                return result;
            }

            // 2 - Read Block Data to Check the Added Data Integrity using  the EEPROM CRC,
            cmd = new AEBusCmdData(0xCC);     // read block crc
            // The CRC read is sent only after the step 1 write has returned 0.
            cmd.WriteByte(0x03);
            result = Comm.Execute(cmd, true);

            if (result != 0)
            {
                return result;
            }

            byte[] crc = new byte[6];
            // Only the first 6 bytes of the response are kept; a response shorter than 6 bytes
            // makes Array.Copy throw instead of returning an error code.
            Array.Copy(cmd.ReceivedData, crc, 6);

            // 3 - Read Block, Rewrite incoming data to prepare for signing
            //     The sign is done over the written digital signature address
            cmd = new AEBusCmdData(0xBE);
            cmd.WriteByte(moduleID);                    // module id
            cmd.WriteByte(blockOffset);                 // address of block
            // The read-back uses the same moduleID and blockOffset as the step 1 write.
            cmd.WriteByte(3);
            result = Comm.Execute(cmd, true);

            if (result != 0)
            {
                return result;
            }

            // SignTab receives the read-back buffer, the signature offset, the 6-byte CRC and the
            // value 4; a nonzero return ends the method with that value.
            result = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, crc, 4);

            if (result != 0)
            {
                return result;
            }

            // 4 - Read back Digital Signature Section Data for re-writing.
            byte[] signedData = new byte[16];
            // The 16 bytes come from the same cmd.ReceivedData buffer that was passed to SignTab.
            // digitalSignatureAddr plus 16 must stay within that buffer, or Array.Copy throws.
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, signedData, 0, 16);

            // 5 - Write back back Unsigned Block with new Signed CRC to EEPROM Module
            cmd = new AEBusCmdData(0x5A);  // Write EEPROM Block Command
            // Step 5 writes only the 16-byte section at digitalSignatureAddr, padded with zeros to
            // 248 data bytes like any other block write.
            cmd.WriteByte(digitalSignatureAddr);        // address within block
            cmd.WriteByte(16);                          // number of bytes to write
            cmd.WriteByteArray(signedData);             // data to write
            cmd.WriteZeroFiller(248 - 16);
            cmd.WriteByte(moduleID);                    // module id
            cmd.WriteByte(blockOffset);                 // address of block
            // In the position where the other writes put the calibrated flag, this write always
            // sends 0, whatever writeCalibrated was.
            cmd.WriteByte(0);
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            result = Comm.Execute(cmd, true);            // Write EEPROM Block Command

            return result;
        }
        
		// Command 0x5C takes a single mode byte and no subcommand; the value is not range-checked
		// here.
		public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5C);    // Set Loop Control Mode Command

            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }
        
        // Command 0x5D with a bare 32-bit frequency; SetPulseFrequencyTenths sends the same
        // command with a leading 0x01 byte, and that byte alone separates the two forms.
        public virtual int SetPulseFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);    // Set Pulse Repetition Frequency Command

            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }
        
        public virtual int SetPulseFrequencyTenths(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);    // Set Pulse Repetition Frequency Command

            // The 0x01 marker comes before the value; frequency is sent unchanged, so any scaling
            // of the number is up to the caller.
            cmd.WriteByte(0x01);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }
        
        // Command 0x60 with a bare 16-bit duty cycle; SetPulseDutyCycleTenths differs only by a
        // leading 0x01 byte.
        public virtual int SetPulseDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);    // Set Pulse Duty Cycle Command

            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseDutyCycleTenths(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);    // Set Pulse Duty Cycle Command

            // Same marker scheme as SetPulseFrequencyTenths: one 0x01 byte, then the unchanged
            // value.
            cmd.WriteByte(0x01);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }
        
        // Command 0x62 carries destination and matrix bytes, then eight signed 16-bit values. The
        // real terms come first in the order K11, K12, K21, K22, then the reac terms in the same
        // order. The write order is the wire order, so reordering parameters or writes changes
        // which coefficient the device receives.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x62);    // Set Measurement Correction Factors Command

            cmd.WriteByte(destination);
            cmd.WriteByte(matrix);
            cmd.WriteShort(realK11);
            cmd.WriteShort(realK12);
            cmd.WriteShort(realK21);
            cmd.WriteShort(realK22);
            cmd.WriteShort(reacK11);
            cmd.WriteShort(reacK12);
            cmd.WriteShort(reacK21);
            cmd.WriteShort(reacK22);

            return Comm.Execute(cmd, true);
        }

        // Overrides the base PIN setter using command 0x63 with no subcommand. The string is
        // followed by 32 minus PIN.Length zero bytes; for example, a 6-character PIN gets 26 zero
        // bytes. PIN must not be null, since its Length is read.
        public override int SetPINNumber(String PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x63);    // Set PIN subcommand
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            
            return Comm.Execute(cmd, true);
        }

        // Same as the one-argument form, with a section word written before the string; padding is
        // computed the same way from PIN.Length.
        public override int SetPINNumber(UInt16 section, String PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x63);    // Set PIN subcommand
            cmd.WriteUShort(section);                     // PIN/Extended PIN Select
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            
            return Comm.Execute(cmd, true);
        }
        
        // Command 0x76 groups the frequency and tuning parameters; each setter picks one
        // subcommand and appends its value. The step bounds go out as 32-bit values, unlike the
        // 16-bit gains and thresholds. Minimum and maximum are sent in separate calls, and nothing
        // here checks that the minimum stays below the maximum.
        public virtual int SetFrequencyStepMinimum(UInt32 min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x01;                        // Set Min Step subcommand

            cmd.WriteUInt(min);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyStepMaximum(UInt32 max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x02;                        // Set Max Step subcommand

            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);
        }

        // The up and down gains use adjacent subcommands 0x03 and 0x04 with the same 16-bit
        // payload shape.
        public virtual int SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x03;                        // Set Step Up Gain subcommand

            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x04;                        // Set Step Down Gain subcommand

            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x06;                        // Set GammaThreshold High subcommand

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // State-selected overload: before the threshold it writes a selector word mapped from
        // state, 0 to 2, 1 to 1, and any other value to 3. For example, state 0 with threshold 500
        // sends the words 2 and 500, and state 7 sends 3 and 500. The one-argument overload sends
        // no selector word at all.
        public virtual int SetGammaThresholdHigh(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x06;                        // Set GammaThreshold High subcommand


            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x07;                        // Set GammaThreshold Low subcommand

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // Same state-to-selector mapping as the high-threshold overload: 0 to 2, 1 to 1, anything
        // else to 3. Negative states also fall into the 3 branch.
        public virtual int SetGammaThresholdLow(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x07;                        // Set GammaThreshold Low subcommand

            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // Sends the count alone; SetMaxTuningCountPulsing uses the same subcommand but adds a word
        // after the count.
        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x08;                        // Set Max Tuning Count subcommand

            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        // Dual Pulsing
        public virtual int SetMaxTuningCountPulsing(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x08;                        // Set Max Tuning Count subcommand

            cmd.WriteUShort(count);
            // The 0x01 word is written after the count, unlike the state-selected setters, which
            // put their selector before the value.
            cmd.WriteShort(0x01);

            return Comm.Execute(cmd, true);
        }

        // Subcommands 0x0F, 0x10 and 0x14 each take one 16-bit word, passed through as given.
        public virtual int SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x0F;                        // Set Ignition Mode subcommand

            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);    // Frequency/Tuning subcommand
            cmd.SubCommand = 0x10;                        // Set CexLockMode subcommand

            cmd.WriteUShort(LockMode);

            return Comm.Execute(cmd, true);
        }

        // The scan step size goes out as a 32-bit value, like the frequency step bounds.
        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x11;                      // Set ScanStepSize

            cmd.WriteUInt(stepSize);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x14;                      // Set CEX output mode

            cmd.WriteUShort(OutputMode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x16;                      // Set tuning step time

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        // Same state mapping as the gamma threshold overloads: state 0 sends selector 2, state 1
        // sends 1, and any other state sends 3, each followed by the time word.
        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x16;                      // Set tuning step time

            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x17;                      // Set tuning gain delay

            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }

        // The filter frequency and, below, the output phase offset go out as unsigned 16-bit words
        // through subcommands 0x2B and 0x2C.
        public virtual int SetIMDFilterFrequency(UInt16 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2B;                      // Set imd filter frequency

            cmd.WriteUShort(frequency);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2C;                      // Set Output Phase Offset

            cmd.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(cmd, true);
        }

        // The one setter in this group that takes a signed value, so the coefficient is written
        // with WriteShort instead of WriteUShort and negative values pass through.
        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2D;                      // Set User Power Correction Coefficient

            cmd.WriteShort(coeff);

            return Comm.Execute(cmd, true);
        }

        // All auto-stability setters share subcommand 0x2F and differ only in the first word,
        // which picks the parameter. The selectors are 1 mode, 2 start delay, 3 enter threshold, 4
        // exit threshold, 5 ramp rate, 6 step size, and 7 tuning threshold 1. The second word is
        // the value, passed through unchanged.
        public virtual int SetAutoStabilityMode(UInt16 StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x01);

            cmd.WriteUShort(StabilityMode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityStartDelay(UInt16 StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x02);

            cmd.WriteUShort(StartDelay);

            return Comm.Execute(cmd, true);
        }

        // The enter and exit thresholds use selectors 3 and 4 in separate calls; nothing here
        // keeps the two values in any relation to each other.
        public virtual int SetAutoStabilityEnterThreshold(UInt16 EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x03);

            cmd.WriteUShort(EnterThreshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityExitThreshold(UInt16 ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x04);

            cmd.WriteUShort(ExitThreshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityRampRate(UInt16 rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x05);

            cmd.WriteUShort(rampRate);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityStepSize(UInt16 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x06);

            cmd.WriteUShort(stepSize);

            return Comm.Execute(cmd, true);
        }

        // Selector 7 is the highest used by these setters; any further auto-stability parameter
        // needs its own selector word written before the value.
        public virtual int SetAutoStabilityTuningThreshold1(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);  // Frequency/Tuning subcommand
            cmd.SubCommand = 0x2F;                      // Set Auto-Stability
            cmd.WriteUShort(0x07);

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
    }
}
