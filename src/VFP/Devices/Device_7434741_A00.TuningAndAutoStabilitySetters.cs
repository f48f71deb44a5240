/*
 * Builds and sends device commands that change tuning, pulsing, auto-stability, FastDAQ, PIN,
 * calibration and EEPROM settings. Each public method creates an AEBusCmdData for a command code,
 * writes payload fields in a fixed order and returns the int status from Comm.Execute unchanged.
 * Most setters share command 0x76 and pick a parameter with SubCommand. Several of them also write
 * a leading selector word ahead of the value. WriteEEPROM is the one multi-step method: it writes
 * data, requests a key, reads the block back, signs it and writes the signature, stopping at the
 * first nonzero status. No state is kept between calls apart from the shared Comm object.
 */
using System;
using System.Reflection;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.AutoRun;
using VFP.Lib;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434741_A00 : AEDevice,
            IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
            IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
            IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
            IBasicViewDualPulsing, IBasicViewStandard,
            IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
            ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
            IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip,
            IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
            IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent,
            IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
            IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
            IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
            IPowerLimitsCorrectionCoeff, IPowerLimits,
            ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
            IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
            ISerialPort, INetwork,
            IDeviceConfig,
            IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation,
            IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
            ICexControl,
            IRealTimeClock,
            IReflectedPowerTimer,
            IAutoStabilityExtended, IAutoStability,
            IDualPulsingParamConsolidated,
            IWatchdog,
            IIMDControl,
            IPINReadOnly,
            IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly,
            IPerformanceMonitorStatistics,
            IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
            ILEDPanel,
            IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
            IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
            ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
            IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
            IMeasurementData, IMeasurementCorrectionFactors,
            IMaskedFaultsNVSetState, IMaskedFaultsNV,
            IRegisterEditorDualPulsing, IDCSectionFPGA,
            IControlLoopGainZenteno,
            IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
            IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
            IEEPROMDigitalSignature, IEEPROM,
            ILogging,
            ISmithChart,
            IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
            IMonitor,
            IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
            ISweepLogWithPSync, ISweepLog,
            ITuningLog,
            IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
            IResetStatistics,
            IAutoRun,
            IConfigFile,
            IEasyButtonConfigFile, IEasyButton
    {
        // Writes up to 248 bytes into an EEPROM block and then stores a 16-byte digital signature
        // for that block. The steps are a data write (0x5a), a key request (0xcc), a block
        // read-back (0xbe), local signing with AEUtility.SignTab, and a signature write (0x5a).
        // Each step runs only if the one before it returned 0, so a failure partway leaves the
        // data written but unsigned. The method returns the first nonzero code, or the result of
        // the last write.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // 248 is the fixed size of the data field in the 0x5a payload. Larger arrays return -1
            // before anything is sent. A null array throws at data.Length.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0x5a);
            cmdData.WriteByte(address);          // Address
            cmdData.WriteByte((byte)data.Length);// Length
            cmdData.WriteByteArray(data);        // Data
            // Pads the data field to exactly 248 bytes so the trailer fields always sit at the
            // same offsets. For example, 10 data bytes get 238 zero bytes of filler, and 248 data
            // bytes get none.
            cmdData.WriteZeroFiller(248 - data.Length); // Zero Filler

            cmdData.WriteByte(moduleID);                 // Module ID of the write
            cmdData.WriteByte(blockOffset);              // Vertical block of the write
            cmdData.WriteBool(writeCalibrated);          // Calibration switch
            // The block size 3 sent here must match the 3 sent with 0xcc and 0xbe below, so that
            // the key, the read-back and the signature all refer to the same block layout.
            cmdData.WriteByte(3);                        // Block size
            cmdData.WriteByte(0);                        // Write counter ** Note: Obsolete. Leaving in for backwards compatibility. Always send 0 **
            
            int rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Requests the key used for signing. Only the first 6 bytes of the reply are kept. A
            // reply shorter than 6 bytes makes Array.Copy throw an ArgumentException instead of
            // returning a code.
            cmdData = new AEBusCmdData(0xcc);
            cmdData.WriteByte(3); // 2 for a 256 block. 3 for 512

            rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }
            byte[] key = new byte[6];
            Array.Copy(cmdData.ReceivedData, key, 6);

            // Reads back the block just written, addressed by the same module ID, block offset and
            // size. Its ReceivedData buffer is what gets signed next.
            cmdData = new AEBusCmdData(0xbe);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(3);

            rc = Comm.Execute(cmdData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Signs the read-back buffer with the 6-byte key, using digitalSignatureAddr as the
            // signature position. A nonzero result ends the method before any signature is
            // written.
            rc = AEUtility.SignTab(cmdData.ReceivedData, digitalSignatureAddr, key, 4);
            if (rc != 0)
            {
                return rc;
            }

            // The 16 bytes taken from the read-back buffer at digitalSignatureAddr become the
            // signature that is sent. If digitalSignatureAddr plus 16 runs past the end of the
            // buffer, Array.Copy throws.
            byte[] signature = new byte[16];
            Array.Copy(cmdData.ReceivedData, digitalSignatureAddr, signature, 0, 16);

            // The signature write keeps the same 248-byte data field as the first write: 16
            // signature bytes plus 232 bytes of filler.
            cmdData = new AEBusCmdData(0x5a);          // Execute 5Ah NV Write
            cmdData.WriteByte(digitalSignatureAddr);   // Signature Address
            cmdData.WriteByte(0x10);                   // Digital Signature Length
            cmdData.WriteByteArray(signature);         // Digital Signature
            cmdData.WriteZeroFiller(232);              // Zero Filler

            cmdData.WriteByte(moduleID);                  // Module ID of the write
            cmdData.WriteByte(blockOffset);               // Vertical block of the write
            // In this trailer the third field is an address offset of 0, where the data write sent
            // the calibration flag. Both trailers have five fields.
            cmdData.WriteByte(0);                         // Address Offset
            cmdData.WriteByte(3);                         // Block size
            cmdData.WriteByte(0);                         // Write counter ** Note: Obsolete. Leaving in for backwards compatibility. Always send 0 **

            rc = Comm.Execute(cmdData, true);
            return rc;
        }

        // Command 0x5c carries only the mode byte, which is passed through without any range
        // check.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5c);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        // Sends the frequency as a bare uint after command 0x5d, with no format byte.
        // SetPulseFrequencyTenths differs only by that leading byte.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5d);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            // Frequencies over 32MHz are sent in 0.1 Hertz format
            AEBusCmdData cmdData = new AEBusCmdData(0x5d);
            // The leading 1 selects the 0.1 Hz format. For example, 40 MHz is sent as 400,000,000,
            // which still fits in a uint.
            cmdData.WriteByte(1); // 0.1Hz
            cmdData.WriteUInt(frequency); // set pulsing frequency
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            // Command 0x60 with only the duty-cycle word. The tenths variant sends the same
            // command with a leading format byte.
            AEBusCmdData cmdData = new AEBusCmdData(0x60);
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData  cmdData = new AEBusCmdData(0x60);
            // Following the stated scale, 25.5% duty is sent as 2,550.
            cmdData.WriteByte(1); // 0.01% - dutyCycle 10,000 is 100%
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);
        }

        // Sends one 2x2 correction matrix for a destination through command 0x62. The four real
        // terms are written in the order K11, K12, K21, K22, followed by the four reactive terms
        // in the same order. Swapping arguments changes which coefficient the device receives.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
                                                       short realK11, short realK12, short realK21, short realK22,
                                                       short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x62);
            cmdData.WriteByte(destination);  // RF Sensor
            cmdData.WriteByte(matrix);       // Current/Fwd
            cmdData.WriteShort(realK11);     // current
            cmdData.WriteShort(realK12);     // v_correction
            cmdData.WriteShort(realK21);     // i_correction
            cmdData.WriteShort(realK22);     // v

            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);

            return Comm.Execute(cmdData, true);
        }

        // Sets the PIN for section word 256, which is the same word the two-argument overload
        // sends for section 0. The PIN is followed by zero filler of 32 minus its character count,
        // so an 8-character PIN gets 24 zero bytes.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x63);
            cmdData.WriteUShort(256); // Section 0 - Calibration
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmdData, true);
        }

        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x63);

	        // The section is offset by 256, so section 2 is sent as 258. The cast to ushort wraps:
	        // section 65280 is sent as 0.
	        cmdData.WriteUShort((ushort)(256 + section));
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommands 1 and 2 of 0x76 take the minimum and maximum frequency step as uint
	        // values. Subcommands 3 and 4 below take the up and down gains as ushort values.
	        cmdData.SubCommand = 1;
            cmdData.WriteUInt(min);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 2;
            cmdData.WriteUInt(max);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 3;
            cmdData.WriteUShort(gain);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 4;
            cmdData.WriteUShort(gain);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 6 with only the threshold. The overload below adds a leading state word.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 6;
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 6;
	        // Maps the caller's state to a device selector: state 0 sends 2, state 1 sends 1, and
	        // any other value (for example -1 or 2) sends 3. The same mapping is used for the low
	        // threshold and for the tuning step time.
	        if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 7;
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 7 follows the same layout as the high threshold: an optional state selector,
        // then the threshold word.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 7;
	        if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 8 with the count alone. The pulsing variant below sends the same subcommand
        // with a trailing state word.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 8;
	        cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 8;
	        cmdData.WriteUShort(count);
	        // Here the state word comes after the value and is always 1. In the gamma and
	        // step-time overloads, the selector comes before the value and is mapped from the
	        // state argument.
	        cmdData.WriteShort(1); // State 1 of dual pulsing.

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Single-word setters on 0x76: ignition mode uses 15, CEX lock mode 16, CEX output
	        // mode 20, gamma threshold mode 21 and tuning gain delay 23.
	        cmdData.SubCommand = 15;
	        cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 16;
	        cmdData.WriteUShort(LockMode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Unlike most single-value subcommands here, the scan step size (17) is written as a
	        // uint.
	        cmdData.SubCommand = 17;
	        cmdData.WriteUInt(stepSize);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 20;
	        cmdData.WriteUShort(OutputMode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 21;
	        cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 22;
	        cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        // Subcommand 22 with a leading state selector, mapped as 0 to 2, 1 to 1 and anything else
        // to 3.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 22;
	        if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 23;
	        cmdData.WriteUShort(delay);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommands 43 and 44 take unsigned words. Subcommand 45 below is the only
	        // single-value setter in this group that writes a signed short, so negative
	        // coefficients are sent as negative values.
	        cmdData.SubCommand = 43;
	        cmdData.WriteUShort(frequency);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 44;
	        cmdData.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 45;
	        cmdData.WriteShort(coeff);

            return Comm.Execute(cmdData, true);
        }

        // Every auto-stability setter uses subcommand 47 with a selector word ahead of the value:
        // 1 mode, 2 start delay, 3 enter threshold, 4 exit threshold, 5 ramp rate, 6 step size, 7
        // tuning threshold 1, 8 tuning threshold 2. Each call changes one setting.
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(1);
	        cmdData.WriteUShort(StabilityMode);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(2);
	        cmdData.WriteUShort(StartDelay);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(3);
	        cmdData.WriteUShort(EnterThreshold);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(4);
	        cmdData.WriteUShort(ExitThreshold);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(5);
	        cmdData.WriteUShort(rampRate);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(6);
	        cmdData.WriteUShort(stepSize);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(7);
	        cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

		public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 47;
	        cmdData.WriteUShort(8);
	        cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommand 51 takes the memory mode as a single word.
	        cmdData.SubCommand = 51;
	        cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommand 52 carries a direction selector ahead of the mode. This method sends 0,
	        // and SetFixedToVariableTuningMode sends 1; otherwise the payloads are identical.
	        cmdData.SubCommand = 52;
	        cmdData.WriteUShort(0);
	        cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 52;
	        cmdData.WriteUShort(1);
	        cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommand 53 writes a single byte for the DAC selection followed by a uint time
	        // constant.
	        cmdData.SubCommand = 53;
	        cmdData.WriteByte(UserReadbackDAC);
	        cmdData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(cmdData, true);
        }

        // Sends every dual-pulsing setting in one subcommand-54 payload. After the control type
        // come the enable flag, duty cycle and frequency, followed by a state-1 block and then a
        // state-0 block. Each block holds sync delay, setpoint, regulation mode, two zero words,
        // auto-tuning flag, fixed frequency and tuning start frequency, giving 20 fields in all.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled,
                                        ushort pulsingDutyCycle,
                                        uint pulsingFrequency,
                                        uint stateOneSyncDelay,
                                        uint stateOneSetpoint,
                                        ushort stateOneRegulationMode,
                                        ushort stateOneAutoFreqTuning,
                                        uint stateOneFixedFreq,
                                        uint stateOneTuningStartFreq,
                                        uint stateZeroSyncDelay,
                                        uint stateZeroSetpoint,
                                        ushort stateZeroRegulationMode,
                                        ushort stateZeroAutoFreqTuning,
                                        uint stateZeroFixedFreq,
                                        uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 54;
	        cmdData.WriteShort(1);                    //controlType  {Dual Pulse Mode}
	        cmdData.WriteUShort(pulsingEnabled);      //Pulsing Enabled
            cmdData.WriteUShort(pulsingDutyCycle);    //Pulsing Duty Cycle
            cmdData.WriteUInt(pulsingFrequency);      //Pulsing Frequency
            cmdData.WriteUInt(stateOneSyncDelay);     //State1 Sync Delay
            cmdData.WriteUInt(stateOneSetpoint);      //State1 Power Setpoint
            cmdData.WriteUShort(stateOneRegulationMode);//State1 Regulation Mode
            // Power control and control index are not parameters and are always sent as 0, in both
            // state blocks.
            cmdData.WriteUShort(0);                     //State1 Power Control
            cmdData.WriteUShort(0);                     //State1 Control Index
            cmdData.WriteUShort(stateOneAutoFreqTuning);//State1 Auto Frequency Tuning
            cmdData.WriteUInt(stateOneFixedFreq);     //State1 Fixed Frequency
            cmdData.WriteUInt(stateOneTuningStartFreq);//State1 Tuning Start Frequency
            cmdData.WriteUInt(stateZeroSyncDelay);    //State0 Sync Delay
            cmdData.WriteUInt(stateZeroSetpoint);     //State0 Power Setpoint
            cmdData.WriteUShort(stateZeroRegulationMode);//State0 Regulation Mode
            cmdData.WriteUShort(0);                     //State0 Power Control
            cmdData.WriteUShort(0);                     //State0 Control Index
            cmdData.WriteUShort(stateZeroAutoFreqTuning);//State0 Auto Frequency Tuning
            cmdData.WriteUInt(stateZeroFixedFreq);     //State0 Fixed Frequency
            cmdData.WriteUInt(stateZeroTuningStartFreq);//State0 Tuning Start Frequency

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // FastDAQ settings use subcommand 55 with a parameter selector, then a value, then a
	        // third word that is 0 here. The selectors are 1 memory type, 2 trigger source, 3
	        // trigger position and 4 sample rate.
	        cmdData.SubCommand = 55;
	        cmdData.WriteUShort(1);	// Parameter
	        cmdData.WriteUShort(type);	// Value
	        cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 55;
            cmdData.WriteUShort(2);	// Parameter
            cmdData.WriteUShort(source);	// Value
	        cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 55;
            // The same selector 2 as SetFastDAQTriggerSource, but with the threshold in the third
            // word. Calling this with threshold 0 sends the same payload as
            // SetFastDAQTriggerSource.
            cmdData.WriteUShort(2);	// Parameter
            cmdData.WriteUShort(source);	// Value
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 55;
	        cmdData.WriteUShort(3);	// Parameter
	        cmdData.WriteUShort(position);	// Value
	        cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 55;
	        cmdData.WriteUShort(4);	// Parameter
	        // The sample rate is written as a uint with no trailing word, so this payload has a
	        // different shape from the other selectors.
	        cmdData.WriteUInt(rate);	// Value

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 56;

            // The flags combine into a bit mask: acquire 0x0001, force trigger 0x0002, stop
            // 0x0004. For example, acquire plus force sends 0x0003, and all false sends 0.
            ushort control = 0;
            if (acquireData) { control |= 0x0001; }
            if (forceTrigger) { control |= 0x0002; }
            if (stopAcquisition) { control |= 0x0004; }
            cmdData.WriteUShort(control);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommand 58 takes three ramp times in the order state 1, state 0, off state.
	        // Swapping the arguments applies the times to the wrong states.
	        cmdData.SubCommand = 58;
	        cmdData.WriteUShort(state1Time);
	        cmdData.WriteUShort(state0Time);
	        cmdData.WriteUShort(offStateTime);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Fast ignition sweep time uses subcommand 62 and ramp time uses 63, each with a
	        // single word.
	        cmdData.SubCommand = 62;
	        cmdData.WriteUShort(SweepTime);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        cmdData.SubCommand = 63;
	        cmdData.WriteUShort(RampTime);

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommand 64 keeps the same three-word layout as the power edge ramp, with the
	        // third word fixed at 0.
	        cmdData.SubCommand = 64;
	        cmdData.WriteUShort(state1Time);
	        cmdData.WriteUShort(state0Time);
	        cmdData.WriteUShort(0); // Force to 0 now that Off State Frequency is removed

            return Comm.Execute(cmdData, true);
        }

        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x76);

	        // Subcommand 66 writes a selector word of 2 before the fault threshold.
	        cmdData.SubCommand = 66;
	        cmdData.WriteUShort(2); // V-swr truncated                   
	        cmdData.WriteUShort(FaultThreshold);

            return Comm.Execute(cmdData, true);
        }
    }
}
