/*
 * Reads thermistor temperatures and frequency and tuning parameters from the device, one value per
 * call. Every method follows the same path: it builds an AECommLibrary.AEBusCmdData for a fixed
 * command number, picks the value to read, runs it through Comm.Execute with true, and on a zero
 * status decodes the start of ReceivedData into its ref argument. The temperature readers use
 * command 228 and pick the thermistor with a data byte. The tuning readers use command 248 and
 * pick the parameter with SubCommand. The methods share only Comm, so they can be called in any
 * order, and each one returns raw device integers without scaling.
 */
namespace VFP.Devices
{
    internal partial class Device_7432038_A00 : AEDevice, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ITuningStep, VFP.Forms.Configuration.Pulsing.IPulsingModeMinimal,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMinimal, VFP.Forms.Configuration.Pulsing.IPulsingOutputMinimal,
        VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Network.INetworkBasic, 
        VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, 
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.LEDPanel.ILEDPanelMinusCalibration,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.ControlLoop.ILoopOperationSendOnlyRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, 
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, 
        VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC, VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.EasyButton.IEasyButton, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, 
        VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarningsNoClear, 
        VFP.Forms.Main.IBasicViewStandard
    {
        #region Thermistor Temperatures

        #region Heated
        // Sends command 228 with data byte 4, which picks the heated thermistor; the ambient
        // reader is the same except for byte 5. On success temp holds a signed 16-bit raw reading,
        // so values below zero can come back, and units are whatever the device reports.
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData amp_temp = new AECommLibrary.AEBusCmdData(228);
            // The selector byte is written before Execute so it goes out as part of the request;
            // with no byte, the command carries no channel choice.
            amp_temp.WriteByte(4);
            int status = Comm.Execute(amp_temp, true);
            // A non-zero status is passed straight back and temp is left as the caller set it, so
            // callers must check the return value before they trust temp.
            if (status != 0)
            {
                return status;
            }
            // BitConverter decodes bytes 0 and 1 in the host's byte order. For example, a reply of
            // 0x2C 0x01 on a little-endian host gives 300. A reply shorter than two bytes makes
            // BitConverter throw instead of returning a status.
            temp = System.BitConverter.ToInt16(amp_temp.ReceivedData, 0);
            return status;
        }
        #endregion

        #region Ambient
        // Ambient counterpart of the heated reader: same command 228 and decoding, but data byte 5
        // picks the channel, and it keeps the same rule of leaving temp unchanged on failure.
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {
            AECommLibrary.AEBusCmdData amp_temp = new AECommLibrary.AEBusCmdData(228);
            amp_temp.WriteByte(5);
            int status = Comm.Execute(amp_temp, true);
            if (status != 0)
            {
                return status;
            }
            // Same two-byte signed decode as the heated reader, so the two readings can be
            // compared directly as raw values.
            temp = System.BitConverter.ToInt16(amp_temp.ReceivedData, 0);
            return status;
        }
        #endregion

        #endregion

        #region Frequency and Tuning Parameters

        #region GetFrequencyStepMinimum

        // The first of the command-248 readers. Unlike the thermistor reads, the parameter is
        // picked through SubCommand rather than a payload byte, here 1 for the minimum frequency
        // step. The value is four bytes wide, unlike the two-byte gains and thresholds that
        // follow.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AECommLibrary.AEBusCmdData freqstep_min = new AECommLibrary.AEBusCmdData(248);
            // SubCommand must be set before Execute, because the same command number 248 serves
            // every tuning parameter in this class.
            freqstep_min.SubCommand = 1;
            int status = Comm.Execute(freqstep_min, true);
            if (status != 0)
            {
                return status;
            }
            // Reads four bytes as unsigned. For example, 0xE8 0x03 0x00 0x00 on a little-endian
            // host gives 1000. A reply shorter than four bytes throws from BitConverter.
            min = System.BitConverter.ToUInt32(freqstep_min.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetFrequencyStepMaximum

        // SubCommand 2 reads the maximum step with the same four-byte decode as the minimum.
        // Nothing here checks that the maximum is at least the minimum; each value is read on its
        // own.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AECommLibrary.AEBusCmdData freqstep_max = new AECommLibrary.AEBusCmdData(248);
            freqstep_max.SubCommand = 2;
            int status = Comm.Execute(freqstep_max, true);
            if (status != 0)
            {
                return status;
            }
            max = System.BitConverter.ToUInt32(freqstep_max.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetStepUpGain

        // SubCommand 3 reads the step-up gain as an unsigned 16-bit value. For example, 0x0A 0x00
        // gives 10.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData stepup_gain = new AECommLibrary.AEBusCmdData(248);
            stepup_gain.SubCommand = 3;
            int status = Comm.Execute(stepup_gain, true);
            if (status != 0)
            {
                return status;
            }
            gain = System.BitConverter.ToUInt16(stepup_gain.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetStepDownGain

        // SubCommand 4 reads the step-down gain. The decode and failure handling match the step-up
        // reader, so the two gains arrive in the same raw scale.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData stepdown_gain = new AECommLibrary.AEBusCmdData(248);
            stepdown_gain.SubCommand = 4;
            int status = Comm.Execute(stepdown_gain, true);
            if (status != 0)
            {
                return status;
            }
            gain = System.BitConverter.ToUInt16(stepdown_gain.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetGammaThresholdHigh

        // SubCommand 6 reads the high gamma threshold, and the low threshold uses 7. This code
        // applies no ordering check between the two values.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData gammaH = new AECommLibrary.AEBusCmdData(248);
            gammaH.SubCommand = 6;
            int status = Comm.Execute(gammaH, true);
            if (status != 0)
            {
                return status;
            }
            threshold = System.BitConverter.ToUInt16(gammaH.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetGammaThresholdLow

        // SubCommand 7, two-byte unsigned decode. On a non-zero status threshold keeps its prior
        // value, as in the high reader.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData gammaL = new AECommLibrary.AEBusCmdData(248);
            gammaL.SubCommand = 7;
            int status = Comm.Execute(gammaL, true);
            if (status != 0)
            {
                return status;
            }
            threshold = System.BitConverter.ToUInt16(gammaL.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetMaxTuningCount

        // SubCommand 8 reads the maximum tuning count as an unsigned 16-bit value, so it ranges
        // from 0 to 65535.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData mtc = new AECommLibrary.AEBusCmdData(248);
            mtc.SubCommand = 8;
            int status = Comm.Execute(mtc, true);
            if (status != 0)
            {
                return status;
            }
            count = System.BitConverter.ToUInt16(mtc.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetIgnitionMode

        // SubCommand 15 returns the ignition mode as a raw 16-bit code. It is not mapped to named
        // values here, so callers interpret the number themselves.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData ignitionmode = new AECommLibrary.AEBusCmdData(248);
            ignitionmode.SubCommand = 15;
            int status = Comm.Execute(ignitionmode, true);
            if (status != 0)
            {
                return status;
            }
            mode = System.BitConverter.ToUInt16(ignitionmode.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetCexLockMode

        // SubCommand 16 reads the lock mode as a raw unsigned 16-bit code, with the same failure
        // handling as the other 248 readers.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AECommLibrary.AEBusCmdData cexlockmode = new AECommLibrary.AEBusCmdData(248);
            cexlockmode.SubCommand = 16;
            int status = Comm.Execute(cexlockmode, true);
            if (status != 0)
            {
                return status;
            }
            LockMode = System.BitConverter.ToUInt16(cexlockmode.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetScanStepSize

        // SubCommand 17 reads the scan step size into a uint out parameter.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AECommLibrary.AEBusCmdData scanstepsize = new AECommLibrary.AEBusCmdData(248);
            scanstepsize.SubCommand = 17;
            int status = Comm.Execute(scanstepsize, true);
            if (status != 0)
            {
                return status;
            }
            stepSize = System.BitConverter.ToUInt16(scanstepsize.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetCexOutputMode

        // SubCommand 20 reads the output mode as a raw unsigned 16-bit code.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AECommLibrary.AEBusCmdData cexoutputmode = new AECommLibrary.AEBusCmdData(248);
            cexoutputmode.SubCommand = 20;
            int status = Comm.Execute(cexoutputmode, true);
            if (status != 0)
            {
                return status;
            }
            OutputMode = System.BitConverter.ToUInt16(cexoutputmode.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetGammaThresholdMode

        // SubCommand 21 reads the gamma threshold mode, a raw 16-bit code separate from the high
        // and low thresholds read by subcommands 6 and 7.
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData gammathresh = new AECommLibrary.AEBusCmdData(248);
            gammathresh.SubCommand = 21;
            int status = Comm.Execute(gammathresh, true);
            if (status != 0)
            {
                return status;
            }
            mode = System.BitConverter.ToUInt16(gammathresh.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetTuningStepTime

        // SubCommand 22 reads the tuning step time as an unsigned 16-bit value in the device's own
        // units.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData tuning_steptime = new AECommLibrary.AEBusCmdData(248);
            tuning_steptime.SubCommand = 22;
            int status = Comm.Execute(tuning_steptime, true);
            if (status != 0)
            {
                return status;
            }
            time = System.BitConverter.ToUInt16(tuning_steptime.ReceivedData, 0);
            return status;
        }

        #endregion

        #region GetTuningGainDelay

        // SubCommand 23 reads the tuning gain delay. As in every reader here, the non-zero Execute
        // status is returned as-is and delay is only written after a successful exchange.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AECommLibrary.AEBusCmdData tuning_gaindelay = new AECommLibrary.AEBusCmdData(248);
            tuning_gaindelay.SubCommand = 23;
            int status = Comm.Execute(tuning_gaindelay, true);
            if (status != 0)
            {
                return status;
            }
            delay = System.BitConverter.ToUInt16(tuning_gaindelay.ReceivedData, 0);
            return status;
        }

        #endregion

        #endregion
    }
}
