/*
 * Builds and sends setter commands to the device over the bus, for logging, sweep log, fault
 * latching, calibration, configuration text commands, EEPROM writes and tuning parameters. Each
 * method creates an AEBusCmdData with a command byte, often sets a subcommand, and appends its
 * arguments with typed writers in a fixed order. It then returns the integer from Comm.Execute.
 * Many methods share command byte 0x57 or 0x76 and differ only in subcommand and leading selector
 * words, so the write order is the frame layout and must not be rearranged. Two methods reject
 * oversized input with -1 before anything is sent, and the signed EEPROM write chains four
 * exchanges that stop at the first nonzero result.
 */
using System;
using AECommLibrary;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;

using VFP.Forms.Configuration.PIN;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Lib;

namespace VFP.Devices
{

    #region Device_7434757_A00

    /// <summary>
    /// Device class implementation for Parallax 7434757, Application Software A00.
    /// </summary>
    partial class Device_7434757_A00 : AEDevice,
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
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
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
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        IMonitor,
        ISmithChart,
        ILogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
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
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        // Sends one internal logging event definition as a single frame. The event fields come
        // first, each as one byte except the bool, and the variable command payload comes last,
        // preceded by its own length.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The payload may hold at most 16 bytes; a longer array returns -1 and nothing is
            // sent. commandData must not be null, because its Length is read before anything else.
            if (commandData.Length > 16)
            {
                return -1;
            }

            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x16;
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The length byte lets the variable-size payload follow. For example, a 3-byte
            // commandData writes 3 here and then the three bytes, while an empty array writes 0
            // and no payload.
            cmdData.WriteByte((byte)commandData.Length);
            cmdData.WriteByteArray(commandData);
            return Comm.Execute(cmdData, true);
        }
        // The three port-enable setters share command 0x57 and subcommand 0x17 and differ only in
        // the selector byte written first: 1 here, 2 for the flash port, 4 for the Ethernet port.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(1);
            // The bool is sent as an explicit byte, 1 for enabled and 0 for disabled, rather than
            // through WriteBool.
            if (enabled)
            {
                cmdData.WriteByte(1);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Same frame as the host-port setter, with selector byte 2 in place of 1.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(2);
            if (enabled)
            {
                cmdData.WriteByte(1);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Same frame as the other port setters, with selector byte 4.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(4);
            if (enabled)
            {
                cmdData.WriteByte(1);
            }
            else
            {
                cmdData.WriteByte(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // The four sweep log methods share subcommand 0x1B and use one layout: a ushort selector,
        // then a uint value. Here the selector is 0 and the value is 1 to freeze or 0 to release.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0);
            if (freeze)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Selector 1 with value 1 or 0 turns single-shot mode on or off.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(1);
            if (enabled)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Selector 2 is the reset; the uint value slot is still filled with 0 so the frame keeps
        // the same length as its siblings.
        public virtual int ResetSweepLog()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(2);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Selector 3 with value 1 or 0 toggles the frequency-change trigger.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(3);
            if (enabled)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // The frame is the destination, a zero word, then the offset.
        // SetCEXOutputPhaseCalibrationValue uses the same three-word shape under subcommand 0x33.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(offset);
            return Comm.Execute(cmdData, true);
        }
        // Writes one register by sending the FPGA selection, the register offset and the value as
        // three ushorts in that order.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x27;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }
        // The single zero word is the whole payload of this clear command; no caller input is
        // sent.
        public virtual int ClearNonVolatileFaults()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x30;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        // The fault and warning setters share subcommand 0x31 and are told apart by the first
        // word: 0 for a fault, 1 for a warning. Note that latchState is written before code, the
        // reverse of the parameter order.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }
        // Identical to SetFaultState except that the leading selector word is 1.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }
        // Unlike the phase setters, this frame has no zero word between destination and value; it
        // is just two ushorts.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x32;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);
            return Comm.Execute(cmdData, true);
        }
        // Same three-word layout as SetCEXPhaseOffsetCalibration, under a different subcommand.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }
        // Like ClearNonVolatileFaults, the payload is a single zero word, here under subcommand
        // 0x45.
        public virtual int ClearDCLatchedFaultLog()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        // The six methods from here to VerifyHexRecord share subcommand 0x63 and send a
        // newline-terminated text command instead of binary fields. This one sends the fixed
        // string "M0\n" with no caller input.
        public virtual int SetMuxSelect()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("M0\n");
            return Comm.Execute(cmdData, true);
        }
        // Sends the fixed text "R\n".
        public virtual int ResetConfigAddressPointer()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("R\n");
            return Comm.Execute(cmdData, true);
        }
        // EraseConfig1 and EraseConfig2 differ only in their text, "EC\n" versus "ED\n".
        public virtual int EraseConfig1()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("EC\n");
            return Comm.Execute(cmdData, true);
        }
        public virtual int EraseConfig2()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("ED\n");
            return Comm.Execute(cmdData, true);
        }
        // The command is built from three writes, "P", the record and "\n". For example, hexString
        // "ABCD" goes out as "PABCD\n". The record is passed as given, with no validation.
        public virtual int ProgramHexRecord(string hexString)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("P");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }
        // Same framing as ProgramHexRecord with a leading "V" in place of "P", so the same record
        // string can be programmed and then verified.
        public virtual int VerifyHexRecord(string hexString)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("V");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }
        // Sends the mode word alone under subcommand 0xF9; no range check is made here.
        public virtual int SetCalibrationMode(ushort mode)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0xF9;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Writes one data block with a fixed layout: address, length byte, the data, zero padding
        // to 248 bytes, then the module, block offset and calibrated flag, followed by two
        // trailing bytes.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // An array over 248 bytes returns -1 without sending. At exactly 248, the length byte
            // is 248 and no padding is written.
            if (data.Length > 248)
            {
                return -1;   // data in a block has 248 bytes 
            }
            AEBusCmdData cmdData = new AEBusCmdData(0x5A);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            // Padding keeps the data area at 248 bytes whatever the payload size, so the trailing
            // fields always land at the same position. For example, 10 data bytes are followed by
            // 238 zero bytes.
            cmdData.WriteZeroFiller(248 - data.Length);

            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte((byte)3);//block is first in data set of 3
            cmdData.WriteByte((byte)0);
            int result = Comm.Execute(cmdData, true);
            return result;            
        }

        // Signed variant. It performs the same block write as the overload above, then requests
        // six parameter bytes, reads the block back, computes a signature over it with
        // AEUtility.SignTab, and writes the 16 signature bytes as a second block write. Each step
        // returns its nonzero result at once, leaving the later steps undone.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;   // data in a block has 248 bytes 
            }
            AEBusCmdData cmdData = new AEBusCmdData(0x5A);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);

            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte((byte)3);//block is first in data set of 3
            cmdData.WriteByte((byte)0);
            int result = Comm.Execute(cmdData, true);
            // A failed data write stops here, before any signature step is attempted.
            if (result != 0)
            {
               return result;   
            }
            //Generate digital signature
            cmdData = new AEBusCmdData(0xCC);
            // The reply to this single-byte request supplies the parameters for SignTab. The reply
            // must hold at least six bytes, or Array.Copy throws.
            cmdData.WriteByte(3);
            result = Comm.Execute(cmdData, true);     //send command
            if (result != 0)
            {
                return result;
            }
            byte[] paramArray = new byte[6];
            // Six bytes are copied out before cmdData is replaced, because the next exchange uses
            // a new AEBusCmdData and its ReceivedData.
            Array.Copy(cmdData.ReceivedData, paramArray, 6);
            
            cmdData = new AEBusCmdData(0xBE);     //cmd 190 --> EEPROM
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte((byte)3);
            // The read uses the same module, block offset and count byte 3 as the data write, so
            // the signature is computed over what the device now holds.
            result = Comm.Execute(cmdData, true);     //send command            
            if (result != 0)
            {
                return result;
            }            
            // SignTab receives the read-back data, the signature address, the six parameter bytes
            // and 4. A nonzero return aborts before anything more is written to the device.
            result = AEUtility.SignTab(cmdData.ReceivedData, digitalSignatureAddr, paramArray, 4);
            if (result != 0)
            {
                return result;
            }
            
                //copy digital signature
            byte[] digitalSign = new byte[16];
            // The 16 bytes at digitalSignatureAddr in the read-back buffer, taken after SignTab
            // has run, are the signature. digitalSignatureAddr plus 16 must stay within
            // ReceivedData, or Array.Copy throws.
            Array.Copy(cmdData.ReceivedData, digitalSignatureAddr, digitalSign, 0, 16);

            //Save digital signature to EEPROM
            cmdData = new AEBusCmdData(0x5A);
            // The signature goes back through the same block-write frame, at digitalSignatureAddr
            // with a length of 16.
            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(digitalSign);            
            
            // 16 signature bytes plus 232 zero bytes fill the same 248-byte data area as the first
            // write, so the trailing fields stay aligned.
            cmdData.WriteZeroFiller(232);

            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            // In this write, the calibrated-flag position is sent as 0 rather than the
            // writeCalibrated argument.
            cmdData.WriteByte((byte)0);
            cmdData.WriteByte((byte)3);//block is first in data set of 3
            cmdData.WriteByte((byte)0);
            result = Comm.Execute(cmdData, true);
            return result;
        }

        // The rest of the methods use their own command bytes or the 0x76 family. This one sends
        // the mode as a single byte under command 0x5C, without a subcommand.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5C);
            cmdData.WriteByte(mode);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The frequency goes out as one uint under command 0x5D, and SetPulseDutyCycle sends one
        // ushort under 0x60. Neither checks the value's range.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5D);
            cmdData.WriteUInt(freq);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x60);
            cmdData.WriteUShort(dutyCycle);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Sends destination and matrix as bytes, followed by eight signed coefficients. The four
        // real terms come first, in K11, K12, K21, K22 order, and then the four reactive terms in
        // the same order.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x62);
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The PIN text is followed by zeros up to 32, so "1234" is sent with 28 zero bytes after
        // it. PIN must not be null, since its Length is read.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x63);
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller(32 - PIN.Length);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // From here on, every method uses command 0x76 with a subcommand per parameter. Minimum
        // and maximum step size are uints under subcommands 0x01 and 0x02.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x01;
            cmdData.WriteUInt(min);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x02;
            cmdData.WriteUInt(max);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Step-up and step-down gains are single ushorts under subcommands 0x03 and 0x04.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x03;
            cmdData.WriteUShort(gain);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x04;
            cmdData.WriteUShort(gain);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The one-argument form sends only the threshold. The overload below puts a state word in
        // front of it under the same subcommand.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x06;
            cmdData.WriteUShort(threshold);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Maps state to a leading word before the threshold: 0 sends 2, 1 sends 1, and any other
        // value, including negatives, sends 3. For example, state 5 gives the words 3 and then the
        // threshold. SetGammaThresholdLow and SetTuningStepTime use the same mapping.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x06;
            if (state == 0)//standard or variable mode
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)//tuneOn
            {
                cmdData.WriteUShort(1);
            }
            else//tuneOff
            {
                cmdData.WriteUShort(3);
            }
            cmdData.WriteUShort(threshold);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x07;
            cmdData.WriteUShort(threshold);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Low-threshold counterpart under subcommand 0x07, with the same state-to-word mapping as
        // the high threshold: 0 to 2, 1 to 1, otherwise 3.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x07;
            if (state == 0)//standard or variable mode
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)//tuneOn
            {
                cmdData.WriteUShort(1);
            }
            else//tuneOff
            {
                cmdData.WriteUShort(3);
            }
            cmdData.WriteUShort(threshold);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Sends just the count. SetMaxTuningCountPulsing uses the same subcommand and adds a
        // trailing short of 1.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(count);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The frame matches SetMaxTuningCount apart from the extra trailing short 1 after the
        // count.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(count);
            cmdData.WriteShort(1);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Sends the ignition mode as a single ushort under subcommand 0x0f.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x0f;
            cmdData.WriteUShort(mode);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
    
        // The lock mode and output mode setters each send one ushort under their own subcommands,
        // 0x10 and 0x14.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x10;
            cmdData.WriteUShort(LockMode);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The step size is sent as a uint, unlike most 0x76 parameters, which are ushorts.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x11;
            cmdData.WriteUInt(stepSize);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x14;
            cmdData.WriteUShort(OutputMode);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The plain form sends only the time. The overload adds the state word in front, using the
        // same 0-to-2, 1-to-1, otherwise-3 mapping.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x16;
            cmdData.WriteUShort(time);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Shares subcommand 0x16 with the plain form. The payload is the mapped state word, then
        // the time.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x16;
            if (state == 0)//standard or variable mode
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)//tuneOn
            {
                cmdData.WriteUShort(1);
            }
            else//tuneOff
            {
                cmdData.WriteUShort(3);
            }
            cmdData.WriteUShort(time);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The gain delay, IMD filter frequency and output phase offset setters each send a single
        // ushort under their own subcommands: 0x17, 0x2b and 0x2c.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x17;
            cmdData.WriteUShort(delay);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x2b;
            cmdData.WriteUShort(frequency);
            return Comm.Execute(cmdData, true);
        }
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x2c;
            cmdData.WriteUShort(OutputPhaseOffset);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The coefficient is signed and is written with WriteShort, so negative values are sent as
        // signed words.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x2d;
            cmdData.WriteShort(coeff);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // The user limit and fixed frequency memory modes each send one ushort, under subcommands
        // 0x31 and 0x33.
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(mode);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        // Both tuning-mode setters use subcommand 0x34. This one puts a leading word 1 before the
        // mode, while SetVariableToFixedTuningMode sends the mode alone.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x34;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        // Sends only the mode under subcommand 0x34, without the leading word 1 that
        // SetFixedToVariableTuningMode adds.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x34;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        // The DAC selection is written as one byte, followed by the filter time constant as a
        // uint.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x35;
            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Sends the whole dual-pulsing configuration in one frame. A leading short 1 comes first,
        // then the shared pulsing fields, then the state-one block, then the state-zero block. The
        // two state blocks have the same field order.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency, uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x36;
            cmdData.WriteShort(1);
            cmdData.WriteUShort(pulsingEnabled);
            cmdData.WriteUShort(pulsingDutyCycle);
            cmdData.WriteUInt(pulsingFrequency);
            cmdData.WriteUInt(stateOneSyncDelay);
            cmdData.WriteUInt(stateOneSetpoint);
            cmdData.WriteUShort(stateOneRegulationMode);
            // The ramp setpoint and ramp time slots are always sent as zero for both states, since
            // this method takes no parameters for them.
            cmdData.WriteUShort(0);//stateOneRampSetpoint
            cmdData.WriteUShort(0);//stateOneRampTime
            cmdData.WriteUShort(stateOneAutoFreqTuning);
            cmdData.WriteUInt(stateOneFixedFreq);
            cmdData.WriteUInt(stateOneTuningStartFreq);
            cmdData.WriteUInt(stateZeroSyncDelay);
            cmdData.WriteUInt(stateZeroSetpoint);
            cmdData.WriteUShort(stateZeroRegulationMode);
            cmdData.WriteUShort(0);//stateZeroRampSetpoint
            cmdData.WriteUShort(0);//stateZeroRampTime                     
            cmdData.WriteUShort(stateZeroAutoFreqTuning);
            cmdData.WriteUInt(stateZeroFixedFreq);
            cmdData.WriteUInt(stateZeroTuningStartFreq);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        // Sends a leading 1, the memory type, and a trailing 0, all as ushorts under subcommand
        // 0x37.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(type);
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
    }

    #endregion
}
