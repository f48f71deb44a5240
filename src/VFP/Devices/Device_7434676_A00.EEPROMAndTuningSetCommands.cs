/*
 * Builds and sends generator commands through Comm, one AEBusCmdData packet per call, identified
 * by a command byte and often a subcommand. Setters append their arguments in a fixed order,
 * because the device reads the payload by position, and then return Comm.Execute's result code.
 * Getters run the command and decode ReceivedData only when that code is 0; otherwise they return
 * the code and leave any ref argument unchanged. The signed EEPROM write chains five steps: write
 * the data, request a hash, read the block back, validate it, and write the signature back,
 * stopping at the first nonzero result. Comm is the only state the methods share; each call builds
 * its own packet.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.HardwareTuning;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// A00 Device.
    /// </summary>
    partial class Device_7434676_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing,
                               IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
                               IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IFastIgnitionTuning, IFastIgnition, ISweepAutoFrequency,
                               IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput,
                               IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities,
                               IPowerLimitsCorrectionCoeff, IPowerLimits,
                               IReflectedPowerTimerSimple, 
                               ISetPointRamping,
                               IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
                               INetwork,
                               IWatchdog,
                               IPINReadOnly,
                               IHardwareFineTuning,
                               IAutoRun,
                               IPINEdit,
                               IPerformanceMonitorStatistics,
                               IFanOperation4, IFanSpeed, IFanSmokeDetector2,
                               ILEDPanel,
                               IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
                               IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                               ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
                               IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
                               IMeasurementData, IMeasurementCorrectionFactors,
                               IMaskedFaultsNVSetState, IMaskedFaultsNV, IResetStatistics,
                               IRegisterEditor, IDCSectionFPGA,
                               IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, 
                               IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
                               IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                               IIMDControl, IRampingMemoryMode, ISerialPort,
                               IRecipe, IEditRecipeFinalOutput, IEditRecipe,
                               ICexControl, IUserReadbackFilterConfig,
                               IUserCardLowScale,
                               IRealTimeClock,
                               IAutoStabilityExtended, IAutoStability,
                               IEEPROMDigitalSignature, IEEPROM,
                               ILogging, ISmithChart, IMonitor,
                               IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                               ISweepLog,
                               IStatisticsDisplay,
                               IStatisticsSampleParams,
                               ITuningLog,
                               IEasyButton

    {
#region IFaultAndWarningLog
        // Sends command 0x57, subcommand 0x31, with three ushort fields in this order: a constant
        // 1, latchState, then code. The field order is the wire layout, so swapping the two writes
        // below would send the mask in the code slot.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x57);
            commandObject.SubCommand = 0x31;
            // The leading field is always 1 and callers cannot change it, so only the mask and the
            // code vary.
            commandObject.WriteUShort(1);
            commandObject.WriteUShort(latchState); // setting bits here will latch warnings
            commandObject.WriteUShort(code);  // 0 will latch all warnings
            return Comm.Execute(commandObject, true);

        }
#endregion

#region Cex Control
        // 87 decimal is 0x57, the same command byte used by SetWarningState. Only the subcommand
        // (0x32) and the 4-byte payload of destination then scaleFactor distinguish this request.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)87);
            commandObject.SubCommand = 0x32;
            commandObject.WriteUShort(destination);
            commandObject.WriteUShort(scaleFactor);
            return Comm.Execute(commandObject, true);
        }

        // Unlike the amplitude setter, this one inserts a zero ushort between destination and
        // value, giving a 6-byte payload. Removing that write would shift value into the second
        // field.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)87);
            commandObject.SubCommand = 0x33;
            commandObject.WriteUShort(destination);
            commandObject.WriteUShort(0);
            commandObject.WriteUShort(value);
            return Comm.Execute(commandObject, true);
        }
#endregion

#region IMaintenanceFaultLog
        // The unused argument is still written, so the payload is two zero bytes rather than
        // empty.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)87);
            commandObject.SubCommand = 0x45;
            commandObject.WriteUShort(0);  // Arg1 - not used
            return Comm.Execute(commandObject, true);
        }
#endregion

#region IROM

        // Shares command 0x57 with the calibration and log setters above; subcommand 0xF9 carries
        // a single ushort mode.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x57);
            commandObject.SubCommand = 0xF9;
            commandObject.WriteUShort(mode);
            return Comm.Execute(commandObject, true);
        }

        // Sends command 0x5A as a fixed-size frame: address byte, length byte, a 248-byte data
        // area, then moduleID, blockOffset, the writeCalibrated flag and two constant bytes. No
        // hash or signature is refreshed; the overload below does that.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // The data area is exactly 248 bytes, so longer input returns -1 before anything is
            // sent. The guard also keeps the filler count below from going negative.
            if (data.Length > 248)
                return -1;

            AEBusCmdData commandObject = new AEBusCmdData((byte)0x5A);
            commandObject.WriteByte(address);
            // The cast to byte cannot truncate, because the guard limits the length to 248.
            commandObject.WriteByte((byte)data.Length);
            commandObject.WriteByteArray(data);
            // Pads the data area to a constant size whatever the input length. For example, 10
            // data bytes are followed by 238 zero bytes.
            commandObject.WriteZeroFiller(248 - data.Length); //zero fill the remainder

            commandObject.WriteByte(moduleID);
            commandObject.WriteByte(blockOffset);
            commandObject.WriteBool(writeCalibrated);
            // Both trailing bytes are fixed, and both WriteEEPROM overloads write them
            // identically.
            commandObject.WriteByte(0x03);
            commandObject.WriteByte(0x00);

            int ret = Comm.Execute(commandObject, true);
            return ret;
        }

        // Same data frame as the overload above, followed by four more bus steps. Each nonzero
        // result returns at once, so a failure after the first step leaves the new data written
        // but the signature not written back.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, 
                                       byte digitalSignatureAddr, byte[] data)
        {
            // Same 248-byte limit as the unsigned overload; -1 means nothing was sent.
            if (data.Length > 248)
                return -1;

            //Create and execute the EEPROM Data Write command
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x5A);
            commandObject.WriteByte(address);
            commandObject.WriteByte((byte)data.Length);
            commandObject.WriteByteArray(data);
            commandObject.WriteZeroFiller(248 - data.Length); //zero fill the remainder

            commandObject.WriteByte(moduleID);
            commandObject.WriteByte(blockOffset);
            commandObject.WriteBool(writeCalibrated);
            commandObject.WriteByte(0x03);
            commandObject.WriteByte(0x00);

            // Stops before any hash work if the data write itself failed.
            int ret = Comm.Execute(commandObject, true);
            if (ret != 0)
                return ret;

            //Create and execute command to calculate the new Hash for the EEPROM block
            commandObject = new AEBusCmdData((byte)0xCC);
            commandObject.WriteByte(0x03);
            ret = Comm.Execute(commandObject, true);
            if (ret != 0)
                return ret;

            //Copy the signature received from the command above
            byte[] receivedSignature = new byte[6];
            // Copies the first six reply bytes before commandObject is reassigned to the read-back
            // command. Array.Copy throws if the reply holds fewer than six bytes.
            Array.Copy(commandObject.ReceivedData, receivedSignature, 6);

            //Create and execute command to read back the EEPROM data block
            commandObject = new AEBusCmdData((byte)0xBE);
            commandObject.WriteByte(moduleID);
            commandObject.WriteByte(blockOffset);
            commandObject.WriteByte(0x03);              //Read all 256
            ret = Comm.Execute(commandObject, true);
            if (ret != 0)
                return ret;

            //Validate received signature with received data as expected by the generator
            ret = AEUtility.SignTab(commandObject.ReceivedData, digitalSignatureAddr, receivedSignature, 4);
            if (ret != 0)
                return ret;

            //Extract the 16-byte signature from the data block
            byte[] signatureData = new byte[16];
            // Takes 16 bytes starting at digitalSignatureAddr from the read-back block; that
            // address plus 16 must lie within ReceivedData or Array.Copy throws. For
            // SetPINNumber's address 24, this copies bytes 24 through 39.
            Array.Copy(commandObject.ReceivedData, digitalSignatureAddr, signatureData, 0, 16);

            //Create and execute command to write back the signature into the EEPROM
            commandObject = new AEBusCmdData((byte)0x5A);
            commandObject.WriteByte(digitalSignatureAddr);
            commandObject.WriteByte(16);
            commandObject.WriteByteArray(signatureData);
            commandObject.WriteZeroFiller(232);

            commandObject.WriteByte(moduleID);
            commandObject.WriteByte(blockOffset);
            // The writeCalibrated slot is written here as a plain 0x00 byte, so the signature
            // write is never flagged as calibrated, whatever the caller passed for the data write.
            commandObject.WriteByte(0x00);
            commandObject.WriteByte(0x03);
            commandObject.WriteByte(0x00);

            // The overall result is that of this last write; every earlier step has already
            // returned 0 to get here.
            ret = Comm.Execute(commandObject, true);
            return ret;
        }
#endregion

#region IEditRecipe

        // Command 0x5C has no subcommand; its payload is the single mode byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x5C);
            commandObject.WriteByte(mode);
            return Comm.Execute(commandObject, true);
        }
#endregion

        // The frequency goes out as a 4-byte uint under command 0x5D, with no range check here.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x5D);
            commandObject.WriteUInt(freq);
            return Comm.Execute(commandObject, true);
        }

        // Command 0x60 with a 2-byte duty cycle; any scaling of the value is left to the caller.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x60);
            commandObject.WriteUShort(dutyCycle);
            return Comm.Execute(commandObject, true);
        }

        // Command 0x62 carries destination and matrix bytes, then eight signed 16-bit
        // coefficients, 18 bytes in all: the real set first, then the reac set, each in K11, K12,
        // K21, K22 order. All eight parameters are short, so passing them in the wrong order
        // compiles and silently sends the wrong coefficients.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
                                                           short realK11, short realK12,
                                                           short realK21, short realK22,
                                                           short reacK11, short reacK12,
                                                           short reacK21, short reacK22)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x62);
            commandObject.WriteByte(destination);
            commandObject.WriteByte(matrix);
            commandObject.WriteShort(realK11);
            commandObject.WriteShort(realK12);
            commandObject.WriteShort(realK21);
            commandObject.WriteShort(realK22);
            commandObject.WriteShort(reacK11);
            commandObject.WriteShort(reacK12);
            commandObject.WriteShort(reacK21);
            commandObject.WriteShort(reacK22);
            return Comm.Execute(commandObject, true);
        }

        // Pads the PIN with spaces to 32 characters and stores it through the signed WriteEEPROM:
        // module 67, block offset 0, address 40, not calibrated, signature at 24. For example,
        // "1234" becomes "1234" plus 28 spaces, 32 bytes written from address 40. PadRight never
        // truncates, and Encoding.Default may use more than one byte per character, so a long or
        // non-ASCII PIN can give more than 32 bytes and hit the 248-byte limit. A null PIN throws
        // before anything is sent.
        public override int SetPINNumber(string PIN)
        {
            return WriteEEPROM((byte)67, 0x00,
                                (byte)40,
                                false, (byte)24, 
                                Encoding.Default.GetBytes(PIN.PadRight(32)));
        }
#region IFrequencyStep
        // Every setter from here through SetRFBiasDACOffset uses command 0x76 and differs only by
        // subcommand and payload. Subcommand 0x01 takes the minimum step as a 4-byte uint.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x01;
            commandObject.WriteUInt(min);

            return Comm.Execute(commandObject, true);
        }

        // Minimum and maximum go in separate requests under subcommands 0x01 and 0x02. Nothing
        // here checks that the minimum is at or below the maximum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x02;
            commandObject.WriteUInt(max);

            return Comm.Execute(commandObject, true);
        }

        // Subcommands 0x03 (up) and 0x04 (down) each take a single 2-byte gain.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x03;
            commandObject.WriteUShort(gain);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x04;
            commandObject.WriteUShort(gain);

            return Comm.Execute(commandObject, true);
        }
#endregion

        // The high (0x06) and low (0x07) thresholds are sent independently, and their order is not
        // checked here.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x06;
            commandObject.WriteUShort(threshold);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x07;
            commandObject.WriteUShort(threshold);

            return Comm.Execute(commandObject, true);
        }

#region ITuningParameters
        // Subcommand 0x08 with a single ushort.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x08;
            commandObject.WriteUShort(count);

            return Comm.Execute(commandObject, true);
        }

        // Uses the same subcommand 0x08 as SetMaxTuningCount. The only difference in what is sent
        // is the extra leading flag field, which makes the payload 4 bytes instead of 2.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x08;
            commandObject.WriteShort(0x01); // INIS FLAG, 1: INIS, 0: Cellf
            commandObject.WriteUShort(count);

            return Comm.Execute(commandObject, true);
        }
#endregion
        // Subcommand 0x0F, one ushort mode.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x0F;
            commandObject.WriteUShort(mode);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x10, one ushort lock mode.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x10;
            commandObject.WriteUShort(LockMode);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x11 takes a 4-byte uint, unlike the 2-byte neighbours around it.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x11;
            commandObject.WriteUInt(stepSize);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x14, one ushort.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x14;
            commandObject.WriteUShort(OutputMode);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x15 sets the mode, separately from the threshold values sent at 0x06 and
        // 0x07.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x15;
            commandObject.WriteUShort(mode);

            return Comm.Execute(commandObject, true);
        }

        // Subcommands 0x16 (step time) and 0x17 (gain delay) each carry one ushort.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x16;
            commandObject.WriteUShort(time);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x17;
            commandObject.WriteUShort(delay);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x2B, one ushort frequency.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2B;
            commandObject.WriteUShort(frequency);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x2C, one ushort offset.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2C;
            commandObject.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(commandObject, true);
        }

        // The coefficient is written as a signed short, so negative values go out in two's
        // complement, -1 being 0xFFFF.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2D;
            commandObject.WriteShort(coeff);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x2F is shared by eight auto-stability setters. A leading ushort from 1 to 8
        // selects the parameter and the value follows, so each call changes exactly one parameter;
        // 1 is the mode.
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0001);
            commandObject.WriteUShort(StabilityMode);

            return Comm.Execute(commandObject, true);
        }

        // Selector 2 of subcommand 0x2F.
        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0002);
            commandObject.WriteUShort(StartDelay);

            return Comm.Execute(commandObject, true);
        }

        // Selectors 3 (enter) and 4 (exit) are sent independently; no ordering between the
        // thresholds is enforced here.
        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0003);
            commandObject.WriteUShort(EnterThreshold);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0004);
            commandObject.WriteUShort(ExitThreshold);

            return Comm.Execute(commandObject, true);
        }

        // Selector 5 of subcommand 0x2F.
        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0005);
            commandObject.WriteUShort(rampRate);

            return Comm.Execute(commandObject, true);
        }
        // Selector 6 of subcommand 0x2F.
        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0006);
            commandObject.WriteUShort(stepSize);

            return Comm.Execute(commandObject, true);
        }

        // Selectors 7 and 8 carry the two tuning thresholds.
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0007);
            commandObject.WriteUShort(threshold);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x2F;
            commandObject.WriteUShort(0x0008);
            commandObject.WriteUShort(threshold);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x34 prefixes the mode with a fixed selector of 1.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x34;
            commandObject.WriteUShort(0x0001);
            commandObject.WriteUShort(mode);

            return Comm.Execute(commandObject, true);
        }

        // The payload is 5 bytes: the DAC byte, then the time constant as a 4-byte uint.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x35;
            commandObject.WriteByte(UserReadbackDAC);
            commandObject.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(commandObject, true);
        }

        // Unlike its neighbours this method and SetFastIgnitionRampTime are not virtual, so
        // derived device classes cannot override them. Subcommand 0x3E carries one ushort.
        public int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x3E;
            commandObject.WriteUShort(SweepTime);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x3F, one ushort.
        public int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x3F;
            commandObject.WriteUShort(RampTime);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x42 uses selector 1 for the timeout and selector 2 for the threshold, each
        // sent in its own request.
        public virtual int SetReflectedFaultTimeout(ushort FaultTimeout)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x42;
            commandObject.WriteUShort(0x0001);
            commandObject.WriteUShort(FaultTimeout);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x42;
            commandObject.WriteUShort(0x0002);
            commandObject.WriteUShort(FaultThreshold);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x43, one ushort mode.
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x43;
            commandObject.WriteUShort(mode);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x45 uses selector 1 for the frequency threshold and 2 for the duty-cycle
        // threshold.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x45;
            commandObject.WriteUShort(1);
            commandObject.WriteUShort(threshold);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x45;
            commandObject.WriteUShort(2);
            commandObject.WriteUShort(threshold);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x48, one ushort.
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x48;
            commandObject.WriteUShort(UserCardLowScale);

            return Comm.Execute(commandObject, true);
        }

        // Subcommands 0x4A (rate) and 0x4B (count) both prefix the value with a fixed 1, as the
        // inline comments mark.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x4A;
            commandObject.WriteUShort(1); // AE Mode
            commandObject.WriteUShort(rate);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x4B;
            commandObject.WriteUShort(1); // AE Mode
            commandObject.WriteUShort(count);

            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x4C uses a ushort selector (1 delay, 2 max count, 3 step time) followed by a
        // 4-byte uint, giving 6-byte payloads.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x4C;
            commandObject.WriteUShort(0x0001);
            commandObject.WriteUInt(delay);
            return Comm.Execute(commandObject, true);
        }

        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x4C;
            commandObject.WriteUShort(0x0002);
            commandObject.WriteUInt(count);
            return Comm.Execute(commandObject, true);
        }

        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x4C;
            commandObject.WriteUShort(0x0003);
            commandObject.WriteUInt(time);
            return Comm.Execute(commandObject, true);
        }

        // Subcommand 0x8D sends power, actual level and desired level as three consecutive
        // ushorts, in that order.
        public virtual int SetHardwareFineTuningParams(ushort power, ushort actualLevel, ushort desiredLevel)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x8D;
            commandObject.WriteUShort(power);
            commandObject.WriteUShort(actualLevel);
            commandObject.WriteUShort(desiredLevel);

            return Comm.Execute(commandObject, true);
        }

        // The manual mode uses subcommand 0x12C and the offset that follows uses 0x12D, each with
        // a single ushort.
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x12C;
            commandObject.WriteUShort(mode);

            return Comm.Execute(commandObject, true);
        }

        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x76);
            commandObject.SubCommand = 0x12D;
            commandObject.WriteUShort(offset);

            return Comm.Execute(commandObject, true);
        }

#region Fault and Warning Log

        // Command 0x77 is sent with no payload at all.
        public virtual int ClearFaults()
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x77);
            return Comm.Execute(commandObject, true);
        }
#endregion

#region IResetStatistics

        // Command 0x7E with a single ushort index; the caller chooses which statistic is cleared.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x7E);
            commandObject.WriteUShort(index);

            return Comm.Execute(commandObject, true);
        }
#endregion

#region ISoftwareFirmwareVersion, IMotherboardDeviceHardwareInfo

        // Command 0x82 takes a one-byte selector and returns text. All ReceivedDataLength bytes
        // are decoded with Encoding.Default and trimmed of surrounding whitespace. On a nonzero
        // result firmwareNum keeps its incoming value.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x82);
            commandObject.WriteByte(0x03); //ColdFire Bootloader firmware Version Code = 3
            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            firmwareNum = Encoding.Default.GetString(commandObject.ReceivedData, 0, commandObject.ReceivedDataLength).Trim();
            return e;
        }

        // Same request as above with selector 4; the decoding and failure handling are identical.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x82);
            commandObject.WriteByte(0x04);  //Comm Card App firmware version code = 4
            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            firmwareNum = Encoding.Default.GetString(commandObject.ReceivedData, 0, commandObject.ReceivedDataLength).Trim();
            return e;
        }

        // Selector 5 of command 0x82.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x82);
            commandObject.WriteByte(0x05);  //Comm Card Bootloader firmware Version code = 5
            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            firmwareNum = Encoding.Default.GetString(commandObject.ReceivedData, 0, commandObject.ReceivedDataLength).Trim();
            return e;
        }

        // Selector 6 of command 0x82.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x82);
            commandObject.WriteByte(0x06);  //Comm Card FPGA firmware version code = 6
            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            firmwareNum = Encoding.Default.GetString(commandObject.ReceivedData, 0, commandObject.ReceivedDataLength).Trim();
            return e;
        }

#endregion

#region IPhaseOffsetCalibration

        // Command 0x84 with a zero byte. The first two reply bytes are read with BitConverter,
        // which uses the host's byte order.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x84);
            commandObject.WriteByte(0x00);
            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            PhaseOffset = BitConverter.ToUInt16(commandObject.ReceivedData, 0);
            return e;
        }
#endregion

        // Command 0x8A takes no payload; the first four reply bytes become the timeout.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x8A);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            timeout = BitConverter.ToUInt32(commandObject.ReceivedData, 0);
            return e;
        }

        // The out parameter is set to 0 first because C# requires it to be assigned on every path,
        // including the early error return.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x8B);
            commandObject.WriteByte(0x00);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            timer = BitConverter.ToUInt16(commandObject.ReceivedData, 0);
            return e;
        }

        // Command 0x8C with no payload; same out-parameter handling as GetWatchdogTimer, so the
        // value is 0 on failure.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x8C);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            time = BitConverter.ToUInt16(commandObject.ReceivedData, 0);
            return e;
        }

        #region Tuner Status
        // Commands 0x90 through 0x93 are consecutive, payload-free queries, each decoding a UInt32
        // from the first four reply bytes. The ref value stays unchanged on failure.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x90);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            frequency = BitConverter.ToUInt32(commandObject.ReceivedData, 0);
            return e;
        }

        // Command 0x91; same decoding as the minimum query.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x91);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            frequency = BitConverter.ToUInt32(commandObject.ReceivedData, 0);
            return e;
        }

        // Command 0x92; same decoding as the minimum query.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x92);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            frequency = BitConverter.ToUInt32(commandObject.ReceivedData, 0);
            return e;
        }

        // Command 0x93 reads the current frequency rather than a configured limit.
        public virtual int GetActualFrequency(ref uint frequency)
        {
            AEBusCmdData commandObject = new AEBusCmdData((byte)0x93);

            int e = Comm.Execute(commandObject, true);
            if (e != 0)
                return e;

            // Decoded as a 32-bit value, like the other tuning frequencies in this region.
            frequency = BitConverter.ToUInt32(commandObject.ReceivedData, 0);
            return e;
        }

        #endregion
    }//endclass Device_7434676_A00
}//endnamespace VFP.Devices
