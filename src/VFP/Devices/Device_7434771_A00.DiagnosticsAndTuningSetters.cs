/*
 * Sends diagnostic, calibration, logging, EEPROM and tuning settings to the device as bus command
 * frames. Most methods create one AEBusCmdData with a command number (87, 90, 92, 93, 96, 98, 99
 * or 118), set a sub-command where one command groups several settings, append fields in the order
 * the device reads them, and return the integer status of Comm.Execute. Several methods share a
 * sub-command and differ only by a leading selector value, so the selector and the field order
 * must be kept intact when editing. Two methods reject oversized arrays locally with -1 before
 * anything is sent. The signed WriteEEPROM overload chains four exchanges and stops at the first
 * nonzero status.
 */
using System;
using AECommLibrary;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.AutoRun;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.DualPulsing;

namespace VFP.Devices
{
    /// <summary>
    /// Summary description for family Device_7434771_A00.
    /// </summary>
    partial class Device_7434771_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend,
        IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging,
        IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor,
        IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase,
        IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile,
        IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region DataLogging
        // 0x57 => 87
        // 0x16 => 22
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl,
            byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, 
            byte[] commandData)
        {
            // Up to 16 command bytes are accepted; a longer array returns -1 without contacting
            // the device. A null array throws here because Length is read before anything else.
            if (commandData.Length > 16)
            {
                return (-1); // Invalid parameter(s)
            }

            // Fields go out in parameter order, with commandData's length written as one byte just
            // before its contents. Unlike WriteEEPROM, the array is not padded, so the frame grows
            // with it: a 3-byte commandData adds 4 bytes (length plus data), and an empty array
            // adds only the zero length byte.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(22);
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x17 => 23
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            // Sub-command 23 is shared by the three port setters. The first byte picks the port (1
            // here, 2 for the flash port, 4 for the Ethernet port) and the second byte carries the
            // state.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(23);
            cmd.WriteByte(1);
            // The state is written as an explicit 1 or 0 byte rather than through WriteBool as in
            // SetInternalLoggingEvent.
            if (enabled)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }            

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x17 => 23
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(23);
            // Selector 2 is the only difference from the host-port (1) and Ethernet-port (4)
            // setters; the rest of the frame is identical.
            cmd.WriteByte(2);
            if (enabled)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x17 => 23
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(23);
            // Selector 4 completes the set of port selectors 1, 2 and 4 used by these three
            // methods.
            cmd.WriteByte(4);
            if (enabled)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Sweep Log
        // 0x57 => 87
        // 0x1B => 27
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            // Sub-command 27 frames are a 16-bit selector followed by a 32-bit value. Selector 0
            // is the freeze flag, 1 is single-shot mode, 2 is reset and 3 is the frequency-change
            // trigger.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(27);
            cmd.WriteUShort(0);
            // The flag is sent as a 32-bit 1 or 0, the same width all four sweep-log selectors
            // use.
            if (freeze)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);    
        }

        // 0x57 => 87
        // 0x1B => 27
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(27);
            // Selector 1 of sub-command 27; only the selector differs from SetSweepLogFreeze.
            cmd.WriteUShort(1);
            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x1B => 27
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(27);
            // Reset takes no argument, but the 32-bit value field is still sent as 0 to keep the
            // selector-plus-value layout.
            cmd.WriteUShort(2);
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x1B => 27
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(27);
            // Selector 3 of sub-command 27, with the flag sent as a 32-bit 1 or 0.
            cmd.WriteUShort(3);
            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region CEX
        // 0x57 => 87
        // 0x1D => 29
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            // The layout is destination, a zero 16-bit word, then the offset.
            // SetCEXOutputPhaseCalibrationValue uses the same three-word layout under sub-command
            // 51, while the amplitude scale factor setter has no middle word.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(29);
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region DC Section
        // 0x57 => 87
        // 0x27 => 39
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            // Three 16-bit words go out in order: FPGA selection, register offset, value. No range
            // is checked here, so the caller must supply valid values.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(39);
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Masked Faults
        // 0x57 => 87
        // 0x30 => 48
        public virtual int ClearNonVolatileFaults()
        {
            // The only payload is a single zero word.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(48);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // 0x57 => 87
        // 0x31 => 49
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            // Sub-command 49 serves both faults and warnings, and the leading word is 0 for this
            // fault variant. latchState is written before code, the reverse of the parameter
            // order.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(49);
            cmd.WriteUShort(0);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x31 => 49
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            // This frame matches SetFaultState except for the leading 1.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(49);
            cmd.WriteUShort(1);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);

            return Comm.Execute(cmd, true);
        }
        #endregion

        // 0x57 => 87
        // 0x32 => 50
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            // Two words are sent, destination then scale factor. Unlike the phase offset and phase
            // calibration setters, there is no reserved word between them.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(50);
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x33 => 51
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            // Uses the same destination, zero, value layout as SetCEXPhaseOffsetCalibration, but
            // under sub-command 51.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(51);
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        // 0x57 => 87
        // 0x45 => 69
        public virtual int ClearDCLatchedFaultLog()
        {
            // Sub-command 69 with a single zero word as its payload, the same shape as
            // ClearNonVolatileFaults under sub-command 48.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)(69);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        #region EEPROM
        // 0x57 => 87
        // 0x63 => 99
        public virtual int SetMuxSelect()
        {
            // The sub-command 99 methods send newline-terminated ASCII text instead of binary
            // fields; the leading letters select the operation.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)99;
            cmd.WriteString("M0" + "\n");
            return Comm.Execute(cmd, true);
        }

        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)99;
            // Sends the letter R followed by a newline and nothing else.
            cmd.WriteString("R" + "\n");
            return Comm.Execute(cmd, true);
        }

        public virtual int EraseConfig1()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)99;
            // EraseConfig1 and EraseConfig2 differ only in the second letter, C versus D, so the
            // strings must stay exactly as written.
            cmd.WriteString("EC" + "\n");
            return Comm.Execute(cmd, true);
        }

        public virtual int EraseConfig2()
        {
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)99;
            cmd.WriteString("ED" + "\n");
            return Comm.Execute(cmd, true);
        }

        // 'P':program char(s), format iiiiiiiiiiiiiiiii,
        //    iii = hex ASCII representation of binary DMA configuration code
        public virtual int ProgramHexRecord(string hexString)
        {
            // The record is built by three writes: the letter P, the caller's hex text unchanged,
            // and a newline. hexString is not checked for length or characters, so it must already
            // be in the format described above.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)99;
            cmd.WriteString("P");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");
            return Comm.Execute(cmd, true);
        }

        // 'V':verify char(s), format iiiiii 
        //    iii = hex ASCII representation of binary DMA configuration code
        public virtual int VerifyHexRecord(string hexString)
        {
            // Built like ProgramHexRecord, with V as the leading letter instead of P.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)99;
            cmd.WriteString("V");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region EEPROM
        // 0x57 => 87
        // F9h    => 249
        public virtual int SetCalibrationMode(ushort mode)
        {
            // The sub-command is written as the hex literal 0xF9, the same 249 noted above. The
            // mode word is passed through unchecked.
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = (byte)0xF9;
            cmd.WriteUShort(mode);
            
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region EEPROM

        // 0x5A   => 90
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, 
            bool writeCalibrated, byte[] data)
        {
            // The data field is fixed at 248 bytes, so a longer array returns -1 and nothing is
            // sent. A null array throws on the Length read.
            if (data.Length > 248)
            {
                return (-1); // invalid parameter
            }

            // The frame is address, length byte, data padded with zeros to 248 bytes, then module,
            // block, calibrated flag, bus ID 3 and a trailing zero. For 10 data bytes the filler
            // is 248 - 10 = 238 zeros, so the padded data region is 248 bytes for any accepted
            // input.
            AEBusCmdData cmd = new AEBusCmdData(90);
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(3); // SPI bus ID
            cmd.WriteByte(0);

            // The status is returned unchanged; this overload writes the data without the
            // signature steps of the other overload.
            int ret = Comm.Execute(cmd, true);
            return ret;
        }

        // 0x5A => 90
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address,
            bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // Same 248-byte limit as the unsigned overload; nothing is sent when the check fails.
            if (data.Length > 248)
            {
                return (-1); // invalid parameter
            }

            // Step one is the same data write as the unsigned overload. If it fails, its status is
            // returned and no signing is attempted.
            AEBusCmdData cmd = new AEBusCmdData(90);
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(3); // SPI bus ID
            cmd.WriteByte(0);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return (ret);
            }

            // Step two sends command 0xCC for bus 3 and keeps the first six bytes of its reply in
            // field, which is later passed to SignTab. If the reply holds fewer than six bytes,
            // Array.Copy throws.
            cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(3); // SPI bus ID
            ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return (ret);
            }
            byte[] field = new byte[6];
            Array.Copy(cmd.ReceivedData, field, 6);

            // Step three sends command 0xBE with the module and block. It is issued after the data
            // write, so its reply is fetched after the new bytes were sent, and that reply buffer
            // is what SignTab receives.
            cmd = new AEBusCmdData(0xBE);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(3);

            ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return (ret);
            }

            // SignTab receives the step-three reply, the signature address, the six bytes from
            // step two and the literal 4. A nonzero result stops the sequence, leaving the data
            // already written by step one.
            ret = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, field, 4);
            if (ret != 0)
            {
                return (ret);
            }

            // Sixteen bytes are taken from the step-three reply starting at digitalSignatureAddr.
            // The reply must therefore extend at least 16 bytes past that address, or Array.Copy
            // throws.
            byte[] signature = new byte[16];
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, signature, 0, 16);

            // Step four writes those 16 bytes back at digitalSignatureAddr using the same 248-byte
            // padded layout (232 zero bytes of filler). The calibrated-flag byte is sent as 0 here
            // rather than as writeCalibrated.
            cmd = new AEBusCmdData(90);
            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte(16);
            cmd.WriteByteArray(signature);
            cmd.WriteZeroFiller(248 - 16);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0);
            cmd.WriteByte(3); // SPI bus ID
            cmd.WriteByte(0);

            // Any failure along the way returns the failing step's status, and earlier steps that
            // succeeded are not undone.
            ret = Comm.Execute(cmd, true);
            return ret;
        }
        #endregion

        #region Control Loop
        // 0x5C => 92
        public virtual int SetLoopControlMode(byte mode)
        {
            // Command 92 carries no sub-command, only the mode byte.
            AEBusCmdData cmd = new AEBusCmdData(92);
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }
        #endregion

        // 0x5D => 93
        public virtual int SetPulseFrequency(uint freq)
        {
            // Command 93 carries the frequency as one 32-bit value, with no sub-command and no
            // range check.
            AEBusCmdData cmd = new AEBusCmdData(93);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        // dutyCycle with format of ddd9
        // for example, ddd = 440; 4409 = 44%
        // 0x60 => 96
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            // The encoded value is sent as is, so the caller must convert a percentage to this
            // format.
            AEBusCmdData cmd = new AEBusCmdData(96);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        // 0x62 => 98
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // Two signed 2 by 2 matrices follow destination and matrix. The real terms come first
            // in K11, K12, K21, K22 order, then the reactive terms in the same order, making 16
            // bytes after the two header bytes.
            AEBusCmdData cmd = new AEBusCmdData(98);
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

        // 0x63 => 99
        public override int SetPINNumber(string PIN)
        {
            // this command contains an ASCII string with the PIN
            AEBusCmdData cmd = new AEBusCmdData(99);
            cmd.WriteString(PIN); // PIN number
            // The filler length is 32 minus the character count, so an 8-character PIN is followed
            // by 24 zero bytes and the field totals 32.
            cmd.WriteZeroFiller(32 - PIN.Length); // string terminated with ASCII NUL

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 01h    => 1
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // Sub-commands 1 and 2 of command 118 set the step bounds as 32-bit values. Nothing
            // here checks that the minimum stays below the maximum.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)1;
            cmd.WriteUInt(min);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 02h    => 2
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)2;
            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 03h    => 3
        public virtual int SetStepUpGain(ushort gain)
        {
            // The step-up and step-down gains use sub-commands 3 and 4, with a single 16-bit word
            // each.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)3;
            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 04h    => 4
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)4;
            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 06h    => 6
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            // This overload sends only the threshold; the overload taking a state inserts a
            // selector word first.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)6;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // state -> 0 = State0, 1 = State1, 2 = both
        // 0x76 => 118
        // 06h    => 6
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            // The selector word is not the state number. State 0 is sent as 2, state 1 as 1, and
            // any other value, including negatives or numbers above 2, is sent as 3 for both
            // states. For example, state 2 with threshold 500 sends 3 then 500.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)6; // High Threshold command
            if (state == 0) // for State0
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1) // for State1
            {
                cmd.WriteUShort(1);
            }
            else // for both
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 07h    => 7
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            // Matches the one-argument high threshold setter, but uses sub-command 7.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)7;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // state -> 0 = State0, 1 = State1, 2 = both
        // 0x76 => 118
        // 07h    => 7
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            // Uses the same state-to-selector mapping as the high-threshold overload: 0 becomes 2,
            // 1 stays 1, and anything else becomes 3.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)7; // Low Threshold command
            if (state == 0) // for State0
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1) // for State1
            {
                cmd.WriteUShort(1);
            }
            else // for both
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 08h    => 8
        public virtual int SetMaxTuningCount(ushort count)
        {
            // Sends only the count; SetMaxTuningCountPulsing shares sub-command 8 but adds a
            // second word.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)8;
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 08h    => 8
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            // A signed word of 1 is appended after the count, which is the only difference from
            // SetMaxTuningCount.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)8;
            cmd.WriteUShort(count);
            cmd.WriteShort(1); // Pulsing

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // Fh     => 15
        public virtual int SetIgnitionMode(ushort mode)
        {
            // Sub-command 15 (Fh), with the mode word passed through unchecked.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)15;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 10h    => 16
        public virtual int SetCexLockMode(ushort LockMode)
        {
            // The Cex lock and output modes use sub-commands 16 and 20, with a single word each.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)16;
            cmd.WriteUShort(LockMode);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 11h    => 17
        public virtual int SetScanStepSize(uint stepSize)
        {
            // The step size is sent as a 32-bit value, wider than the 16-bit mode and gain fields
            // of the neighbouring sub-commands.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)17;
            cmd.WriteUInt(stepSize);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 14h    => 20
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)20;
            cmd.WriteUShort(OutputMode);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 16h    => 22
        public virtual int SetTuningStepTime(ushort time)
        {
            // This overload sends only the time; the two-argument overload adds a selector word
            // before it.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)22;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 16h    => 22
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            // Uses the same state mapping as the gamma threshold overloads: 0 is sent as 2, 1 as
            // 1, and any other value as 3.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)22; // Tuning Step Time command
            if (state == 0) // for State 0
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1) // for State 1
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

        // 0x76 => 118
        // 17h    => 23
        public virtual int SetTuningGainDelay(ushort delay)
        {
            // Sub-command 23 carries the delay as a single 16-bit word.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)23;
            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 2Bh    => 43
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            // Sub-command 43 carries a single 16-bit frequency, narrower than the 32-bit
            // frequencies sent by SetPulseFrequency and the step bounds.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)43;
            cmd.WriteUShort(frequency);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 2Ch    => 44
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            // Sub-command 44. Unlike the CEX phase setters under command 87, this frame has no
            // destination word.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)44;
            cmd.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 2Dh    => 45
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            // The coefficient is signed, so negative corrections pass through as two's-complement
            // 16-bit values.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)45;
            cmd.WriteShort(coeff);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 31h    => 49
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            // Sub-commands 49 and 51, used here and by SetFixedFrequencyMemoryMode, each carry one
            // mode word.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)49;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 33h    => 51
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)51;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 34h    => 52
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            // Sub-command 52 is shared with SetVariableToFixedTuningMode. This method writes a
            // leading 1 before the mode, while the other writes the mode alone, so the same
            // sub-command is sent with two different frame lengths.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)52;
            cmd.WriteUShort(1); 
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 34h    => 52
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            // Only the mode word is sent here, without the leading 1 used by
            // SetFixedToVariableTuningMode.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)52; // Variable to Fixed
            cmd.WriteUShort(mode); // 0 for Blind fixed, 1 for verified fixed

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 35h => 53
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            // The DAC selector is one byte and the time constant is a 32-bit value.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)53;
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 36h => 54
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, 
            ushort pulsingDutyCycle,
            uint pulsingFrequency,
            uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode,
            ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq,
            uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode,
            ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            // The payload starts with a signed word of 1, then enable, duty cycle and frequency,
            // then a state-one block followed by a state-zero block. Each block is sync delay,
            // setpoint, regulation mode, two zero words, auto-tuning flag, fixed frequency and
            // tuning start frequency. The frame is therefore 2 + 2 + 2 + 4 = 10 bytes plus two
            // 24-byte blocks, 58 bytes in all.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)54;
            cmd.WriteShort(1); // Device Specific
            cmd.WriteUShort(pulsingEnabled);
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);
            // StateOne
            cmd.WriteUInt(stateOneSyncDelay);
            cmd.WriteUInt(stateOneSetpoint);
            cmd.WriteUShort(stateOneRegulationMode);
            // These two zero words sit between regulation mode and auto-tuning in both state
            // blocks. They must stay, or every later field shifts from its offset.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateOneAutoFreqTuning);
            cmd.WriteUInt(stateOneFixedFreq);
            cmd.WriteUInt(stateOneTuningStartFreq);
            // StateZero
            cmd.WriteUInt(stateZeroSyncDelay);
            // State zero is laid out exactly like state one, and the two blocks must stay in this
            // order.
            cmd.WriteUInt(stateZeroSetpoint);
            cmd.WriteUShort(stateZeroRegulationMode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateZeroAutoFreqTuning);
            cmd.WriteUInt(stateZeroFixedFreq);
            cmd.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(cmd, true);
        }

        // 0x76 => 118
        // 37h => 55
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // Three words are sent: a leading 1, the memory type, and a reserved zero.
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = (byte)55;
            cmd.WriteUShort(1);
            cmd.WriteUShort(type);
            cmd.WriteUShort(0); // reserved

            return Comm.Execute(cmd, true);
        }
    }
}
