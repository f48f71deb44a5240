/*
 * Builds binary command frames for the device's bus protocol and sends them through Comm.Execute,
 * handing back its integer status unchanged. Each method creates an AEBusCmdData with a command
 * code. For the shared FAST_COMMAND code it also sets a SubCommand, then writes the arguments in a
 * fixed order the device expects. The methods share no state beyond the Comm channel, so they can
 * be called in any order. The exception is the signed EEPROM write, which chains four exchanges:
 * write the data, read a key, read the block back, then write a fresh 16-byte signature. It stops
 * at the first nonzero status. Overloads that take an int state put a selector word in front of
 * the value; the plain overloads send only the value.
 */
using System;
using AECommLibrary;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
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
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;

namespace VFP.Devices
{
    partial class Device_7434693_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IColdplateWaterThermistor,
        IRFControlThermistor,
        IAmbientControlThermistor,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // 
        // EEPROM MEMORY MAP COMMANDS
        // 

        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, Boolean writeCalibrated, byte[] data)
        {
            // A null data array throws NullReferenceException here, before any frame is built.
            // More than 248 bytes returns -1 and sends nothing, because 248 is the fixed width of
            // the frame's data field.
            if (data.Length > 248)
                return -1;

            // The frame layout is: address, byte count, the data padded to 248 bytes, module ID,
            // block offset, the calibrated flag, then the constant bytes 3 and 0. The data field
            // is therefore the same size whatever data.Length is.
            AEBusCmdData cmd = new AEBusCmdData((byte)(AEBusCommand.WRITE_EEPROM));
            cmd.WriteByte(address);
            cmd.WriteByte(((byte)data.Length));
            cmd.WriteByteArray(data);
            // Pads the data field out to exactly 248 bytes. For example, 10 data bytes are written
            // as the count byte 10, the 10 bytes, and 238 zero bytes. An empty array gives a count
            // of 0 and 248 zeros.
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
 
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            // The status from Comm.Execute is returned as is, so the caller sees the transport's
            // own codes alongside the -1 used above for oversize data.
            int result = Comm.Execute(cmd, true);

            return result;
        }

        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, Boolean writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            int result = 0;
            // The same size rule as the unsigned overload applies: null data throws, and more than
            // 248 bytes returns -1 before any exchange.
            if (data.Length > 248)
                return -1;

            // The first step builds exactly the frame the unsigned overload sends, so both
            // overloads store the data the same way.
            AEBusCmdData cmd = new AEBusCmdData((byte)(AEBusCommand.WRITE_EEPROM));
            cmd.WriteByte(address);
            cmd.WriteByte(((byte)data.Length));
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            result = Comm.Execute(cmd, true);

            // Every step returns the first nonzero status at once. A later step therefore never
            // runs on the results of a failed earlier one.
            if (result != 0)
                return result;

            // Read the signature
            cmd = new AEBusCmdData((byte)(AEBusCommand.READ_DIGITAL_SIGNATURE));
            // Asks the device for the key material used in signing. The request carries the same
            // constant byte 3 that ends the EEPROM frames.
            cmd.WriteByte(3);
            result = Comm.Execute(cmd, true);

            if (result != 0)
                return result;

            // Only the first 6 received bytes are kept as the key. If the reply is shorter than 6
            // bytes, Array.Copy throws ArgumentException instead of returning a status.
            byte[] key = new byte[6];
            Array.Copy(cmd.ReceivedData, key, 6);

            // Sign the data
            cmd = new AEBusCmdData((byte)(AEBusCommand.READ_EEPROM));
            // The block is read back after the data write, so the signature is computed over the
            // block as the device now holds it, including the bytes just written. Writing first
            // and signing second is what makes the signature match the new contents.
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(3);
            result = Comm.Execute(cmd, true);

            if (result != 0)
            {
                return result;
            }

            // SignTab works on the received block buffer, with the signature position, the 6-byte
            // key and the constant 4. A nonzero result ends the method before any signature is
            // sent. The copy that follows relies on the signature having been placed into
            // cmd.ReceivedData at digitalSignatureAddr.
            result = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, key, 4);
            if (result != 0)
            {
                return result;
            }

            byte[] newSig = new byte[16];
            // Takes the 16 signature bytes from the signed buffer. For example, with
            // digitalSignatureAddr 224 it copies bytes 224 to 239, so the read-back block must
            // hold at least 240 bytes or Array.Copy throws ArgumentException.
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, newSig, 0, 16);

            // Write the new signature to the instrument
            cmd = new AEBusCmdData((byte)(AEBusCommand.WRITE_EEPROM));
            // The signature goes back as an ordinary EEPROM write at digitalSignatureAddr, with a
            // count of 16 and 232 zero bytes of padding. This keeps the 248-byte data field.
            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte(16);
            cmd.WriteByteArray(newSig);
            cmd.WriteZeroFiller(248 - 16);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // A literal 0 is written where the data write put the writeCalibrated flag, so the
            // signature write uses that value whatever the caller passed.
            cmd.WriteByte(0);
            cmd.WriteByte(3);
            cmd.WriteByte(0);
            // If this last write fails, the new data is already on the device but its signature
            // has not been rewritten. The status tells the caller which step the sequence reached.
            result = Comm.Execute(cmd, true);
            if (result != 0)
            {
                return result;
            }

            // Reaching this line means all four exchanges returned 0, so the method returns 0.
            return result;
        }

        // 
        // CONTROL COMMANDS
        // 

        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SEND_POWER_CONTROL_MODE);
            // The mode byte is sent unchecked; the device decides which values it accepts.
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SEND_PULSE_FREQUENCY);

            // The plain form sends only the 32-bit frequency. The tenths overload below uses the
            // same command code and tells the device apart by a leading byte.
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseFrequencyTenths(UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SEND_PULSE_FREQUENCY);
            // The 0x01 prefix is all that separates this frame from the plain SetPulseFrequency
            // frame. The value after it is the frequency in tenths, so 1234 would stand for 123.4
            // in the plain unit.
            cmd.WriteByte(0x01);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SEND_PULSE_DUTY_CYCLE);

            // This is the duty-cycle counterpart of the plain frequency frame: one 16-bit value
            // with no prefix.
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SEND_PULSE_DUTY_CYCLE);
            // As with the frequency, the 0x01 prefix marks the value as tenths under the same
            // command code.
            cmd.WriteByte( 0x01);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, Int16 realK11, Int16 realK12, Int16 realK21, Int16 realK22, Int16 reacK11, Int16 reacK12, Int16 reacK21, Int16 reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SEND_MEASUREMENT_CORRECTION_FACTORS);

            // The order is destination and matrix selectors, then the four real coefficients as
            // K11, K12, K21, K22, then the four reactive ones in the same order. Swapping
            // arguments silently loads the wrong matrix cell.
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


        // 
        // PIN COMMANDS
        // 

        public override int SetPINNumber(String PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SET_PIN);
            // The PIN field is padded by 32 minus PIN.Length. For example, a 6-character PIN gets
            // 26 zero fillers, so the field reaches 32 positions counted in characters.
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmd, true);
        }

        public override int SetPINNumber(UInt16 section, String PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.SET_PIN);
            // The sectioned overload puts a 16-bit section number ahead of the same padded
            // 32-position PIN field.
            cmd.WriteUShort(section);
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmd, true);
        }


        // 
        // FAST COMMANDS
        // 

        public virtual int SetFrequencyStepMinimum(UInt32 min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            // Every fast command shares the FAST_COMMAND code, and the SubCommand picks the
            // setting. Only the payload after it differs from method to method.
            cmd.SubCommand = (byte)FastCommand.SET_FREQ_STEP_MIN;

            // The minimum and maximum step are sent by separate commands. Nothing here checks that
            // the minimum is below the maximum.
            cmd.WriteUInt(min);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyStepMaximum(UInt32 max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FREQ_STEP_MAX;

            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            // The step-up and step-down gains are separate subcommands, each carrying a single
            // 16-bit gain.
            cmd.SubCommand = (byte)FastCommand.SET_FREQ_STEP_UP_GAIN;

            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FREQ_STEP_DOWN_GAIN;

            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_GAMMA_THRESH;

            // The plain overload sends the threshold alone, with no state selector word.
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetGammaThresholdHigh(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_GAMMA_THRESH;

            // The state is mapped to a selector word before the threshold: 0 gives 0x0002, 1 gives
            // 0x0001, and any other value, such as -1 or 5, gives 0x0003. For example, state 0
            // with threshold 500 sends 0x0002 then 500.
            if (state == 0)
            {
                cmd.WriteUShort(0x0002);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(0x0001);
            }
            else
            {
                cmd.WriteUShort(0x0003);
            }

            // The threshold always follows the selector, so the frame is two 16-bit words long.
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_GAMMA_THRESH_LOW;

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetGammaThresholdLow(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_GAMMA_THRESH_LOW;

            // The low threshold uses the same state-to-selector mapping as the high one: 0 gives
            // 0x0002, 1 gives 0x0001, and anything else gives 0x0003.
            if (state == 0)
            {
                cmd.WriteUShort(0x0002);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(0x0001);
            }
            else
            {
                cmd.WriteUShort(0x0003);
            }

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_MAX_TUNE_COUNT;

            // The non-pulsing form sends the count alone.
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetMaxTuningCountPulsing(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_MAX_TUNE_COUNT;

            cmd.WriteUShort(count);
            // The pulsing form is the same frame with a signed 16-bit 1 appended after the count.
            // That extra word is the only difference from SetMaxTuningCount.
            cmd.WriteShort(1);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_IGNITION_MODE;

            // The ignition mode word goes to the device unchecked.
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_CEX_LOCK_MODE;

            // The CEX lock mode and output mode below are separate subcommands, each carrying a
            // single 16-bit word.
            cmd.WriteUShort(LockMode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_SCAN_STEP_SIZE;

            // The scan step size is the one 32-bit value in this group of fast commands; the
            // neighbouring settings send 16-bit words.
            cmd.WriteUInt(stepSize);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_CEX_OUTPUT_MODE;

            cmd.WriteUShort(OutputMode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_TUNE_STEP_TIME;

            // The plain step-time overload sends the time with no state selector.
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_TUNE_STEP_TIME;

            // This uses the same mapping as the gamma thresholds: state 0 gives 0x0002, 1 gives
            // 0x0001, and any other value gives 0x0003. The time follows the selector.
            if (state == 0)
            {
                cmd.WriteUShort(0x0002);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(0x0001);
            }
            else
            {
                cmd.WriteUShort(0x0003);
            }

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_TUNE_GAIN_DELAY;

            // The tuning gain delay is a single 16-bit word.
            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetIMDFilterFrequency(UInt16 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_IMD_FILT_FREQ;

            // The IMD filter frequency is a single 16-bit word.
            cmd.WriteUShort(frequency);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_OUTPUT_PHASE_OFFSET;

            // The phase offset is sent unsigned. The power coefficient below is the signed case.
            cmd.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_USER_POWER_COEFF;

            // The coefficient is written as a signed 16-bit value, so negative corrections reach
            // the device as two's complement.
            cmd.WriteShort(coeff);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityMode(UInt16 StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            // All the auto-stability setters share one subcommand. The first word picks the
            // parameter, and the value follows. The enum is cast to byte before being widened to
            // 16 bits, so only its low 8 bits reach the device.
            cmd.WriteUShort((byte)AutoStabilityCommand.STABILITY_MODE);
            cmd.WriteUShort(StabilityMode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityStartDelay(UInt16 StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.START_DELAY);
            // Only the parameter selector word differs between these auto-stability setters; each
            // value is a single 16-bit word.
            cmd.WriteUShort(StartDelay);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityEnterThreshold(UInt16 EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.ENTER_THRESHOLD);
            cmd.WriteUShort(EnterThreshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityExitThreshold(UInt16 ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.EXIT_THRESHOLD);
            cmd.WriteUShort(ExitThreshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityRampRate(UInt16 rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.RAMP_RATE);
            // The ramp rate uses the same selector-then-value layout as the other auto-stability
            // setters.
            cmd.WriteUShort(rampRate);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityStepSize(UInt16 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.STEP_SIZE);
            cmd.WriteUShort(stepSize);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityTuningThreshold1(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.TUNE_THRESHOLD_1);
            // The two tuning thresholds are separate parameters under the same subcommand, told
            // apart by the selector word.
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetAutoStabilityTuningThreshold2(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_AUTO_STAB;

            cmd.WriteUShort((byte)AutoStabilityCommand.TUNE_THRESHOLD_2);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_TUNE_MEMORY_MODE;

            // The memory mode is a single 16-bit word under its own subcommand.
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetVariableToFixedTuningMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_VAR_TO_FIX_TUNING_MODE;

            // Both tuning-mode directions share one subcommand. This leading 0 makes the frame the
            // variable-to-fixed form, and the mode follows it.
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFixedToVariableTuningMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_VAR_TO_FIX_TUNING_MODE;

            // The leading 1 here is the only difference from SetVariableToFixedTuningMode.
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_USER_READBACK_FILTER_CONFIG;

            // The DAC selector is a single byte, followed by the 32-bit time constant.
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency,
                                                    uint state1SyncDelay, uint state1Setpoint, ushort state1RegulationMode, ushort state1AutoFreqTuning, uint state1FixedFreq, uint state1TuningStartFreq,
                                                    uint state0SyncDelay, uint state0Setpoint, ushort state0RegulationMode, ushort state0AutoFreqTuning, uint state0FixedFreq, uint state0TuningStartFreq,
                                                    uint state0MaxOnTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_MULTI_LEVEL_PULSING_PARAMS;
            // The sub-command selector is cast to byte and then written as a signed 16-bit word,
            // giving the pulse-table header.
            cmd.WriteShort((byte)PulseTableMapping.PULSE_PARAM_SUB_COMMAND);

            // pulse parameters
            cmd.WriteUShort(pulsingEnabled);
            // Assuming each value is written at its natural size, the frame is: a 2-byte header, 8
            // bytes of pulse parameters, a 24-byte block for state 1, a 24-byte block for state 0,
            // and 4 bytes of max on-time. That is 62 bytes in all.
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);

            // state 1 parameters
            cmd.WriteUInt(state1SyncDelay);
            // State 1 is sent before state 0, so the argument order matters.
            cmd.WriteUInt(state1Setpoint);
            cmd.WriteUShort(state1RegulationMode);
            // Two zero words sit between the regulation mode and the auto-tuning flag. None of the
            // arguments can set them.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0); // fill - ignored
            cmd.WriteUShort(state1AutoFreqTuning);
            cmd.WriteUInt(state1FixedFreq);
            cmd.WriteUInt(state1TuningStartFreq);

            // state 0 parameters
            cmd.WriteUInt(state0SyncDelay);
            // The state 0 block mirrors state 1 field for field, so both blocks keep the same
            // offsets.
            cmd.WriteUInt(state0Setpoint);
            cmd.WriteUShort(state0RegulationMode);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0); // fill - ignored
            cmd.WriteUShort(state0AutoFreqTuning);
            cmd.WriteUInt(state0FixedFreq);
            cmd.WriteUInt(state0TuningStartFreq);
            // The max on-time is written only after the state 0 block. State 1 has no counterpart.
            cmd.WriteUInt(state0MaxOnTime);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_DAQ_PARAM;

            // The fast DAQ setters share one subcommand, with a parameter selector word first.
            // Most of them then send a 16-bit value and a trailing 16-bit word.
            cmd.WriteUShort((UInt16)FastDAQParameter.MEMORY_TYPE);

            cmd.WriteUShort(type);

            // The trailing word is zero for the memory type.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_DAQ_PARAM;

            cmd.WriteUShort((UInt16)FastDAQParameter.TRIGGER_SOURCE);

            cmd.WriteUShort(source);

            // The trailing word is zero here. The threshold variant below fills this same slot
            // with its threshold.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_DAQ_PARAM;

            // This reuses the TRIGGER_SOURCE selector. It differs from SetFastDAQTriggerSource
            // only in sending the threshold in place of the trailing zero.
            cmd.WriteUShort((UInt16)FastDAQParameter.TRIGGER_SOURCE);

            cmd.WriteUShort(source);

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_DAQ_PARAM;

            cmd.WriteUShort((UInt16)FastDAQParameter.TRIGGER_POSITION);

            cmd.WriteUShort(position);

            // The trigger position frame follows the same selector, value, zero layout.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_DAQ_PARAM;

            cmd.WriteUShort((UInt16)FastDAQParameter.SAMPLE_RATE);

            // The sample rate is written as a 32-bit value with no trailing word, filling the
            // space the other parameters use for a value plus a trailing word.
            cmd.WriteUInt(rate);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_DAQ_CONTROL;

            // The three flags are ORed into one word, so several actions can be asked for in a
            // single frame. With all three false the word is 0.
            UInt16 config = 0;

            if (acquireData)
            {
                // For example, acquireData true and stopAcquisition true send ACQUIRE_DATA |
                // STOP_ACQUISITION. The device sees both bits together.
                config |= (UInt16)FastDAQControl.ACQUIRE_DATA;
            }
            if (forceTrigger)
            {
                config |= (UInt16)FastDAQControl.FORCE_TRIGGER;
            }
            if (stopAcquisition)
            {
                config |= (UInt16)FastDAQControl.STOP_ACQUISITION;
            }

            cmd.WriteUShort(config);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_DUAL_PULSING_DROOP;

            // The state 1 ramp time comes first, then the state 0 ramp time, then a zero word.
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_IGNITION_SWEEP_TIME;

            // The plain overload sends the sweep time with no state word.
            cmd.WriteUShort(SweepTime);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommand.FAST_COMMAND);
            cmd.SubCommand = (byte)FastCommand.SET_FAST_IGNITION_SWEEP_TIME;

            // This mapping differs from the gamma and step-time overloads. State 0 sends 0x0000,
            // and every other value, including negatives, sends 0x0001. For example, state 2 with
            // sweep time 100 sends 0x0001 then 100.
            if (state == 0)
            {
                cmd.WriteUShort(0x0000);
            }
            else
            {
                cmd.WriteUShort(0x0001);
            }

            // The sweep time always follows the state word, so the frame is two 16-bit words long.
            cmd.WriteUShort(SweepTime);

            return Comm.Execute(cmd, true);
        }



    }
}
