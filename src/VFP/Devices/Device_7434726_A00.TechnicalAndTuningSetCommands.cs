/*
 * Builds and sends write-type commands to the device, each wrapping its arguments in one
 * AEBusCmdData frame. Most methods go through command 87 or 118, with a SubCommand that picks the
 * function. Each method writes its fields in a fixed order, hands the frame to
 * Comm.Execute(Command, true) and returns that call's int unchanged. Two methods reject oversized
 * arrays locally with -1 before building a frame. The signed EEPROM write chains four device
 * exchanges on fresh frames, reusing data read back in one step as input to the next.
 */
using System;
using AECommLibrary;
using VFP;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    internal partial class Device_7434726_A00 : AEDevice,
        // Main
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        // Configuration
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPSyncInMultiplier,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        // Diagnostics
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        // Technical Data
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostIPEMThermistor,
        IHalfBridgeMasterSlave,
        IAuxControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        // Forms
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton,
        IConfigFile
    {

        #region Data Logging IInternalLogging

        // Sends command 87, sub-command 22. The payload holds, in order, the nine scalar settings,
        // then a one-byte count of commandData and then those bytes. The count byte tells the
        // device how many trailing bytes belong to the event, since the array can be anywhere from
        // 0 to 16 bytes long. A null commandData throws at the length check before anything is
        // sent.
        public virtual int SetInternalLoggingEvent(byte eventNumber,
                                                   bool enabled,
                                                   byte polarity,
                                                   byte listControl,
                                                   byte timeBase,
                                                   byte preTriggerEvents,
                                                   byte postTriggerEvents,
                                                   byte rfLoggingMode,
                                                   byte commandNumber,
                                                   byte[] commandData)
        {
            // Rejects more than 16 bytes locally. The rejection returns -1 and sends nothing, so a
            // caller cannot tell it apart from a -1 coming back from Comm.Execute.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 22;

            Command.WriteByte(eventNumber);
            Command.WriteBool(enabled);
            Command.WriteByte(polarity);
            Command.WriteByte(listControl);
            Command.WriteByte(timeBase);
            Command.WriteByte(preTriggerEvents);
            Command.WriteByte(postTriggerEvents);
            Command.WriteByte(rfLoggingMode);
            Command.WriteByte(commandNumber);
            // The length is at most 16 after the check above, so Convert.ToByte cannot overflow
            // here.
            Command.WriteByte(Convert.ToByte(commandData.Length));
            Command.WriteByteArray(commandData);

            // Returns whatever Comm.Execute reports for this exchange.
            return Comm.Execute(Command, true);
        }

        #endregion
        #region Serial Port ISerialPort

        // Sends command 87, sub-command 23 as two bytes: a port selector of 1, then 1 to enable or
        // 0 to disable. The two Network methods below share this frame shape and differ only in
        // the selector byte.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 23;

            Command.WriteByte(1);

            if (enabled == true)
            {
                Command.WriteByte(1);
            }
            else
            {
                Command.WriteByte(0);
            }

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Network INetwork

        // Same sub-command 23 frame as the host-port setter, with selector byte 2. For example,
        // enabled = false sends the bytes 2, 0.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 23;

            Command.WriteByte(2);

            if (enabled == true)
            {
                Command.WriteByte(1);
            }
            else
            {
                Command.WriteByte(0);
            }

            return Comm.Execute(Command, true);
        }

        // Same sub-command 23 frame, with selector byte 4 followed by the 1/0 enable byte.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 23;

            Command.WriteByte(4);

            if (enabled == true)
            {
                Command.WriteByte(1);
            }
            else
            {
                Command.WriteByte(0);
            }

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Sweep Log ISweepLog

        // Sub-command 27 frames are a ushort selector followed by a uint value. Selector 0 is used
        // here, with the value 1 for freeze and 0 for unfreeze.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 27;

            Command.WriteUShort(0);

            if (freeze == true)
            {
                Command.WriteUInt(1);
            }
            else
            {
                Command.WriteUInt(0);
            }

            return Comm.Execute(Command, true);
        }

        // Selector 1 of sub-command 27, with the value 1 when enabled and 0 otherwise.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 27;

            Command.WriteUShort(1);

            if (enabled == true)
            {
                Command.WriteUInt(1);
            }
            else
            {
                Command.WriteUInt(0);
            }

            return Comm.Execute(Command, true);
        }

        // Selector 2 of sub-command 27. The value word is always 0 but is still written, so the
        // frame keeps the same ushort-plus-uint shape as the other sweep-log commands.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 27;

            Command.WriteUShort(2);
            Command.WriteUInt(0);

            return Comm.Execute(Command, true);
        }

        // Selector 3 of sub-command 27, with the uint value 1 or 0 from the flag.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 27;

            Command.WriteUShort(3);

            if (enabled == true)
            {
                Command.WriteUInt(1);
            }
            else
            {
                Command.WriteUInt(0);
            }

            return Comm.Execute(Command, true);
        }

        #endregion
        #region CEX IPhaseOffsetCalibration

        // Sub-command 29 sends destination, a fixed 0 word, then offset.
        // SetCEXOutputPhaseCalibrationValue uses the same three-word layout under sub-command 51.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 29;
            Command.WriteUShort(destination);
            Command.WriteUShort(0);
            Command.WriteUShort(offset);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region DC Section FPGA IDCSectionFPGA

        // Sub-command 39 carries three ushorts in the order FPGA selection, register offset and
        // value. Nothing is range-checked here.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 39;
            Command.WriteUShort(fpgaSelection);
            Command.WriteUShort(offset);
            Command.WriteUShort(value);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Masked Faults IMaskedFaultsNV

        // Sub-command 48 with a single 0 word. No other argument is sent, so there is no way to
        // choose which faults are cleared from this method.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 48;
            Command.WriteUShort(0);

            return Comm.Execute(Command, true);
        }

        // Sub-command 49 with a kind word of 0 for faults. On the wire, the latch state comes
        // before the code, which is the reverse of the parameter order. Any change to this method
        // has to keep that order.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 49;
            Command.WriteUShort(0);
            Command.WriteUShort(latchState);
            Command.WriteUShort(code);

            return Comm.Execute(Command, true);
        }

        // Same sub-command 49 frame as SetFaultState, but with kind word 1. As there, the order is
        // latch state and then code.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 49;
            Command.WriteUShort(1);
            Command.WriteUShort(latchState);
            Command.WriteUShort(code);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region CEX IOutputAmplitudeScaleFactor

        // Sub-command 50 sends only destination and scale factor. Unlike sub-commands 29 and 51,
        // there is no 0 word between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 50;
            Command.WriteUShort(destination);
            Command.WriteUShort(scaleFactor);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region CEX IOutputPhaseCalibrationValue

        // Sub-command 51 sends destination, a fixed 0 word and the value. This matches the layout
        // used by SetCEXPhaseOffsetCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 51;
            Command.WriteUShort(destination);
            Command.WriteUShort(0);
            Command.WriteUShort(value);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region DC Fault Log IDCFaultLog

        // Sub-command 69 with a single 0 word as its only payload.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 69;
            Command.WriteUShort(0);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Boost Controller

        // Sub-command 99 frames carry a newline-terminated text line rather than binary fields.
        // This one always sends the fixed text "M0" followed by a newline.
        public virtual int SetMuxSelect()
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 99;
            Command.WriteString("M0\n");

            return Comm.Execute(Command, true);   
        }

        #endregion
        #region EEPROM IEEPROM

        // Sends the fixed text line "R" plus a newline through sub-command 99.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 99;
            Command.WriteString("R\n");

            return Comm.Execute(Command, true);
        }

        // Sends the fixed text line "EC" plus a newline through sub-command 99.
        public virtual int EraseConfig1()
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 99;
            Command.WriteString("EC\n");

            return Comm.Execute(Command, true);
        }

        // Builds the line as "P", then hexString exactly as given, then a newline. The record text
        // is neither checked nor reformatted here, so the caller must supply it in whatever form
        // the device accepts.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 99;
            Command.WriteString("P");
            Command.WriteString(hexString);
            Command.WriteString("\n");

            return Comm.Execute(Command, true);
        }

        // Same framing as ProgramHexRecord but with the prefix "V". Passing the same record text
        // to both methods yields lines that differ only in that first character.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 99;
            Command.WriteString("V");
            Command.WriteString(hexString);
            Command.WriteString("\n");

            return Comm.Execute(Command, true);
        }

        // Sends command 87, sub-command 249, carrying only the mode word.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)87);

            Command.SubCommand = 249;
            Command.WriteUShort(mode);

            return Comm.Execute(Command, true);
        }

        // Sends command 90 with a fixed-size frame: the address byte, a length byte, the data
        // padded with zeros to 248 bytes, then moduleID, blockOffset, the writeCalibrated flag and
        // the constant bytes 3 and 0. For example, 10 data bytes are followed by 238 filler bytes,
        // so the data area is always 248 bytes long.
        public virtual int WriteEEPROM(byte moduleID, 
                                       byte blockOffset, 
                                       byte address, 
                                       bool writeCalibrated, 
                                       byte[] data)
        {
            // Arrays longer than the 248-byte data area are refused with -1 and nothing is sent.
            // This check also keeps the length cast to byte and the filler count from going
            // negative.
            if (data.Length > 248) 
            {
                return -1;
            }

            AEBusCmdData Command = new AEBusCmdData((byte)90);

            Command.WriteByte(address);
            Command.WriteByte((byte)data.Length);
            Command.WriteByteArray(data);
            // Zero padding keeps the fields after the data at the same offset, whatever the data
            // length.
            Command.WriteZeroFiller(248 - data.Length);
            Command.WriteByte(moduleID);
            Command.WriteByte(blockOffset);
            Command.WriteBool(writeCalibrated);
            Command.WriteByte(3);
            Command.WriteByte(0);

            int nResult = Comm.Execute(Command, true);
            return nResult;
        }

        // Performs the same command 90 write as the shorter overload, then signs the block in
        // three more exchanges. First it reads a signature table, then it reads back the block
        // just written, and finally it writes a 16-byte signature into that same block at
        // digitalSignatureAddr. Each stage stops on a non-zero result. A failure after the first
        // write therefore leaves the new data on the device without its signature.
        public virtual int WriteEEPROM(byte moduleID,
                                       byte blockOffset,
                                       byte address,
                                       bool writeCalibrated,
                                       byte digitalSignatureAddr,
                                       byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData Command = new AEBusCmdData((byte)90);

            Command.WriteByte(address);
            Command.WriteByte((byte)data.Length);
            Command.WriteByteArray(data);
            Command.WriteZeroFiller(248 - data.Length);
            Command.WriteByte(moduleID);
            Command.WriteByte(blockOffset);
            Command.WriteBool(writeCalibrated);
            Command.WriteByte(3);
            Command.WriteByte(0);

            int nResult = Comm.Execute(Command, true);

            // Later steps read back what this write stored, so a failed write ends the sequence
            // here.
            if (nResult != 0)
            {
                return nResult;
            }

            // check the signature of the data requested
            // read the signature table
            Command = new AEBusCmdData((byte)204);
            // Command 204 with the argument byte 3 fetches the signature table. Its reply is read
            // from Command.ReceivedData of this same frame object.
            Command.WriteByte(3);
            nResult = Comm.Execute(Command, true);
            if (nResult != 0)
            {
                return nResult;
            }

            // Only the first 6 reply bytes are kept, and they are passed to SignTab below.
            // Array.Copy throws if the reply holds fewer than 6 bytes.
            byte[] sigArgray = new byte[6];
            Array.Copy(Command.ReceivedData, sigArgray, 6);

            // read the EEPROM block which was just written
            Command = new AEBusCmdData((byte)190);
            // Command 190 reads the block back, addressed by the same moduleID and blockOffset as
            // the write, plus the byte 3. Its ReceivedData is the buffer that SignTab works on
            // next.
            Command.WriteByte(moduleID);
            Command.WriteByte(blockOffset);
            Command.WriteByte(3);
            nResult = Comm.Execute(Command, true);
            if (nResult != 0)
            {
                return nResult;
            }

            // sign the EEPROM block
            nResult = AEUtility.SignTab(Command.ReceivedData, digitalSignatureAddr, sigArgray, 4);
            // SignTab receives the read-back block, the signature offset, the 6 table bytes and
            // the constant 4. Any non-zero return from it ends the sequence.
            if (nResult != 0)
            {
                return nResult;
            }

            byte[] digitalSignature = new byte[16];
            // Takes 16 bytes starting at digitalSignatureAddr from the buffer handed to SignTab.
            // These are the bytes written back below, so the offset plus 16 must lie within the
            // received data or Array.Copy throws.
            Array.Copy(Command.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // write the signature for the block that was just written
            Command = new AEBusCmdData((byte)90);
            // The signature write reuses the command 90 layout with address digitalSignatureAddr
            // and length 16. Filling 232 zeros keeps the data area at 248 bytes.
            Command.WriteByte(digitalSignatureAddr);
            Command.WriteByte(16);
            Command.WriteByteArray(digitalSignature);
            Command.WriteZeroFiller(248 - 16);
            Command.WriteByte(moduleID);
            Command.WriteByte(blockOffset);
            // In the position where the first write put the writeCalibrated flag, this write
            // always sends 0, whatever the caller passed.
            Command.WriteByte(0);
            Command.WriteByte(3);
            Command.WriteByte(0);

            // The result of the signature write is the method's final result, so 0 means all four
            // exchanges returned 0.
            nResult = Comm.Execute(Command, true);
            return nResult;
        }

        #endregion
        #region Frequency IFrequencyBasic

        // Command 92 with no sub-command, carrying the mode as one byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)92);

            Command.WriteByte(mode);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Pulsing IPulsingParameters

        // Command 93 carrying the pulse frequency as a single uint.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)93);

            Command.WriteUInt(freq);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Pulsing IPulsingParameters

        // Command 96 carrying the duty cycle as a single ushort.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)96);

            Command.WriteUShort(dutyCycle);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Technical Data IMeasurementCorrectionFactors

        // Command 98 sends destination, matrix and then eight signed shorts: the four real
        // coefficients K11, K12, K21, K22, followed by the four reactive ones in the same order.
        // Swapping any pair changes which coefficient the device receives.
        public virtual int SetMeasurementCorrectionFactors(byte destination,
                                                           byte matrix,
                                                           short realK11,
                                                           short realK12,
                                                           short realK21,
                                                           short realK22,
                                                           short reacK11,
                                                           short reacK12,
                                                           short reacK21,
                                                           short reacK22)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)98);

            Command.WriteByte(destination);
            Command.WriteByte(matrix);
            Command.WriteShort(realK11);
            Command.WriteShort(realK12);
            Command.WriteShort(realK21);
            Command.WriteShort(realK22);
            Command.WriteShort(reacK11);
            Command.WriteShort(reacK12);
            Command.WriteShort(reacK21);
            Command.WriteShort(reacK22);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Technical Data IPINEdit

        // Command 99, as a main command here rather than a sub-command of 87, carries the PIN text
        // padded with zeros to 32. For example, an 8-character PIN gets 24 filler bytes.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)99);

            Command.WriteString(PIN);
            Command.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Technical Data IExtendedPINEdit

        // Same framing as the single-argument overload, except that a section word comes before
        // the PIN text and its 32-byte padding.
        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)99);

            Command.WriteUShort(section);
            Command.WriteString(PIN);
            Command.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Frequency IFrequencyStep

        // Command 118, sub-command 1, carrying the minimum step as a uint. Sub-command 2 below
        // carries the maximum with the same layout.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 1;

            Command.WriteUInt(min);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 2, with the maximum step as one uint.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 2;

            Command.WriteUInt(max);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Frequency IFrequencyStepGain

        // Sub-commands 3 and 4 of command 118 each carry one ushort gain, for step up and step
        // down respectively.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 3;

            Command.WriteUShort(gain);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 4, carrying the step-down gain.
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 4;

            Command.WriteUShort(gain);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Frequency IGammaThresholdMultiLevelPulsing / IFrequencyBasicMultiLevelPulsing

        // Command 118, sub-command 6, carrying only the threshold. The overload below adds a state
        // word in front of it.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 6;

            Command.WriteUShort(threshold);

            return Comm.Execute(Command, true);
        }
 
        // Same sub-command 6, but with a leading word chosen from state. For example, state 0 with
        // threshold 500 sends the words 2 and 500.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 6;

            // The mapping is 0 to 2, 1 to 1, and any other value, including negatives, to 3. The
            // same mapping is repeated in the low-threshold and tuning-step-time overloads.
            if (state == 0)
            {
                Command.WriteUShort(2);
            }
            else if (state == 1)
            {
                Command.WriteUShort(1);
            }
            else
            {
                Command.WriteUShort(3);
            }

            Command.WriteUShort(threshold);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 7, carrying only the low threshold.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 7;

            Command.WriteUShort(threshold);

            return Comm.Execute(Command, true);
        }

        // Sub-command 7 with the same state-to-word mapping as the high-threshold overload. For
        // example, state 1 sends 1, and state 5 sends 3, before the threshold.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 7;

            if (state == 0)
            {
                Command.WriteUShort(2);
            }
            else if (state == 1)
            {
                Command.WriteUShort(1);
            }
            else
            {
                Command.WriteUShort(3);
            }

            Command.WriteUShort(threshold);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 8, carrying one ushort count.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 8;

            Command.WriteUShort(count);

            return Comm.Execute(Command, true);
        }

        // Same sub-command 8 as SetMaxTuningCount, but one word longer. The payload length is the
        // only difference between the two frames.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 8;

            Command.WriteUShort(count);

            // Sent as a signed short with the constant 1, after the count.
            Command.WriteShort(1);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Frequency IIgnitionMode

        // Command 118, sub-command 15, carrying the mode word.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 15;

            Command.WriteUShort(mode);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Frequency IFrequencyBasic

        // Command 118, sub-command 16, carrying the lock-mode word.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 16;

            Command.WriteUShort(LockMode);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 17, carrying the step size as a uint rather than a ushort.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 17;

            Command.WriteUInt(stepSize);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 20, carrying the output-mode word.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 20;

            Command.WriteUShort(OutputMode);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 22, carrying only the time word. The overload below adds the
        // state prefix.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 22;

            Command.WriteUShort(time);

            return Comm.Execute(Command, true);
        }

        // Sub-command 22 with the state prefix: 0 becomes 2, 1 becomes 1, and anything else
        // becomes 3. That word is followed by time.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 22;

            if (state == 0)
            {
                Command.WriteUShort(2);
            }
            else if (state == 1)
            {
                Command.WriteUShort(1);
            }
            else
            {
                Command.WriteUShort(3);
            }

            Command.WriteUShort(time);

            return Comm.Execute(Command, true);
        }

        // Command 118, sub-command 23, carrying the delay word.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 23;

            Command.WriteUShort(delay);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Frequency IFastIgnition

        // Command 118, sub-command 44, carrying the phase offset as an unsigned word.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 44;

            Command.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Power Limits IPowerLimitsCorrectionCoeff

        // Command 118, sub-command 45. The coefficient is written as a signed short, so negative
        // values go out in that form.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 45;

            Command.WriteShort(coeff);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Power Limits IPowerLimitsCorrectionCoeffUserMemoryMode

        // Command 118, sub-command 49, carrying the mode word. The number matches the
        // fault/warning sub-command, but this one belongs to command 118, not 87.
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 49;

            Command.WriteUShort(mode);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Frequency IFrequencyBasicMemoryAndRampingMultiLevelPulsing

        // Command 118, sub-command 51, carrying the mode word.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 51;

            Command.WriteUShort(mode);

            return Comm.Execute(Command, true);
        }

        #endregion
        #region Forms IFrequencyTuningMode

        // Sub-command 52 with a leading word of 1 before the mode, giving a two-word payload.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 52;
            Command.WriteUShort(1);
            Command.WriteUShort(mode);
           
            return Comm.Execute(Command, true);
        }

        // Also sub-command 52, but the mode is sent alone with no leading 1. The two tuning-mode
        // setters differ only in whether that word is present.
        public virtual int SetVariableToFixedTuningMode(ushort mode)                      
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 52;
            Command.WriteUShort(mode);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Forms IUserReadbackFilterConfig

        // Command 118, sub-command 53, sends a one-byte DAC selection followed by the filter time
        // constant as a uint.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 53;

            Command.WriteByte(UserReadbackDAC);
            Command.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(Command, true);
        }
        #endregion
        #region Configuration IDualPulsingParamConsolidatedState0MaxOnTime

        // Command 118, sub-command 54 packs every pulsing setting into one frame: a leading signed
        // 2, then enable, duty cycle and frequency, then a state 1 block, a state 0 block and
        // finally the state 0 maximum on-time. Each state block holds sync delay, setpoint,
        // regulation mode, two zero words, auto-tuning flag, fixed frequency and tuning start
        // frequency. With the constants, that is 21 fields in all.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled,
                                                  ushort pulsingDutyCycle,
                                                  uint pulsingFrequency,
                                                  uint state1SyncDelay,
                                                  uint state1Setpoint,
                                                  ushort state1RegulationMode,
                                                  ushort state1AutoFreqTuning,
                                                  uint state1FixedFreq,
                                                  uint state1TuningStartFreq,
                                                  uint state0SyncDelay,
                                                  uint state0Setpoint,
                                                  ushort state0RegulationMode,
                                                  ushort state0AutoFreqTuning,
                                                  uint state0FixedFreq,
                                                  uint state0TuningStartFreq,
                                                  uint state0MaxOnTime)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 54;

            // Constant leading word written as a signed short. It comes before all the per-state
            // data.
            Command.WriteShort(2);

            Command.WriteUShort(pulsingEnabled);

            Command.WriteUShort(pulsingDutyCycle);

            Command.WriteUInt(pulsingFrequency);

            // The state 1 block is written before the state 0 block, even though the device
            // numbering would suggest the reverse.
            Command.WriteUInt(state1SyncDelay);

            Command.WriteUInt(state1Setpoint);

            Command.WriteUShort(state1RegulationMode);
            Command.WriteUShort(0);                                             // Data Member Place Holder for Control Mode Setting
            Command.WriteUShort(0);                                             // Data Member Place Holder for Set Point Source Mode Setting

            Command.WriteUShort(state1AutoFreqTuning);

            Command.WriteUInt(state1FixedFreq);

            Command.WriteUInt(state1TuningStartFreq);

            // Beginning of the state 0 block, which mirrors the state 1 layout field for field.
            Command.WriteUInt(state0SyncDelay);

            Command.WriteUInt(state0Setpoint);

            Command.WriteUShort(state0RegulationMode);
            Command.WriteUShort(0);                                             // Data Member Place Holder for Control Mode Setting
            Command.WriteUShort(0);                                             // Data Member Place Holder for Set Point Source Mode Setting

            Command.WriteUShort(state0AutoFreqTuning);

            Command.WriteUInt(state0FixedFreq);

            Command.WriteUInt(state0TuningStartFreq);

            // The maximum on-time exists only for state 0 and closes the frame.
            Command.WriteUInt(state0MaxOnTime);

            return Comm.Execute(Command, true);
        }

        #endregion

        #region FastDAQ IFastDAQ

        // Sub-command 55 frames use a selector word (1 for memory type, 2 for trigger source, 3
        // for trigger position), then the value, then a trailing 0 word.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 55;

            Command.WriteUShort(1);
            Command.WriteUShort(type);
            Command.WriteUShort(0);

            return Comm.Execute(Command, true);
        }

        // Selector 2 of sub-command 55, with the source value and the trailing 0 word.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 55;

            Command.WriteUShort(2);
            Command.WriteUShort(source);
            Command.WriteUShort(0);

            return Comm.Execute(Command, true);
        }

        // Selector 3 of sub-command 55, with the position value and the trailing 0 word.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData Command = new AEBusCmdData((byte)118);

            Command.SubCommand = 55;

            Command.WriteUShort(3);
            Command.WriteUShort(position);
            Command.WriteUShort(0);

            return Comm.Execute(Command, true);
        }
        #endregion

    }
}
