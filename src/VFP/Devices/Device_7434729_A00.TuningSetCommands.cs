/*
 * Builds and sends write commands to the device. Each setter creates an AEBusCmdData with a
 * command byte, appends its arguments in a fixed order, and returns the integer status from
 * Comm.Execute unchanged. Most setters share command 0x76 and differ only in SubCommand. Some
 * groups of settings also put a leading selector word before the value, which picks the field
 * inside that sub-command. WriteEEPROM is the one multi-step sequence: it writes a data block,
 * reads back a code and the block, passes them to VFP.Lib.AEUtility.SignTab, and writes 16
 * signature bytes back, stopping at the first nonzero status. The setters keep no state between
 * calls.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{
    partial class Device_7434729_A00
        : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Writes data into an EEPROM block and then re-signs that block. It returns 0 on success,
        // -1 when data is longer than 248 bytes, or otherwise the first nonzero status from
        // Comm.Execute or SignTab. The steps must run in this order: the block handed to SignTab
        // is read only after the data write, so it already holds the new data.
        // digitalSignatureAddr serves two purposes: it is the offset inside the read-back block,
        // and it is the EEPROM address the 16 signature bytes are written to.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // 248 bytes is the fixed width of the data field in command 0x5A. Longer input is
            // rejected with -1 before any command is sent, so nothing is written in that case.
            if (data.Length > 248)
            {
                return -1;
            }
            AEBusCmdData BusData;

            // The data write frames the payload as address, length, the data itself, then zeros up
            // to 248 bytes. This keeps the module and block bytes that follow at the same position
            // every time; for 10 data bytes the filler is 238.
            BusData = new AEBusCmdData((byte)0x5A);
            BusData.WriteByte((byte)address);
            BusData.WriteByte((byte)data.Length);
            BusData.WriteByteArray(data);
            BusData.WriteZeroFiller(248 - data.Length);
            BusData.WriteByte((byte)moduleID);
            BusData.WriteByte((byte)blockOffset);
            // writeCalibrated is sent as a bool in this position, while the signature write below
            // sends a plain 0 here.
            BusData.WriteBool(writeCalibrated);
            // The trailing 3 and 0 are the same constant bytes that close the signature write
            // further down.
            BusData.WriteByte(3);
            BusData.WriteByte(0);

            // Returning on the first failure means a failed data write sends no further commands,
            // so the signature is not touched.
            int Error = base.Comm.Execute(BusData, true);
            if (Error != 0)
            {
                return Error;
            }

            // Command 0xCC is sent with the byte 3. The first six bytes of its reply are kept as
            // the code passed to SignTab.
            BusData = new AEBusCmdData(0xCC);
            BusData.WriteByte(3);
            Error = this.Comm.Execute(BusData, true);

            if (Error != 0)
            {
                return Error;
            }

            byte[] Code = new byte[0x06];

            // BusData is reassigned just below, so the six reply bytes have to be copied out now
            // or they would be lost with the old object.
            Array.Copy((Array)BusData.ReceivedData, (Array)Code, 6);

            // Command 0xBE names the block by moduleID and blockOffset, followed by the byte 3.
            // Its ReceivedData is the buffer that SignTab and the signature copy both work on.
            BusData = new AEBusCmdData((byte)0xBE);
            BusData.WriteByte(moduleID);
            BusData.WriteByte(blockOffset);
            BusData.WriteByte(3);

            Error = this.Comm.Execute(BusData, true);

            if (Error != 0)
            {
                return Error;
            }

            // SignTab receives the reply buffer, the signature offset, the six-byte code and the
            // count 4, and any nonzero result is returned as-is. The signature is then read from
            // that same buffer at digitalSignatureAddr, not from a separate return value.
            Error = VFP.Lib.AEUtility.SignTab(BusData.ReceivedData, (int)digitalSignatureAddr, Code, (int)4);

            if (Error != 0)
            {
                return Error;
            }

            byte[] DigitalSignature = new byte[16];
            // Sixteen bytes starting at digitalSignatureAddr are copied, so the reply must hold at
            // least digitalSignatureAddr + 16 bytes. For example, an address of 100 needs 116
            // bytes, or Array.Copy throws.
            Array.Copy((Array)BusData.ReceivedData, (int)digitalSignatureAddr, (Array)DigitalSignature, 0, 16);

            // This reuses the 0x5A layout. The 16 signature bytes plus 232 zeros fill the same
            // 248-byte field, so the module, block and trailing bytes line up with the first
            // write.
            BusData = new AEBusCmdData((byte)0x5A);
            BusData.WriteByte(digitalSignatureAddr);
            BusData.WriteByte(16);
            BusData.WriteByteArray(DigitalSignature);
            BusData.WriteZeroFiller(232);
            BusData.WriteByte(moduleID);
            BusData.WriteByte(blockOffset);
            // In the first write this position carried writeCalibrated; for the signature write it
            // is always 0.
            BusData.WriteByte(0);
            BusData.WriteByte(3);
            BusData.WriteByte(0);
            // The status of the signature write becomes the method's result.
            Error = this.Comm.Execute(BusData, true);

            return Error;
        }

        // Command 0x5C carries one mode byte. The value is passed through unchecked, and the
        // device status is returned.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x5C);
            BusData.WriteByte(mode);
            return Comm.Execute(BusData, true);
        }

        // The pulse frequency goes out as one unsigned 32-bit value on command 0x5D.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x5D);
            BusData.WriteUInt(freq);
            return Comm.Execute(BusData, true);
        }

        // The duty cycle goes out as one unsigned 16-bit value on command 0x60.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x60);
            BusData.WriteUShort(dutyCycle);
            return Comm.Execute(BusData, true);
        }

        // Command 0x62 carries destination and matrix bytes, then eight signed coefficients. The
        // four realK terms come first and the four reacK terms second, each in K11, K12, K21, K22
        // order. Swapping two arguments changes which cell the device receives.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x62);
            BusData.WriteByte(destination);
            BusData.WriteByte(matrix);

            BusData.WriteShort(realK11);
            BusData.WriteShort(realK12);
            BusData.WriteShort(realK21);
            BusData.WriteShort(realK22);

            BusData.WriteShort(reacK11);
            BusData.WriteShort(reacK12);
            BusData.WriteShort(reacK21);
            BusData.WriteShort(reacK22);

            return Comm.Execute(BusData, true);
        }

        // Command 0x63 sends the PIN text followed by a zero filler of 32 minus PIN.Length. When
        // each character takes one byte this gives a 32-wide field; a 6-character PIN gets 26
        // zeros.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x63);
            BusData.WriteString(PIN);
            BusData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(BusData, true);
        }

        // From here on most setters share command 0x76 and are told apart only by SubCommand.
        // Sub-commands 1 and 2 carry the minimum and maximum frequency step as 32-bit values.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 1;
            BusData.WriteUInt(min);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 2;
            BusData.WriteUInt(max);
            return Comm.Execute(BusData, true);
        }

        // Sub-commands 3 and 4 set the step-up and step-down gains as 16-bit values.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 3;
            BusData.WriteUShort(gain);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 4;
            BusData.WriteUShort(gain);
            return Comm.Execute(BusData, true);
        }

        // This overload sends only the threshold on sub-command 6. The overload below puts a state
        // word in front of it, so the two forms send payloads of different length under the same
        // sub-command.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 6;
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        // state is turned into a leading word: 0 sends 2, 1 sends 1, and any other value, such as
        // -1 or 5, sends 3. The threshold follows that word. SetGammaThresholdLow and
        // SetTuningStepTime use the same mapping.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 6;
            if (state == 0)
            {
                BusData.WriteUShort(2);
            }
            else if (state == 1)
            {
                BusData.WriteUShort(1);
            }
            else
            {
                BusData.WriteUShort(3);
            }
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        // The low threshold uses sub-command 7, with the same plain and state-prefixed forms that
        // the high threshold has on 6.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 7;
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        // This uses the same state mapping as SetGammaThresholdHigh(int, ushort): state 1 sends 1,
        // state 0 sends 2, and anything else sends 3.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 7;
            if (state == 0)
            {
                BusData.WriteUShort(2);
            }
            else if (state == 1)
            {
                BusData.WriteUShort(1);
            }
            else
            {
                BusData.WriteUShort(3);
            }
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 8 with the count as the only value.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 8;
            BusData.WriteUShort(count);
            return Comm.Execute(BusData, true);
        }

        // This sends the same sub-command 8 as SetMaxTuningCount. The only difference between the
        // two payloads is the extra short 1 written after the count.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 8;
            BusData.WriteUShort(count);
            BusData.WriteShort(1);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 15 takes the ignition mode as a single word. Sub-commands 16 and 20 below
        // set the CEX lock and output modes in the same way.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 15;
            BusData.WriteUShort(mode);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 16;
            BusData.WriteUShort(LockMode);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 17 is one of the few here whose value is written as 32 bits.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 17;
            BusData.WriteUInt(stepSize);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 20;
            BusData.WriteUShort(OutputMode);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 21 sets the gamma threshold mode on its own, separate from the threshold
        // values on 6 and 7.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 21;
            BusData.WriteUShort(mode);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 22 again has a plain form and a state-prefixed form, just like the gamma
        // thresholds.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 22;
            BusData.WriteUShort(time);
            return Comm.Execute(BusData, true);
        }

        // The state word follows the 0 to 2, 1 to 1, other to 3 mapping, then the time is written.
        // For example, state 1 with time 50 sends 1 then 50.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 22;
            if (state == 0)
            {
                BusData.WriteUShort(2);
            }
            else if (state == 1)
            {
                BusData.WriteUShort(1);
            }
            else
            {
                BusData.WriteUShort(3);
            }
            BusData.WriteUShort(time);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 23 takes the tuning gain delay as one 16-bit value.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 23;
            BusData.WriteUShort(delay);
            return Comm.Execute(BusData, true);
        }

        // Sub-commands 43, 44 and 45 each take one value with no selector.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 43;
            BusData.WriteUShort(frequency);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 44;
            BusData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 45 is written with WriteShort, so a negative coeff is accepted, unlike the
        // unsigned setters around it.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 45;
            BusData.WriteShort(coeff);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 47 groups the auto-stability settings: a selector word names the field and
        // the value follows it. Mode is 1, start delay 2, enter and exit thresholds 3 and 4, ramp
        // rate 5, step size 6, and tuning thresholds 7 and 8. Each method must keep its own
        // selector, or the value lands in another field.
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(1);
            BusData.WriteUShort(StabilityMode);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;

            BusData.WriteUShort(2);
            BusData.WriteUShort(StartDelay);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(3);
            BusData.WriteUShort(EnterThreshold);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(4);
            BusData.WriteUShort(ExitThreshold);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(5);
            BusData.WriteUShort(rampRate);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(6);
            BusData.WriteUShort(stepSize);
            return Comm.Execute(BusData, true);
        }

        // Selectors 7 and 8 tell the two tuning thresholds apart; the rest of the payload is
        // identical.
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(7);
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 47;
            BusData.WriteUShort(8);
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 51 takes the memory mode directly, with no selector.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 51;
            BusData.WriteUShort(mode);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 52 puts a direction word before the mode: 0 for variable-to-fixed here, and
        // 1 for fixed-to-variable below.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 52;
            BusData.WriteUShort(0);
            BusData.WriteUShort(mode);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 52;
            BusData.WriteUShort(1);
            BusData.WriteUShort(mode);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 53 mixes widths: one byte for UserReadbackDAC, then a 32-bit time constant,
        // in that order.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 53;
            BusData.WriteByte(UserReadbackDAC);
            BusData.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(BusData, true);
        }

        // Sends the whole dual-pulsing setup in one sub-command 54 frame. It starts with a leading
        // short 1, then the shared enable, duty cycle and frequency, then one block per state,
        // with state one before state zero. Each block is sync delay, setpoint, regulation mode,
        // two zero words, auto-tuning flag, fixed frequency and tuning start frequency, so both
        // blocks have the same layout.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle,
            uint pulsingFrequency, uint stateOneSyncDelay, uint stateOneSetpoint,
            ushort stateOneRegulationMode, ushort stateOneAutoFreqTuning,
            uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay,
            uint stateZeroSetpoint, ushort stateZeroRegulationMode,
            ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq,
            uint stateZeroTuningStartFreq)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 54;
            // The leading 1 is a constant written ahead of the shared pulsing fields.
            BusData.WriteShort(1);
            BusData.WriteUShort(pulsingEnabled);
            BusData.WriteUShort(pulsingDutyCycle);
            BusData.WriteUInt(pulsingFrequency);

            BusData.WriteUInt(stateOneSyncDelay);
            BusData.WriteUInt(stateOneSetpoint);
            BusData.WriteUShort(stateOneRegulationMode);
            BusData.WriteUShort(0); //Simple reserve  part (RestrictedOption) 
            // This is the second zero word of the reserved pair. Dropping either word would shift
            // stateOneAutoFreqTuning and every later field by one word.
            BusData.WriteUShort(0);
            BusData.WriteUShort(stateOneAutoFreqTuning);
            BusData.WriteUInt(stateOneFixedFreq);
            BusData.WriteUInt(stateOneTuningStartFreq);

            // The state zero block repeats the state one layout field for field.
            BusData.WriteUInt(stateZeroSyncDelay);
            BusData.WriteUInt(stateZeroSetpoint);
            BusData.WriteUShort(stateZeroRegulationMode);
            BusData.WriteUShort(0); //Simple reserve  part (RestrictedOption) 
            BusData.WriteUShort(0);
            BusData.WriteUShort(stateZeroAutoFreqTuning);
            BusData.WriteUInt(stateZeroFixedFreq);
            BusData.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 55 configures FastDAQ through a selector word: 1 memory type, 2 trigger
        // source, 3 trigger position, 4 sample rate. Selectors 1 to 3 send a 16-bit value plus a
        // zero word, so their value field is as wide as the 32-bit rate sent under selector 4.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 55;
            BusData.WriteUShort(1);
            BusData.WriteUShort(type);
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 55;
            BusData.WriteUShort(2);
            BusData.WriteUShort(source);
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 55;
            BusData.WriteUShort(3);
            BusData.WriteUShort(position);
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        // Selector 4 writes the rate as one 32-bit value with no trailing zero word.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 55;
            BusData.WriteUShort(4);
            BusData.WriteUInt(rate);
            return Comm.Execute(BusData, true);
        }

        // Packs three flags into one word on sub-command 56: bit 0 is acquireData, bit 1
        // forceTrigger, bit 2 stopAcquisition. All false sends 0, and acquireData with
        // stopAcquisition sends 1 | 4 = 5. The flags are not checked against each other, so every
        // combination goes to the device as given.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 56;

            ushort Control = 0;

            if (acquireData)
            {
                Control |= 1;
            }

            if (forceTrigger)
            {
                Control |= 2;
            }

            if (stopAcquisition)
            {
                Control |= 4;
            }

            BusData.WriteUShort(Control);

            return Comm.Execute(BusData, true);
        }

        // Sub-command 58 sends the state 1 time before the state 0 time, followed by a zero word.
        // SetFrequencyEdgeRampTime on 64 uses the same three-word layout.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 58;
            BusData.WriteUShort(state1Time);
            BusData.WriteUShort(state0Time);
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        // Sub-commands 62 and 63 each take one 16-bit time, for the fast-ignition sweep and ramp.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 62;
            BusData.WriteUShort(SweepTime);
            return Comm.Execute(BusData, true);
        }    
        
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 63;
            BusData.WriteUShort(RampTime);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 64;
            BusData.WriteUShort(state1Time);
            BusData.WriteUShort(state0Time);
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 66 holds the reflected-power settings behind a selector word: 2 fault
        // threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold. Selectors 6 and 7
        // reset the warning and fault counts.
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 66;
            BusData.WriteUShort(2);// Config.ReflectedPowerConfig.ConfigSubCommands.ReflectedFaultThreshold
            BusData.WriteUShort(FaultThreshold);
            return Comm.Execute(BusData, true);
        }

        // Timeouts are written as 32-bit values and thresholds as 16-bit, so the value after the
        // selector has a different width depending on the setting.
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 66;
            BusData.WriteUShort(3); // Config.ReflectedPowerConfig.ConfigSubCommands.ReflectedFaultTimeout
            BusData.WriteUInt(FaultTimeout);
            return Comm.Execute(BusData, true);
        }

        // Selector 4 with a 32-bit value, the same shape as the fault timeout on 3.
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 66;
            BusData.WriteUShort(4); // Config.ReflectedPowerConfig.ConfigSubCommands.ReflectedWarningTimeout
            BusData.WriteUInt(FaultTimeout);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 66;
            BusData.WriteUShort(5); // Config.ReflectedPowerConfig.ConfigSubCommands.ReflectedWarningThreshold
            BusData.WriteUShort(WarningThreshold);
            return Comm.Execute(BusData, true);
        }

        // The resets send a zero word after the selector, which gives them the same shape as a
        // 16-bit setting.
        public virtual int ResetReflectedWarningCount()
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 66;
            BusData.WriteUShort(6); // Config.ReflectedPowerConfig.ConfigSubCommands.ResetReflectedWarningCount
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        // Selector 7 resets the fault count; as with selector 6, its value word is always 0.
        public virtual int ResetReflectedFaultCount()
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 66;
            BusData.WriteUShort(7);
            BusData.WriteUShort(0);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 67 takes the sweep auto-frequency mode as one word.
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);
            BusData.SubCommand = 67;
            BusData.WriteUShort(mode);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 69 holds the pulse warning thresholds behind a selector: 1 for frequency and
        // 2 for duty cycle, each followed by a 16-bit threshold.
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 69;
            BusData.WriteUShort(1);// Config.PulseConfig.ConfigSubCommands.PulseFrequencyWarningThreshold
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 69;
            BusData.WriteUShort(2); //Config.PulseConfig.ConfigSubCommands.PulseDutyCycleWarningThreshold
            BusData.WriteUShort(threshold);
            return Comm.Execute(BusData, true);
        }

        // Sub-command 71 takes the sample count directly, without a selector word.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData BusData = new AEBusCmdData(0x76);

            BusData.SubCommand = 71;  //SetPulsedStatisticsSampledParametersCount
            BusData.WriteUShort(count);
            return Comm.Execute(BusData, true);
        }
    }
}
