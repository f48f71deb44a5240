/*
 * Builds write commands for the generator and sends them over the AE bus link. Most methods follow
 * the same steps: create an AECommLibrary.AEBusCmdData for a command number, write a selector byte
 * or set SubCommand, append the parameters in order, and return the int that Comm.Execute gives
 * back. Several command numbers carry many settings and tell them apart by a leading byte: 0x24
 * for arc settings, 0x47 for network settings and 0x15 under command 0x57. Overloads that take an
 * int state map 0 and 1 to selector bytes placed before the value. Reset and Unlock are the
 * exceptions: they wrap the send with a confirmation prompt or an unlock call, and raise
 * OnResetting or OnUnlocked only when the result is zero.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.CEX;

namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice, IPowerOnOff
        , IControlMode
        , IRegulationMode, IRegulationModeMultiLevelPulsing
        , ISetpoint, ISetpointDualLevelPulsing
        , IPowerReadoutSingleDualPulsing
        , IFrequencyReadoutSingleDualPulsing
        , IExternalReadbackBias
        , IUnitInfo
        , IFenneRo
        , IProcessStatus
        , IGeneratorReadings
        , IFaultsWarnings
        , IBasicViewDualPulsing
        , IBasicViewStandard
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing
        , IFrequencyBasic
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdModeMultiLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , ISweepAutoFrequency
        , IFrequencySkip
        , IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing
        , IFastIgnitionTuning
        , IFastIgnition
        , IModelBasedMultiLevelPulsing
        , IModelBasedMultiLevelPulsingAE
        , IPulsingMode
        , IPulsingParameters
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulseMeasurementDelays
        , ISweepParametersMultiLevelPulsing
        , IPulsingCapabilities
        , IPulseWarningFaultStatus
        , IMeasuredPulsingParameters
        , IPulseWarningErrorThreshold
        , IPowerEdgeRampingDualPulsing
        , IFrequencyEdgeRampingDualPulsing
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , ISetPointRampingMultiLevelPulsing
        , IRampingMemoryMode
        , IArcConfigurationReflectedPowerThreshold
        , IArcConfiguration
        , IArcStatus
        , ISerialPort
        , INetwork
        , IRecipe
        , IEditRecipeDualPulsingFinalOutput
        , IEditRecipeDualPulsing
        , IEditRecipe
        , VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig
        , VFP.Forms.Configuration.UserCard.IUserCardLowScale
        , VFP.Forms.Configuration.UserCard.IUserCardConfiguration
        , ICexControl
        , VFP.Forms.Configuration.RTC.IRealTimeClock
        , VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer
        , VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended
        , VFP.Forms.Configuration.AutoStability.IAutoStability
        , VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated
        , VFP.Forms.Configuration.Watchdog.IWatchdog
        , VFP.Forms.Configuration.IMD.IIMDControl
        , VFP.Forms.Configuration.PIN.IPINReadOnly
        , VFP.Forms.Technical.PIN.IPINEdit
        , VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
        , VFP.Forms.Technical.Fan.IFanOperation4
        , VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand
        , VFP.Forms.Technical.Fan.IFanSmokeDetector2
        , VFP.Forms.Technical.LEDPanel.ILEDPanel
        , VFP.Forms.Technical.DCSection.IACLine3Phase
        , VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration
        , VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary
        , VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive
        , VFP.Forms.Technical.ControlLoop.IDACSlider
        , VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
        , VFP.Forms.Technical.SPIBusADCData.IUserCardADC
        , VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2
        , VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1
        , VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl
        , VFP.Forms.Technical.Measurement.IMeasurementData
        , VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState
        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV
        , VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing
        , VFP.Forms.Technical.DMA.IDCSectionFPGA
        , VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain
        , VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter
        , VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient
        , VFP.Forms.Technical.Thermistor.IAirFlowCFM
        , VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature
        , VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection
        , VFP.Forms.Technical.UserCard.IUserCardBase
        , VFP.Forms.Technical.UserCard.IOutputLatchData
        , VFP.Forms.Technical.UserCard.IInputLatchData
        , VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain
        , VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain
        , VFP.Forms.Technical.UserCard.IForwardPowerDAC
        , VFP.Forms.Technical.UserCard.IReflectedPowerDAC
        , VFP.Forms.Technical.UserCard.IDeliveredPowerDAC
        , VFP.Forms.EEPROM.IEEPROMDigitalSignature
        , VFP.Forms.EEPROM.IEEPROM
        , VFP.Forms.SmithChart.ISmithChart
        , VFP.Forms.Statistics.IStatisticsDisplay
        , VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode
        , VFP.Forms.Logging.ILogging
        , VFP.Forms.Monitor.IMonitor
        , VFP.Forms.DataLogging.IDataLogging
        , VFP.Forms.DataLogging.IInternalLogging
        , VFP.Forms.DataLogging.ILoggingEvent
        , VFP.Forms.DataLogging.ICommunicationLogging
        , VFP.Forms.SweepLog.ISweepLogWithPSync
        , VFP.Forms.SweepLog.ISweepLog
        , VFP.Forms.TuningLog.ITuningLogDualPulsing
        , VFP.Forms.TuningLog.ITuningLog
        , VFP.Forms.FastDAQ.IFastDAQ
        , VFP.Forms.ResetStatistics.IResetStatistics
        , VFP.Forms.AutoRun.IAutoRun
        , VFP.Forms.EasyButton.IEasyButton
    {
        #region IConfigurationArcOutput Members

        // Command 0x20 payload is a zero selector byte and then the 16-bit offset, three bytes in
        // the order of the writes below.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x20);
            tmp.WriteByte(0x00);
            tmp.WriteUShort(PhaseOffset);

            // The result of Comm.Execute is returned as it comes back. Every command in this file
            // passes true as the second argument, so any change to that flag should be made
            // consistently.
            return Comm.Execute(tmp, true);
        }
        #endregion
        #region IArcConfiguration Members

        // Every setter in this region uses command 0x24 and differs only in the leading selector
        // byte, 0x00 through 0x0B, followed by one 16-bit value. Changing a selector byte sends
        // the value to a different setting, so each selector must stay paired with its method.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x00);
            tmp.WriteUShort(time);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x01);
            tmp.WriteUShort(time);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x02);
            tmp.WriteUShort(time);

            return Comm.Execute(tmp, true);
        }

        // Selector 0x03. The count is sent as a 16-bit word, so anything up to 65535 fits without
        // conversion.
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x03);
            tmp.WriteUShort(attempts);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x04);
            tmp.WriteUShort(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x05);
            tmp.WriteUShort(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x06);
            tmp.WriteUShort(state);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x07);
            tmp.WriteUShort(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x08);
            tmp.WriteUShort(window);

            return Comm.Execute(tmp, true);
        }

        // Keeps the three-byte 0x24 shape even though there is no argument. Selector 0x09 is
        // followed by a zero word in place of a value.
        public virtual int ResetCumulativeArcEvents()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x09);
            tmp.WriteUShort(0x00);

            return Comm.Execute(tmp, true);
        }

        // Selectors 0x0A and 0x0B follow after the reset's 0x09, so the arc region uses twelve
        // consecutive selectors in total.
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x0A);
            tmp.WriteUShort(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x24);
            tmp.WriteByte(0x0B);
            tmp.WriteUShort(threshold);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IWatchdog Members

        // Command 0x26 has no selector byte. The payload is the 32-bit time followed by three
        // 16-bit words, ten bytes in all, in exactly this order.
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x26);
            tmp.WriteUInt(time);
            tmp.WriteUShort(mode);
            tmp.WriteUShort(state1Gamma);
            tmp.WriteUShort(state0Gamma);

            return Comm.Execute(tmp, true);
        }

        // Command 0x27 carries selector 0x00 and then the 16-bit timer value.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x27);
            tmp.WriteByte(0x00);
            tmp.WriteUShort(timer);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IDownloadMode Members

        // Command 0x28 carries only the 16-bit value, with no selector byte in front.
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x28);
            tmp.WriteUShort(time);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IFrequencyBasic Members
        // Minimum and maximum tuning frequency use separate command numbers, 0x2C and 0x2D. Each
        // carries just the 32-bit value as passed in.
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x2C);
            tmp.WriteUInt(freq);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x2D);
            tmp.WriteUInt(freq);

            return Comm.Execute(tmp, true);
        }

        // This form sends only the four frequency bytes under 0x2E. The state overload below puts
        // a selector byte in front, making five bytes.
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x2E);
            tmp.WriteUInt(frequency);

            return Comm.Execute(tmp, true);
        }

        // Maps state to a selector byte written before the frequency: 0 gives 0x02, 1 gives 0x01,
        // and anything else gives 0x00. For example, state 1 with freq 1000 sends 0x01 followed by
        // the 32-bit value 1000.
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x2E);

            switch (state)
            {
                case 0:
                    tmp.WriteByte(0x02);
                    break;
                case 1:
                    tmp.WriteByte(0x01);
                    break;
                default:
                    tmp.WriteByte(0x00);
                    break;
            }

            tmp.WriteUInt(freq);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IFrequencyTuningMode Members

        // Command 0x30 with a single byte, the mode unchanged.
        public virtual int SetFrequencyMode(byte mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x30);
            tmp.WriteByte(mode);

            return Comm.Execute(tmp, true);
        }

        // This switch has no default branch. State 0 prepends 0x02 and state 1 prepends 0x01. Any
        // other state writes no selector, so the payload is the same one-byte form as the overload
        // above.
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x30);

            switch (state)
            {
                case 0:
                    tmp.WriteByte(0x02);
                    break;
                case 1:
                    tmp.WriteByte(0x01);
                    break;

            }

            tmp.WriteByte(mode);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IFrequencySkip Members
        // For states other than 0 and 1, the fallback selector here is 0x03 rather than the 0x00
        // used by the other state overloads. So state 2 sends 0x03 followed by the 32-bit
        // threshold.
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x3A);

            switch (state)
            {
                case 0:
                    tmp.WriteByte(0x02);
                    break;
                case 1:
                    tmp.WriteByte(0x01);
                    break;
                default:
                    tmp.WriteByte(0x03);
                    break;

            }

            tmp.WriteUInt(threshold);

            return Comm.Execute(tmp, true);
        }

        // Command 0x3A with only the four threshold bytes and no selector.
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x3A);
            tmp.WriteUInt(threshold);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IFrequencyTuningMaskTimeMultiLevelPulsing Members
        // Command 0x3C with only the 32-bit time.
        public virtual int SetTuneDelay(uint time)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x3C);
            tmp.WriteUInt(time);

            return Comm.Execute(tmp, true);
        }

        // Uses the same mapping as SetTuningStartFrequency: 0 gives 0x02, 1 gives 0x01, any other
        // state gives 0x00. The 32-bit delay follows the selector.
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x3C);

            switch (state)
            {
                case 0:
                    tmp.WriteByte(0x02);
                    break;
                case 1:
                    tmp.WriteByte(0x01);
                    break;
                default:
                    tmp.WriteByte(0x00);
                    break;
            }

            tmp.WriteUInt(delay);

            return Comm.Execute(tmp, true);
        }

        // Command 0x3D with only the four frequency bytes.
        public virtual int SetFixedFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x3D);
            tmp.WriteUInt(frequency);

            return Comm.Execute(tmp, true);
        }

        // This switch also has no default branch. States other than 0 and 1 send just the four
        // frequency bytes, the same payload as the single-argument overload.
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x3D);

            switch (state)
            {
                case 0:
                    tmp.WriteByte(0x02);
                    break;
                case 1:
                    tmp.WriteByte(0x01);
                    break;
            }

            tmp.WriteUInt(frequency);

            return Comm.Execute(tmp, true);
        }
        #endregion

        public virtual int Reset()
        {
            // Asks the user to confirm first. Declining returns 0 without sending anything, and 0
            // is also the value a successful send returns.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            // Command 0x42 carries the single byte 0xAA.
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x42);
            tmp.WriteByte(0xAA);

            int result = Comm.Execute(tmp, true);
            // OnResetting runs only when Comm.Execute reports 0. A non-zero result is passed back
            // without raising it.
            if (result == 0)
                OnResetting();

            return result;
        }

        #region IDevice Members

        /// <summary>
        /// Unlocks generator.
        /// </summary>
        /// <returns>Non-zero value indicates
        /// an error.</returns>
        public override int Unlock()
        {
            // Calls UnlockAdvanced with 4 and raises OnUnlocked only on a zero result, so
            // listeners hear only about unlocks that reported success.
            int result = UnlockAdvanced(4);
            if (result == 0)
                OnUnlocked();

            return result;
        }

        #endregion

        #region ISerialPort Members
        // Command 0x45 payload starts with the fixed byte 0x01, followed by address, rate and
        // interface, one byte each, four bytes in total.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x45);
            tmp.WriteByte(0x01);
            tmp.WriteByte(address);
            tmp.WriteByte(rate);
            tmp.WriteByte(serialInterface);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IRealTimeClock Members

        // Command 0x46 sends seven bytes, one per field, in ascending order from seconds to year,
        // with day of week before day of month.
        public virtual int SetTime(RTC Time)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x46);
            tmp.WriteByte(Time.Seconds);
            tmp.WriteByte(Time.Minutes);
            tmp.WriteByte(Time.Hours);
            tmp.WriteByte(Time.DayOfWeek);
            tmp.WriteByte(Time.Day);
            tmp.WriteByte(Time.Month);
            tmp.WriteByte(Time.Year);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region INetwork Members

        // All network settings share command 0x47, and the first byte picks the setting. This file
        // uses 0x00 address, 0x01 gateway, 0x02 mask, 0x05 DHCP, 0xC8 domain name, 0xCA DNS
        // address and 0xCB DNS configuration. The address array is appended as given, with no
        // length check here.
        public virtual int SetIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0x00);
            tmp.WriteByteArray(address);

            return Comm.Execute(tmp, true);
        }

        // Same layout as SetIPAddress, with only the selector changed to 0x01.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0x01);
            tmp.WriteByteArray(address);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetSubnetMask(byte[] address)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0x02);
            tmp.WriteByteArray(address);

            return Comm.Execute(tmp, true);
        }

        // The flag is written through WriteBool after selector 0x05, so its size on the wire is
        // whatever that method produces.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0x05);
            tmp.WriteBool(enabled);

            return Comm.Execute(tmp, true);
        }

        // The name is appended through WriteString after selector 0xC8. Its encoding and any
        // terminator come from AEBusCmdData.
        public virtual int SetDomainName(string name)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0xC8);
            tmp.WriteString(name);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetDNSIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0xCA);
            tmp.WriteByteArray(address);

            return Comm.Execute(tmp, true);
        }

        // Unlike the other 0x47 settings, the value here is a 16-bit word after selector 0xCB, not
        // a byte array.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x47);
            tmp.WriteByte(0xCB);
            tmp.WriteUShort(config);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IUserCardBase Members

        // Command 0x50 payload is the device byte, the channel byte and then the 16-bit value,
        // four bytes in order.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x50);
            tmp.WriteByte(device);
            tmp.WriteByte(channel);
            tmp.WriteUShort(value);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IFaultsWarnings Members
        // The masked flag is written before the code. This is the reverse of the parameter order,
        // and the device receives the flag first.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x52);
            tmp.WriteBool(masked);
            tmp.WriteUShort(code);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IOutputLatchData Members
        // Both latch setters use command 0x53. Selector 0x00 is used here and 0x01 in
        // SetLEDPanelOutputLatchState, followed by one data byte.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x53);
            tmp.WriteByte(0x00);
            tmp.WriteByte(data);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x53);
            tmp.WriteByte(0x01);
            tmp.WriteByte(data);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IPerformanceMonitorStatistics Members

        public virtual int ResetPerformanceMonitorStatistics()
        {
            // From here on, commands use 0x57 with SubCommand set in the initializer instead of a
            // selector written into the payload. This one carries a single zero word.
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x01 };
            tmp.WriteUShort(0);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region IMeasurementData Members

        // Payload is state, a zero 32-bit word, the 32-bit address, the offset, a zero word, the
        // value and a trailing zero word, 18 bytes in all. The zero fields hold their positions so
        // that address, offset and value land at fixed places.
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x02 };
            tmp.WriteUShort(state);
            tmp.WriteUInt(0);
            tmp.WriteUInt(address);
            tmp.WriteUShort(offset);
            tmp.WriteUShort(0);
            tmp.WriteUShort(value);
            tmp.WriteUShort(0);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IUserCardSetpointInputUnsignedGain Members

        // Subcommand 0x05 writes destination, unsigned gain and signed offset, six bytes. The DC
        // bias variant (0x0A) uses the same layout, while the power DAC variants write the gain as
        // signed.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, ushort gain, short offset)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x05 };
            tmp.WriteUShort(destination);
            tmp.WriteUShort(gain);
            tmp.WriteShort(offset);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IUserCardForwardPowerDAC Members

        // Forward, reflected and delivered power share this six-byte layout with a signed gain.
        // They differ only in subcommand 0x06, 0x07 or 0x08.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x06 };
            tmp.WriteUShort(destination);
            tmp.WriteShort(gain);
            tmp.WriteShort(offset);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IUserCardReflectedPowerDAC Members

        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x07 };
            tmp.WriteUShort(destination);
            tmp.WriteShort(gain);
            tmp.WriteShort(offset);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IUserCardDeliveredPowerDAC Members

        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x08 };
            tmp.WriteUShort(destination);
            tmp.WriteShort(gain);
            tmp.WriteShort(offset);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IUserCardDCBiasInputUnsignedGain Members

        // Subcommand 0x0A matches the 0x05 layout: unsigned gain, then signed offset.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, ushort gain, short offset)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x0A };
            tmp.WriteUShort(destination);
            tmp.WriteUShort(gain);
            tmp.WriteShort(offset);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region ITuningLog Members
        // Under subcommand 0x0B, the first word is 0x01 here, 0x02 in StartTuneLogging and 0x03 in
        // StopTuneLogging. The trailing zero word makes each payload six bytes.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x0B };
            tmp.WriteUShort(0x01);
            tmp.WriteUShort(mode);
            tmp.WriteUShort(0);

            return Comm.Execute(tmp, true);
        }

        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x0B };
            tmp.WriteUShort(0x02);
            tmp.WriteUShort(mode);
            tmp.WriteUShort(0);

            return Comm.Execute(tmp, true);
        }

        // A zero 32-bit value stands in for the mode and pad words, so the payload stays six bytes
        // like the other two.
        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x0B };
            tmp.WriteUShort(0x03);
            tmp.WriteUInt(0);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region ICexControl Members

        // The flag is inverted on the wire: true sends 0x0000 and false sends 0x0001. Code that
        // builds this command elsewhere must keep the same polarity.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x0E };
            tmp.WriteUShort(fanSelection);
            tmp.WriteUShort(enabled ? (ushort)0x0000 : (ushort)0x0001);

            return Comm.Execute(tmp, true);
        }

        #endregion

        #region IDataLogging Members

        // Subcommand 0x15 payloads are two bytes followed by a 32-bit value. The first byte is
        // 0x00 in every Internal method and 0x01 in every Communication method. The second byte
        // picks the operation: 0x00 enable, 0x01 reset, 0x02 restore, 0x03 memory mode, 0x04
        // buffer mode, 0x05 status mask.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(00);
            // The bool becomes the 32-bit value 1 for true and 0 for false.
            tmp.WriteUInt(enabled ? 1u : 0u);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(00);
            tmp.WriteUInt(enabled ? 1u : 0u);

            return Comm.Execute(tmp, true);
        }

        // The RAM and NVSRAM resets send the same two bytes and differ only in the value: 0 for
        // the RAM variants and 1 for the NVSRAM variants. Swapping the value clears the other
        // store.
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(0x01);
            tmp.WriteUInt(0);

            return Comm.Execute(tmp, true);
        }

        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(0x01);
            tmp.WriteUInt(0);

            return Comm.Execute(tmp, true);
        }

        public virtual int ResetInternalLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(0x01);
            tmp.WriteUInt(1);

            return Comm.Execute(tmp, true);
        }

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(0x01);
            tmp.WriteUInt(1);

            return Comm.Execute(tmp, true);
        }

        // Restore operations always send the value 1 after operation byte 0x02.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(0x02);
            tmp.WriteUInt(1);

            return Comm.Execute(tmp, true);
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(0x02);
            tmp.WriteUInt(1);

            return Comm.Execute(tmp, true);
        }

        // The mode passes through unchanged as the 32-bit value. Only the first byte differs
        // between the internal and communication versions.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(0x03);
            tmp.WriteUInt(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(0x03);
            tmp.WriteUInt(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(0x04);
            tmp.WriteUInt(mode);

            return Comm.Execute(tmp, true);
        }

        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(0x04);
            tmp.WriteUInt(mode);

            return Comm.Execute(tmp, true);
        }

        // Operation 0x05 appears only with the internal-log byte 0x00. There is no
        // communication-log counterpart in this file.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x15 };
            tmp.WriteByte(0x00);
            tmp.WriteByte(0x05);
            tmp.WriteUInt(mask);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region ILoggingEvent Members

        // Returns -1 without building or sending anything when more than 16 data bytes are given.
        // A null commandData throws at this length check.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            if (commandData.Length > 16)
                return -1;

            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x16 };
            tmp.WriteByte(eventNumber);
            tmp.WriteBool(enabled);
            tmp.WriteByte(polarity);
            tmp.WriteByte(listControl);
            tmp.WriteByte(timeBase);
            tmp.WriteByte(preTriggerEvents);
            tmp.WriteByte(postTriggerEvents);
            tmp.WriteByte(rfLoggingMode);
            tmp.WriteByte(commandNumber);
            // The length byte comes right before the data so the receiver knows how many bytes
            // follow. With three data bytes it is 0x03, and the 16-byte limit keeps the cast from
            // truncating.
            tmp.WriteByte((byte)commandData.Length);
            tmp.WriteByteArray(commandData);

            return Comm.Execute(tmp, true);
        }
        #endregion

        #region ICommunicationLogging Members

        // Subcommand 0x17 with a fixed selector byte 0x01. Unlike SetFansEnabled, the flag is not
        // inverted: true sends 0x01 and false sends 0x00.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData tmp = new AECommLibrary.AEBusCmdData(0x57) { SubCommand = 0x17 };
            tmp.WriteByte(0x01);
            tmp.WriteByte(enabled ? (byte)0x01 : (byte)0x00);

            return Comm.Execute(tmp, true);
        }

        #endregion
    }
}
