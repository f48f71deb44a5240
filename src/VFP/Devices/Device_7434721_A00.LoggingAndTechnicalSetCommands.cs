/*
 * Builds and sends the device's write-style commands over the AE bus: logging control, sweep-log
 * control, technical calibration values, fault and warning latching, CEX settings, EEPROM writes,
 * control-loop, pulsing, measurement-correction, PIN and configurable-ignition settings. Each
 * method creates an AEBusCmdData for a command byte, sets a subcommand where the command has one,
 * and appends its fields in a fixed order. It then passes the packet to Comm.Execute and returns
 * that call's int result unchanged. The only exceptions are a few input checks that return -1
 * before anything is sent, and the signed EEPROM write, which chains several commands and stops at
 * the first nonzero result.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Communication;
using VFP.Tools;
using VFP.Lib;

using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// 7434721 device class
    /// </summary>
    internal partial class Device_7434721_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, ISetpointDurationTableMultiLevelPulsing, IPowerReadoutSingleDualPulsing, IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing, IFrequencyReadoutQuadPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorMultiLevelPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IEasyButton
    {
        #region Internal Logging Methods

        // Command 0x57 subcommand 0x15 carries a byte selecting the log (0 here, 1 in the
        // communication-log methods), a byte selecting the action (0 = enable, 1 = reset, 2 =
        // restore defaults, 3 = memory mode, 4 = buffer mode, 5 = process status mask), then a
        // four-byte value. The methods in this region differ only in those three fields.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(0);
            // The flag goes out as a full four-byte unsigned value of 1 or 0, not as a single
            // byte, so the packet keeps the same length as the other 0x15 actions.
            if (enabled == true)
                transmitData.WriteUInt(1);
            else
                transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Identical to SetInternalLoggingEnabled except that the first byte is 1, which selects
        // the communication log instead of log 0.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(1);
            transmitData.WriteByte(0);
            if (enabled == true)
                transmitData.WriteUInt(1);
            else
                transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Action byte 1 with a value of 0. The NVSRAM variants below send the same log and action
        // bytes with a value of 1, so only that trailing value separates the two reset targets.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(1);
            transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Same reset frame as ResetInternalLogDataRAM, with the log selector set to 1.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(1);
            transmitData.WriteByte(1);
            transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Differs from ResetInternalLogDataRAM only in the final four-byte value, which is 1
        // instead of 0.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(1);
            transmitData.WriteUInt(1);

            return Comm.Execute(transmitData);
        }

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(1);
            transmitData.WriteByte(1);
            transmitData.WriteUInt(1);

            return Comm.Execute(transmitData);
        }

        // Action byte 2. The trailing value is fixed at 1 and carries no caller input.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(2);
            transmitData.WriteUInt(1);

            return Comm.Execute(transmitData);
        }

        // Communication-log counterpart of the default-restore: log selector 1, action 2, value 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(1);
            transmitData.WriteByte(2);
            transmitData.WriteUInt(1);

            return Comm.Execute(transmitData);
        }

        // Action byte 3. The caller's mode is forwarded as is, with no range check on this side,
        // so any value the device rejects comes back through the Execute result.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(3);
            transmitData.WriteUInt(mode);

            return Comm.Execute(transmitData);
        }

        // Same as SetInternalLoggingMemoryMode with the log selector set to 1.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(1);
            transmitData.WriteByte(3);
            transmitData.WriteUInt(mode);

            return Comm.Execute(transmitData);
        }

        // Action byte 4. As with the memory mode, the uint is passed through unchecked.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(4);
            transmitData.WriteUInt(mode);

            return Comm.Execute(transmitData);
        }

        // Buffer-mode action 4 aimed at log selector 1.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(1);
            transmitData.WriteByte(4);
            transmitData.WriteUInt(mode);

            return Comm.Execute(transmitData);
        }

        // Action byte 5. In the methods shown, it is sent only with log selector 0; there is no
        // communication-log variant.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x15;
            transmitData.WriteByte(0);
            transmitData.WriteByte(5);
            transmitData.WriteUInt(mask);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x16 sends one event definition: eight single-byte settings (enabled as a
        // bool), the command number, a length byte, and then the command data itself. The packet
        // length therefore varies with commandData.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents,
                                                    byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The check rejects more than 16 bytes with -1, and nothing is transmitted. An empty
            // array passes and sends a length of 0 with no data bytes. A null array throws here,
            // because Length is read first.
            if (commandData.Length > 16)
                return -1;

            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x16;
            transmitData.WriteByte(eventNumber);
            transmitData.WriteBool(enabled);
            transmitData.WriteByte(polarity);
            transmitData.WriteByte(listControl);
            transmitData.WriteByte(timeBase);
            transmitData.WriteByte(preTriggerEvents);
            transmitData.WriteByte(postTriggerEvents);
            transmitData.WriteByte(rfLoggingMode);
            transmitData.WriteByte(commandNumber);
            // The length is sent ahead of the bytes so the receiver can find the end of the
            // variable part. For example, a 3-byte commandData sends 3 followed by those 3 bytes.
            // The earlier check keeps the cast within the 16-or-fewer range.
            transmitData.WriteByte((byte)(commandData.Length));
            transmitData.WriteByteArray(commandData);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x17 is a port selector byte followed by an enable byte of 1 or 0. This
        // method uses selector 1, the flash-port method uses 2 and the Ethernet method uses 4.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x17;
            transmitData.WriteByte(1);
            if (enabled == true)
                transmitData.WriteByte(1);
            else
                transmitData.WriteByte(0);

            return Comm.Execute(transmitData);
        }

        // Same 0x17 frame with port selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x17;
            transmitData.WriteByte(2);
            if (enabled == true)
                transmitData.WriteByte(1);
            else
                transmitData.WriteByte(0);

            return Comm.Execute(transmitData);
        }

        // Same 0x17 frame with port selector 4; selector 3 is not used by any method shown.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x17;
            transmitData.WriteByte(4);
            if (enabled == true)
                transmitData.WriteByte(1);
            else
                transmitData.WriteByte(0);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x19 sends the caller's 16-bit status word alone, unmodified.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x19;
            transmitData.WriteUShort(RFDriveStatus);

            return Comm.Execute(transmitData);
        }

        #endregion

        #region Sweep Logging Methods
        // Subcommand 0x1b uses a two-byte selector followed by a four-byte value. The selectors
        // are 0 = freeze, 1 = single shot, 2 = reset, 3 = frequency-change trigger and 4 = PSync
        // input trigger. Boolean settings map to 1 or 0.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x1b;
            transmitData.WriteUShort(0);
            if (freeze == true)
                transmitData.WriteUInt(1);
            else
                transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x1b;
            transmitData.WriteUShort(1);
            if (enabled == true)
                transmitData.WriteUInt(1);
            else
                transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Selector 2 still needs the four-byte value field to keep the frame shape, so a fixed 0
        // is sent.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x1b;
            transmitData.WriteUShort(2);
            transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Selector 3 in the 0x1b frame, with 1 or 0 as the four-byte value.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x1b;
            transmitData.WriteUShort(3);
            if (enabled == true)
                transmitData.WriteUInt(1);
            else
                transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }

        // Selector 4 in the same 0x1b frame.
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AEBusCmdData transmitData = new AEBusCmdData(0x57);
            transmitData.SubCommand = 0x1b;
            transmitData.WriteUShort(4);
            if (enabled == true)
                transmitData.WriteUInt(1);
            else
                transmitData.WriteUInt(0);

            return Comm.Execute(transmitData);
        }
        #endregion

        
        #region Technical Settings

        // Subcommand 0x1d frames three 16-bit words: destination, a fixed zero and the offset.
        // SetCEXOutputPhaseCalibrationValue uses the same three-word shape under 0x33.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x1d;
            transmitData.WriteUShort(destination);
            transmitData.WriteUShort(0);
            transmitData.WriteUShort(offset);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x1e sends the destination and the two frequency words in parameter order;
        // their relative size is not checked here.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x1e;
            transmitData.WriteUShort(Destination);
            transmitData.WriteUShort(MinFrequency);
            transmitData.WriteUShort(MaxFrequency);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x20. The correction is signed, so negative values go out in their
        // two's-complement 16-bit form.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x20;
            transmitData.WriteUShort(Destination);
            transmitData.WriteUShort(Thermistor);
            transmitData.WriteShort(ResistanceCorrection);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x21 sends the destination word followed by the temperature as a 32-bit
        // scaled integer.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x21;
            transmitData.WriteUShort(Destination);

            // Dividing by 2^8 and then multiplying by 2^16 nets a multiplication by 256. For
            // example, 1.5 becomes 1.5 / 256 * 65536 = 384, so the device receives the value with
            // 8 fractional bits.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)Math.Pow(2, 8);
            ThermistorDeltaTemperature *= ((float)Math.Pow(2, 16));

            // Convert.ToInt32 rounds to the nearest integer, with ties going to even, so 0.5/256
            // scales to 0.5 and is sent as 0. Inputs of about 8388608 or more in magnitude scale
            // past the Int32 range, and the OverflowException is not caught here.
            transmitData.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x22 sends the destination word, two bytes of fixed-point offset and a
        // trailing zero word.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] offsetArray;

            try
            {
                // The conversion is done before the packet is built, so any exception from
                // ByteTools turns into a -1 return and nothing reaches the device.
                offsetArray = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x22;
            transmitData.WriteUShort(Destination);
            // Only the first two bytes of the converted array are sent, in the order ByteTools
            // returns them.
            transmitData.WriteByte(offsetArray[0]);
            transmitData.WriteByte(offsetArray[1]);
            transmitData.WriteUShort(0);

            return Comm.Execute(transmitData);
        }

        // Same layout and error handling as SetDCVoltageOffset, under subcommand 0x23.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] offsetArray;

            try
            {
                offsetArray = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x23;
            transmitData.WriteUShort(Destination);
            transmitData.WriteByte(offsetArray[0]);
            transmitData.WriteByte(offsetArray[1]);
            transmitData.WriteUShort(0);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x27 sends three words in order: FPGA selection, register offset and value.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x27;
            transmitData.WriteUShort(fpgaSelection);
            transmitData.WriteUShort(offset);
            transmitData.WriteUShort(value);

            return Comm.Execute(transmitData);
        }
        #endregion

        #region Masked Fault and Warning
        /// <summary>
        /// Clears NonVolatile Faults latched in the generator.
        /// </summary>
        public virtual int ClearNonVolatileFaults()
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            // Subcommand 0x30 needs a payload even though it has no options, so a single zero word
            // is sent.
            transmitData.SubCommand = 0x30;
            transmitData.WriteUShort(0);

            return Comm.Execute(transmitData);
        }

        /// <summary>
        /// Latch a fault NV or R only
        /// </summary>
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            // Shares subcommand 0x31 with SetWarningState. The parameters are declared code first,
            // but the packet carries latchState before code, so the write order here must not
            // follow the signature.
            transmitData.SubCommand = 0x31;
            transmitData.WriteUShort(0); // 0 = fault code, 1 = warning code

            transmitData.WriteUShort(latchState);  // Last good latch state for NV, any value for R
            transmitData.WriteUShort(code);   // Code number

            return Comm.Execute(transmitData);
        }

        /// <summary>
        /// Set warning latch state
        /// </summary>
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            // The frame is identical to SetFaultState except for the leading type word.
            transmitData.SubCommand = 0x31;
            transmitData.WriteUShort(1); // 0 = fault code, 1 = warning code

            transmitData.WriteUShort(latchState);  // 1 = latch warning state, 0 = unlatch warning state
            transmitData.WriteUShort(code);   // Code number

            return Comm.Execute(transmitData);
        }

        #endregion

        #region CEX settings

        // Subcommand 0x32 is two words, destination and then scale factor, with no zero word in
        // between, unlike the 0x1d and 0x33 frames.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x32;
            transmitData.WriteUShort(destination);
            transmitData.WriteUShort(scaleFactor);

            return Comm.Execute(transmitData);
        }

        // Subcommand 0x33 uses the destination, zero, value layout shared with
        // SetCEXPhaseOffsetCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 0x33;
            transmitData.WriteUShort(destination);
            transmitData.WriteUShort(0);
            transmitData.WriteUShort(value);

            return Comm.Execute(transmitData);
        }
        #endregion
        
        #region Clear DCLatchedFaultLog
        /// <summary>
        /// Clears FPGA faults latched in the generator.
        /// </summary>
        public virtual int ClearDCLatchedFaultLog()
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            // Subcommand 0x45 takes a single zero word, like the non-volatile fault clear.
            transmitData.SubCommand = 0x45;
            transmitData.WriteUShort(0);

            return Comm.Execute(transmitData);
        }
        #endregion

        
        #region Privileged Commands

        // The subcommand is written in decimal; 249 is 0xF9. The mode word is forwarded unchecked.
        public virtual int SetCalibrationMode(ushort mode)
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x57);
            transmitData.SubCommand = 249;
            transmitData.WriteUShort(mode);

            return Comm.Execute(transmitData);
        }
        #endregion
        
        #region Non-Communication Commands

        // Command 0x5a is a fixed-size frame: address, length, the data padded to 248 bytes, then
        // module ID, block offset, calibrated flag and the constants 3 and 0. This overload
        // performs the single write only, with no signature step.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // More than 248 bytes would not fit the fixed data area, so it is rejected with -1
            // before sending.
            if (data.Length > 248)
                return -1;

            AEBusCmdData transmitData = new AEBusCmdData((byte)0x5a);
            transmitData.WriteByte(address);
            transmitData.WriteByte((byte)(data.Length));
            transmitData.WriteByteArray(data);
            // The padding keeps the trailing fields at the same position in every frame. For
            // example, 10 data bytes get 238 zero bytes of filler.
            transmitData.WriteZeroFiller(248 - (data.Length));

            transmitData.WriteByte(moduleID); // Module ID
            transmitData.WriteByte(blockOffset); // Block offset
            transmitData.WriteBool(writeCalibrated);  // True to latch as calibrated
            transmitData.WriteByte(3);  // Factory entered calibrated writes
            transmitData.WriteByte(0);  // Page 0

            //Execute the write command
            int returnValue = Comm.Execute(transmitData);

            // Only the raw Execute result is returned; no read-back or signature follows.
            return returnValue;
        }

        /// <summary>
        /// Writes data to a flash block
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <param name="blockOffset">Block offset. The undivided (21 bits ) address (in bytes) in the device, based on the block offsets sizes in DeviceTypeInfo </param>
        /// <param name="address">Offset into the block</param>
        /// <param name="writeCalibrated">True if the block should be marked as calibrated</param>
        /// <param name="digitalSignatureAddr">Address to compute and write the digital signature at</param>
        /// <param name="data">Array of data to write</param>
        /// <returns>Return Value</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // The same 0x5a write runs first. If it returns 0, command 0xcc is sent to fetch block
            // information and command 0xbe reads the whole block back. AEUtility.SignTab then
            // processes that read buffer at digitalSignatureAddr, and the 16 bytes found there are
            // written back with a second 0x5a. A nonzero result from any step is returned at once,
            // after any earlier writes have already been applied.
            if (data.Length > 248)
                return -1;

            AEBusCmdData transmitData = new AEBusCmdData((byte)0x5a);
            transmitData.WriteByte(address);
            transmitData.WriteByte((byte)(data.Length));
            transmitData.WriteByteArray(data);
            transmitData.WriteZeroFiller(248 - (data.Length));

            transmitData.WriteByte(moduleID); // Module ID
            transmitData.WriteByte(blockOffset); // Block offset
            transmitData.WriteBool(writeCalibrated);  // True to latch as calibrated
            transmitData.WriteByte(3);  // Factory entered calibrated writes
            transmitData.WriteByte(0);  // Page 0

            // Write the block
            int returnValue = Comm.Execute(transmitData);

            // If we failed, return the failure
            if (returnValue != 0)
                return returnValue;

            // Get the write protect of the block
            transmitData = new AEBusCmdData((byte)0xcc);
            // The single argument 3 matches the constant 3 placed in the write frames.
            transmitData.WriteByte(3);
            returnValue = Comm.Execute(transmitData);

            if (returnValue != 0)
                return returnValue;
            

            byte[] blockInfo = new byte[6];
            // Only the first six bytes of the 0xcc reply are kept; they are passed to SignTab as
            // blockInfo.
            Array.Copy(transmitData.ReceivedData, blockInfo, 6);

            // Read the entire block
            transmitData = new AEBusCmdData((byte)0xbe);
            // The read targets the same module and block that were just written, so the signature
            // is computed over the updated contents, not only over the caller's data array.
            transmitData.WriteByte(moduleID);
            transmitData.WriteByte(blockOffset); // Block offset
            transmitData.WriteByte(3);

            returnValue = Comm.Execute(transmitData);

            if (returnValue != 0)
                return returnValue;

            // Calculate the input data signature
            returnValue = AEUtility.SignTab(transmitData.ReceivedData, (int)digitalSignatureAddr, blockInfo, 4);

            // SignTab's int result is treated like a command result: nonzero ends the method
            // without writing a signature.
            if (returnValue != 0)
                return returnValue;

            // Store the results
            byte[] outputInfo = new byte[16];
            // The 16 bytes are taken from the read buffer at digitalSignatureAddr after SignTab
            // has run on it. These bytes become the data for the signature write.
            Array.Copy(transmitData.ReceivedData, (int)digitalSignatureAddr, outputInfo, 0, 16);

            transmitData = new AEBusCmdData((byte)0x5a);
            transmitData.WriteByte(digitalSignatureAddr);
            // 0x10 is the 16-byte length of the signature. The 232 bytes of filler that follow
            // bring it to the same 248-byte data area used by the first write.
            transmitData.WriteByte(0x10);
            transmitData.WriteByteArray(outputInfo);
            transmitData.WriteZeroFiller(232);

            // Write the output
            transmitData.WriteByte(moduleID); // Module ID
            transmitData.WriteByte(blockOffset); // Block offset
            // The signature write always sends 0 for the calibrated flag, whatever writeCalibrated
            // was for the data write.
            transmitData.WriteByte(0);  // True to latch as calibrated
            transmitData.WriteByte(3);  // Factory entered calibrated writes
            transmitData.WriteByte(0);  // Page 0

            returnValue = Comm.Execute(transmitData);

            // This is the result of the signature write alone; the data write's success is implied
            // by reaching this point.
            return returnValue;
        }
        #endregion

        #region Control Loop
        /// <summary>
        /// Sets the value for the control loop
        /// </summary>
        public virtual int SetLoopControlMode(byte mode)
        {
            // Setup the transmit packet
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x5c);
            // Command 0x5c has no subcommand; the mode is the whole payload.
            transmitData.WriteByte(mode);

            return Comm.Execute(transmitData);
        }
        /// <summary>
        /// Set the pulse frequency
        /// </summary>
        public virtual int SetPulseFrequency(uint freq)
        {
            // Command 0x5d sends the frequency as a four-byte unsigned value with no range check.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x5d);
            transmitData.WriteUInt(freq);

            return Comm.Execute(transmitData);
        }
        /// <summary>
        /// Set the pulse duty cycle
        /// </summary>
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            // Command 0x60 sends the duty cycle as a single unchecked 16-bit word.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x60);
            transmitData.WriteUShort(dutyCycle);

            return Comm.Execute(transmitData);
        }
        #endregion

        #region Measurement Corrections
        /// <summary>
        /// Sets the measurement correction factors
        /// </summary>
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22,
                                                            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // Command 0x62 sends the destination and matrix bytes, then the four real coefficients
            // in K11, K12, K21, K22 order, then the four reactive coefficients in the same order.
            // The device reads them by position, so swapping arguments changes which matrix cell
            // is set.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x62);
            transmitData.WriteByte(destination);
            transmitData.WriteByte(matrix);
            transmitData.WriteShort(realK11);
            transmitData.WriteShort(realK12);
            transmitData.WriteShort(realK21);
            transmitData.WriteShort(realK22);

            transmitData.WriteShort(reacK11);
            transmitData.WriteShort(reacK12);
            transmitData.WriteShort(reacK21);
            transmitData.WriteShort(reacK22);

            return Comm.Execute(transmitData);
        }
        #endregion

        #region PIN Technical
        /// <summary>
        /// Sets the Personal ID Number (sent with every command to identify user)
        /// </summary>
        public override int SetPINNumber(string PIN)
        {
            // Command 0x63 carries the PIN in a field of 32 positions.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x63);
            transmitData.WriteString(PIN);
            // The filler count is 32 minus the PIN's character count, so a four-character PIN is
            // followed by 28 zero bytes.
            transmitData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(transmitData);
        }
        #endregion

        #region Configurable Ignition
        /// <summary>
        /// Configurable Ignition Frequency Step Minimum and Maximum Set
        /// </summary>
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // Command 0x76 groups the configurable-ignition settings by subcommand: 1 = step
            // minimum and 2 = step maximum (four-byte values), 3 = step-up gain and 4 = step-down
            // gain (two-byte values).
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 1;
            transmitData.WriteUInt(min);

            return Comm.Execute(transmitData);
        }
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            // Maximum step under subcommand 2. It is not compared with the minimum here.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 2;
            transmitData.WriteUInt(max);

            return Comm.Execute(transmitData);
        }
        public virtual int SetStepUpGain(ushort gain)
        {
            // Subcommand 3 carries the step-up gain as a 16-bit word.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 3;
            transmitData.WriteUShort(gain);

            return Comm.Execute(transmitData);
        }
        public virtual int SetStepDownGain(ushort gain)
        {
            // Subcommand 4 carries the step-down gain as a 16-bit word.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 4;
            transmitData.WriteUShort(gain);

            return Comm.Execute(transmitData);
        }
        #endregion

        #region Configurable Ignition Gamma Threshold Mode

        /// <summary>
        /// Change Gamma Threshold Settings without ramping
        /// </summary>
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            // This overload sends only the threshold under subcommand 6. The overload with a state
            // sends an extra stage word in front, so the two produce frames of different lengths.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 6;
            transmitData.WriteUShort(threshold);

            return Comm.Execute(transmitData);
        }

        /// <summary>
        /// Change Gamma Thresholds with stage settings without ramping
        /// </summary>
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            // The stage word is sent ahead of the threshold. Any state other than 0 or 1,
            // including negative numbers, falls through to 3. So state 2 sends 3, and state 0
            // sends 2.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 6;

            // Stage: 0 = Set for both low and high stage,1 = Set low stage only, 2 = Set high stage only
            if (state == 0)
                transmitData.WriteUShort((ushort)(2));
            else if (state == 1)
                transmitData.WriteUShort((ushort)(1));
            else
                transmitData.WriteUShort((ushort)(3));

            transmitData.WriteUShort(threshold);

            return Comm.Execute(transmitData);
        }

        /// <summary>
        /// Change Gamma Threshold settings without ramping
        /// </summary>
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            // Same single-value form as the high threshold, under subcommand 7.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 7;
            transmitData.WriteUShort(threshold);

            return Comm.Execute(transmitData);
        }

        /// <summary>
        /// Change Gamma Thresholds with stage settings without ramping
        /// </summary>
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            // Uses the same state-to-stage mapping as the high-threshold overload. For example,
            // state 1 sends 1 and state 5 sends 3.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 7;

            // Stage: 0 = Set for both low and high stage,1 = Set low stage only, 2 = Set high stage only
            if (state == 0)
                transmitData.WriteUShort((ushort)(2));
            else if (state == 1)
                transmitData.WriteUShort((ushort)(1));
            else
                transmitData.WriteUShort((ushort)(3));

            transmitData.WriteUShort(threshold);

            return Comm.Execute(transmitData);
        }
        #endregion

        #region Configurable Ignition Attempts
        public virtual int SetMaxTuningCount(ushort count)
        {
            // Subcommand 8 with only the count word.
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 8;
            transmitData.WriteUShort(count);

            return Comm.Execute(transmitData);
        }

        // Same subcommand 8 and count as SetMaxTuningCount. The extra signed word 1 appended after
        // the count is the only difference between the two frames.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData transmitData = new AEBusCmdData((byte)0x76);
            transmitData.SubCommand = 8;
            transmitData.WriteUShort(count);
            transmitData.WriteShort(1);

            return Comm.Execute(transmitData);
        }
        #endregion
    }
}
