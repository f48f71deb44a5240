/*
 * Reads settings, measurements, recipe contents, firmware revision strings and arc-handling
 * parameters from the generator, one value or block per request. Every method follows the same
 * sequence: it builds an AEBusCmdData around a one-byte command code, appends selector bytes that
 * pick the item within that command, hands it to Comm.Execute, and decodes the reply from
 * ReceivedData only when the returned code is 0. A nonzero code is returned unchanged and nothing
 * is decoded, so out parameters keep the zero set at entry and ref parameters keep the caller's
 * value. Multi-byte fields are decoded with BitConverter in the host's byte order. No method
 * checks the reply length first, so a reply that is too short shows up as an exception from
 * BitConverter or Array.Copy rather than as an error code. The methods keep no state of their own,
 * since each call builds a fresh command object, and they can be called in any order.
 */
using System;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7436025_A00 : AEDevice, Forms.ResetStatistics.IResetStatistics, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationMode, Forms.Main.Input.ISetpoint, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewStandard, Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParameters, Forms.Configuration.Frequency.IGammaThreshold,
        Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.ISweepAutoFrequency, Forms.Configuration.Frequency.ISweepParameters, Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTime, Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, Forms.Configuration.Pulsing.ISlaveSinglePulsing, Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.SetpointRamping.ISetPointRamping,
        Forms.Configuration.AutoStability.IAutoStabilityExtended, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.ControlLoopGain.IControlLoopGain, Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.AutoRun.IAutoRun, Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed, Forms.Technical.Fan.IFanSmokeDetector2, Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditor32Bit, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.DMA.IZynqRegisterSection,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IAirFlowCFM, Forms.Technical.Thermistor.IThermistorDeltaTemperature, Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeFinalOutput, Forms.Configuration.IEditRecipe, Forms.Configuration.CEX.ICexControl, Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.RTC.IRealTimeClock,
        Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile, Forms.Statistics.IStatisticsDisplay, 
        Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode, Forms.Statistics.IStatisticsSamplePulseMaskAcquisition, Forms.Statistics.IStatisticsSamplePulseMask,
        Forms.Statistics.IStatisticsSampleParams, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor, Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.SweepLog.ISweepLog, 
        Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Sends command to device to get maximum duty cycle.
        /// </summary>
        /// <param name="dutyCycle">The duty cycle returned by the device, 16 bits (2 bytes)</param>
        /// <returns>error code of the command, 0 on success</returns>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            // Zeroing first meets the out contract on the early-return path. A failed read
            // therefore yields 0, which looks like a real reading, so callers must test the return
            // code before using dutyCycle.
            dutyCycle = 0;

            // Command 0xAC takes a 16-bit selector rather than a single byte.
            // GetPulseSyncInputFaultTimeout sends the same command with 0x0012, so the selector
            // alone decides which value comes back.
            AEBusCmdData byteOut = new AEBusCmdData(0xAC);
            byteOut.WriteShort(0x0011);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }

            // Only the first two reply bytes are read, as an unsigned 16-bit value; e.g. reply
            // bytes 0x64 0x00 decode to 100 on a little-endian host.
            dutyCycle = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }


        /// <summary>
        /// Sends command to device to get pulse sync input fault timeout
        /// </summary>
        /// <param name="timeout">The timeout returned by the device, 16 bits (2 bytes)</param>
        /// <returns>error code of the command, 0 on success</returns>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            // Unlike GetMaximumDutyCycle, this method takes timeout by ref and never clears it. On
            // a failed read the caller's previous value survives untouched, so a stale value can
            // look valid unless the return code is checked.
            AEBusCmdData byteOut = new AEBusCmdData(0xAC);
            byteOut.WriteShort(0x0012);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            timeout = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        /// <summary>
        /// Sends command to device to get power dissipation.
        /// </summary>
        /// <param name="dissipation">The power dissipation returned by the device, 16 bits (2 bytes)</param>
        /// <returns>error code of the command, 0 on success</returns>
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            // Command 0xAD carries no selector bytes; the command code alone identifies the
            // request, and the reply is decoded the same way as the other 16-bit getters.
            AEBusCmdData byteOut = new AEBusCmdData(0xAD);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            dissipation = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Reads back the value held by one DAC output. The request carries device then channel,
        // one byte each and in that order. Neither is range-checked here; whatever the caller
        // passes is sent as-is.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xAE);
            byteOut.WriteByte(device);
            byteOut.WriteByte(channel);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            // The result is the raw unsigned 16-bit word from the first two reply bytes; no
            // scaling to physical units is applied here.
            value = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Command 0xB4 with selector 0 returns a latch byte. Only ReceivedData[0] is read, so any
        // further reply bytes are ignored.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB4);
            byteOut.WriteByte(0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = byteOut.ReceivedData[0];
            return ErrorReturned;
        }

        // The five SPI ADC getters differ only in the selector byte after command 0xB5 (0, 2, 3, 4
        // and 5). They return the raw reply bytes without parsing them, leaving the decoding into
        // channel readings to the caller.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB5);
            byteOut.WriteByte(0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }

            // A new array sized to ReceivedDataLength is allocated and filled by Array.Copy, so
            // the caller gets its own copy rather than a reference to the command's buffer. A
            // zero-length reply yields an empty array, not null.
            data = new byte[byteOut.ReceivedDataLength];
            Array.Copy(byteOut.ReceivedData, data, data.Length);
            return ErrorReturned;
        }

        // Same request and copy as GetSPIMotherboardOnboardADCData, but with selector 2.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB5);
            byteOut.WriteByte(2);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = new byte[byteOut.ReceivedDataLength];
            Array.Copy(byteOut.ReceivedData, data, data.Length);
            return ErrorReturned;
        }

        // Selector 3 picks this source; the reply is copied whole, exactly as in the other 0xB5
        // getters.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB5);
            byteOut.WriteByte(3);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = new byte[byteOut.ReceivedDataLength];
            Array.Copy(byteOut.ReceivedData, data, data.Length);
            return ErrorReturned;
        }

        // Selector 4. The numbering runs opposite to the names: ADC1 uses 4 and ADC2 uses 3.
        // Swapping selectors between these two methods would silently exchange their data.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB5);
            byteOut.WriteByte(4);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = new byte[byteOut.ReceivedDataLength];
            Array.Copy(byteOut.ReceivedData, data, data.Length);
            return ErrorReturned;
        }

        // Selector 5, the highest 0xB5 selector sent in this file.
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB5);
            byteOut.WriteByte(5);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = new byte[byteOut.ReceivedDataLength];
            Array.Copy(byteOut.ReceivedData, data, data.Length);
            return ErrorReturned;
        }

        // Command 0xB6 replies with four signed 32-bit values packed back to back. The three
        // measurement getters send the same command and differ only in the selector byte: 0 here,
        // 1 for GetCorrectedVoltageMeasurementData and 2 for GetCorrectedPowerMeasurementData.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB6);
            byteOut.WriteByte(0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            reflectedQ = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(byteOut.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(byteOut.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(byteOut.ReceivedData, 12);
            return ErrorReturned;
        }

        // Selector 1; decoding is identical to the uncorrected variant, including the 16-byte,
        // four-field layout.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB6);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            reflectedQ = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(byteOut.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(byteOut.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(byteOut.ReceivedData, 12);
            return ErrorReturned;
        }

        // Selector 2. The reply uses the same four-field layout as the voltage getters, and all
        // four fields are still read as signed 32-bit integers.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB6);
            byteOut.WriteByte(2);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            reflectedQ = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(byteOut.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(byteOut.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(byteOut.ReceivedData, 12);
            return ErrorReturned;
        }

        // Command 0xB7 serves two one-byte latch states: selector 0 here and selector 1 in
        // GetLEDPanelOutputLatchState. Only the first reply byte is kept.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB7);
            byteOut.WriteByte(0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = byteOut.ReceivedData[0];
            return ErrorReturned;
        }

        // Identical to GetUserCardOutputLatchData except for selector 1.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xB7);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            data = byteOut.ReceivedData[0];
            return ErrorReturned;
        }

        // Recipe reads use command 0xBC with a four-byte request: recipe number, a byte that is 0
        // for recipe-wide fields and 1 for per-step fields, the step number (0 for recipe-wide
        // fields), and a field selector. The recipe-wide selectors are 0 for step count, 1 for
        // iterations and 2 for final output state.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(0);
            byteOut.WriteByte(0);
            byteOut.WriteByte(0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            // Every 0xBC field comes back as a signed 32-bit integer taken from the first four
            // reply bytes, whatever the field means.
            steps = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 1 within the recipe-wide group. The recipe number is sent unchecked, as
        // in every recipe getter.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(0);
            byteOut.WriteByte(0);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            iterations = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 2 within the recipe-wide group. The value is returned as a raw integer,
        // with no mapping to named output states here.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(0);
            byteOut.WriteByte(0);
            byteOut.WriteByte(2);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            outputState = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Per-step reads set the second byte to 1 and pass the step number in the third. The field
        // selectors run 0 type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode
        // and 6 frequency. E.g. reading the setpoint of step 3 in recipe 2 sends 02 01 03 02 after
        // the command byte.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            // The step byte is sent as given; nothing here checks it against the count returned by
            // GetRecipeNumSteps.
            byteOut.WriteByte(step);
            byteOut.WriteByte(0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            stepType = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 1; the duration is returned as a raw integer with no unit conversion.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            byteOut.WriteByte(step);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            duration = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 2; the setpoint is a raw signed 32-bit value, so any unit scaling is left
        // to the caller.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            byteOut.WriteByte(step);
            byteOut.WriteByte(2);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            setpoint = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 3; the ramp mode arrives as a plain integer code.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            byteOut.WriteByte(step);
            byteOut.WriteByte(3);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            rampMode = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 4; the ramp rate is returned as a raw integer, like the other step
        // fields.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            byteOut.WriteByte(step);
            byteOut.WriteByte(4);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            rampRate = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 5; the frequency mode arrives as a plain integer code.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            byteOut.WriteByte(step);
            byteOut.WriteByte(5);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            freqMode = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Field selector 6, the highest per-step selector used here; the frequency is read as a
        // signed 32-bit integer.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBC);
            byteOut.WriteByte(recipe);
            byteOut.WriteByte(1);
            byteOut.WriteByte(step);
            byteOut.WriteByte(6);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            frequency = BitConverter.ToInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // All four outputs are zeroed first so they are defined on the failure path. A zero
        // activeRecipe alongside a nonzero return code is therefore not a real reading.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // Command 0xBD with selector 1 is the same request GetActiveRecipe sends. This method
            // decodes the whole reply, while GetActiveRecipe keeps only the first byte.
            AEBusCmdData byteOut = new AEBusCmdData(0xBD);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            // Reply layout: byte 0 is the active recipe, bytes 1–2 the iteration as an unaligned
            // 16-bit value, byte 3 the step and byte 4 the status flags, five bytes in all. E.g.
            // 01 05 00 02 80 gives recipe 1, iteration 5, step 2 and flags 0x80 on a little-endian
            // host.
            activeRecipe = byteOut.ReceivedData[0];
            recipeIteration = BitConverter.ToUInt16(byteOut.ReceivedData, 1);
            recipeStep = byteOut.ReceivedData[3];
            statusFlags = byteOut.ReceivedData[4];
            return ErrorReturned;
        }

        // Sends the same request as GetRecipeStatus and reads only byte 0, so both report the
        // recipe number from one reply format. A change to the 0xBD selector in one method needs
        // the same change in the other.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBD);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            recipe = byteOut.ReceivedData[0];
            return ErrorReturned;
        }

        // Reads one EEPROM block. Module ID, block offset and a constant third byte of 3 follow
        // command 0xBE, in that order.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xBE);
            byteOut.WriteByte(moduleID);
            byteOut.WriteByte(blockOffset);
            byteOut.WriteByte(3);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            // The result is always a fresh 248-byte array, whatever ReceivedDataLength is. If the
            // reply holds fewer than 248 bytes Array.Copy throws, and any bytes beyond 248 are
            // dropped.
            data = new byte[248];
            Array.Copy(byteOut.ReceivedData, data, 248);
            return ErrorReturned;
        }

        // The payload byte repeats the command code 0xC0 as a selector. The reply is read as an
        // unsigned 16-bit mode value from its first two bytes.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC0);
            byteOut.WriteByte(0xC0);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            mode = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Command 0xC1 has no payload. The frequency is the first four reply bytes as an unsigned
        // 32-bit value, and freq stays 0 if the command fails.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            freq = BitConverter.ToUInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Command 0xC4 has no payload. This is a different request from GetMaximumDutyCycle (0xAC
        // with selector 0x0011), although both decode a 16-bit duty cycle.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC4);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            dutyCycle = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // The revision getters all send command 0xC6 with one selector byte (1, 4, 6, 15, 16, 17
        // and 18 in this file) and turn the whole reply into text.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            // The entire reply, ReceivedDataLength bytes, is decoded with Encoding.Default, whose
            // code page depends on the runtime, and then trimmed of leading and trailing
            // whitespace. NUL characters are not whitespace to Trim, so any NUL padding in the
            // reply stays in the string. An empty reply gives an empty string.
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim();
            return ErrorReturned;
        }

        // Selector 4; the reply is decoded to text the same way as the other revision getters.
        public virtual int GetBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(4);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim().Trim();
            return ErrorReturned;
        }

        // Selector 6; same text decoding as the other 0xC6 getters.
        public virtual int GetEtherCATRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(6);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim();
            return ErrorReturned;
        }

        // Selectors 15 and 16 serve the two Config revision getters, and 17 and 18 the two
        // EtherCAT config getters. Each number maps to exactly one method in this file.
        public virtual int GetConfig1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(15);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim();
            return ErrorReturned;
        }

        public virtual int GetConfig2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(16);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim();
            return ErrorReturned;
        }

        public virtual int GetEtherCATConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(17);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim();
            return ErrorReturned;
        }

        public virtual int GetEtherCATConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData byteOut = new AEBusCmdData(0xC6);
            byteOut.WriteByte(18);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            revisionNum = Encoding.Default.GetString(byteOut.ReceivedData, 0, byteOut.ReceivedDataLength).Trim();
            return ErrorReturned;
        }

        // Arc settings and counters all use command 0xC7 with a selector from 1 to 14. Selectors
        // 1, 2 and 12 are decoded as unsigned 32-bit values and all others as 16-bit, so adding a
        // getter means choosing the decode width to match its reply.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(1);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            // Reads four bytes in host order; e.g. 10 27 00 00 decodes to 10000 on a little-endian
            // host.
            events = BitConverter.ToUInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 2, also decoded as a 32-bit count; events stays 0 on failure.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(2);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            events = BitConverter.ToUInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 3. From here through selector 11, each value is a 16-bit unsigned word.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(3);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            time = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 4; the mode arrives as a raw code with no mapping to named modes here.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(4);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            mode = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 5; the raw 16-bit mode code is returned as-is.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(5);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            mode = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 6; the latch state is returned as the raw 16-bit word, not reduced to a
        // boolean.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(6);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            state = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 7; the value is a raw 16-bit code.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(7);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            mode = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 8; time values are returned in raw device units, with no conversion.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(8);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            time = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 9; decoded the same way as the initial delay time.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(9);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            time = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 10; the attempt count is limited to 0–65535 by the 16-bit decode.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(10);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            attempts = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 11, the last 16-bit value before the 32-bit counter at selector 12.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(11);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            window = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 12, the third 32-bit arc value. Reading it with ToUInt16 instead would drop the
        // upper half of any count above 65535.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(12);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            events = BitConverter.ToUInt32(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 13; the mode is decoded as a 16-bit word again.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(13);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            mode = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }

        // Selector 14, the highest arc selector used here; the threshold is a raw 16-bit value.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData byteOut = new AEBusCmdData(0xC7);
            byteOut.WriteByte(14);

            int ErrorReturned = Comm.Execute(byteOut, true); //send ethercat frame through comm library
            if (ErrorReturned != 0)
            {
                return ErrorReturned;
            }
            threshold = BitConverter.ToUInt16(byteOut.ReceivedData, 0);
            return ErrorReturned;
        }
    }
}
