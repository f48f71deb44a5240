/*
 * Reads values back from the device over the bus and returns them to callers through ref, out or
 * array parameters. Each method builds an AEBusCmdData request from a command byte plus selector
 * bytes or a selector short, sends it with Comm.Execute, and on a zero status decodes ReceivedData
 * at fixed offsets. A non-zero status is returned unchanged and nothing is decoded. The methods
 * share no state but Comm and need no call order among themselves. Related getters use one command
 * byte and differ only in the selectors that follow it.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using System.Xml.Serialization;
    using VFP;
    using VFP.Devices;
    using VFP.Forms;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.ReflectionCoefficient;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;

    internal partial class Device_7434711_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region 20h:13h
        // Sends command 0xAC with the 16-bit selector 9 and decodes four reply bytes as an
        // unsigned value. Because time is ref, a failed read leaves the caller's value as it was.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            // Command 0xAC is shared by every getter from here to GetPulseSyncInputFaultTimeout.
            // Only the selector written after it tells the device which value to send back.
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(9);
            // The returned status drives every method here: zero means a reply is present to
            // decode, and any other value is handed straight back to the caller.
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            // BitConverter uses the host's byte order, so on a little-endian machine the reply
            // bytes 10 27 00 00 give time = 10000. A reply shorter than four bytes makes
            // BitConverter throw instead of returning a status.
            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 20h:13h with State
        // Behaves like the overload without state, except that state 0 switches the selector to
        // 19. Any other state, negative ones included, sends 9. For example, state 0 sends AC 13h
        // while state 1 sends AC 09h, which is the same request as GetSlaveMaxOnTime(ref time).
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            if (state == 0)
                data.WriteShort(19);
            else
                data.WriteShort(9);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 20h:14h
        // Reads selector 10 as a 16-bit value. Since mode is out, it is set to 0 before the
        // request so that the early-return path also assigns it. After a failed read the caller
        // therefore sees 0, not its earlier value.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(10);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            // Only reply bytes 0 and 1 are decoded; any further bytes in the reply are ignored.
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 20h:17h
        // Reads selector 11 as an unsigned 32-bit value into a ref parameter, so the caller's
        // cycle is left unchanged when the status is non-zero.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(11);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            cycle = BitConverter.ToUInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 20h:18h with State
        // state 0 selects selector 13 and any other state selects 12. Both branches are decoded
        // the same way, as four bytes from offset 0. For example, GetPulseSyncDelay(0, ref d) asks
        // for 13 and GetPulseSyncDelay(1, ref d) asks for 12.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            if (state == 0)
                data.WriteShort(13);
            else
                data.WriteUShort(12);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 21h:0Dh
        // Reads selector 14 as an unsigned 32-bit value. frequency is zeroed first because it is
        // an out parameter.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(14);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 21h:0Fh
        // Same shape as GetMinimumPulsingFrequency but with selector 15; only the selector
        // differs.
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(15);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 21h:14h
        // Reads selector 16 and decodes just two bytes, so the duty-cycle limits come back as
        // 16-bit values while the frequency limits use 32 bits.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(16);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 21h:15h
        // Selector 17, decoded as two bytes like GetMinimumDutyCycle.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(17);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 21h:15h
        // Selector 18, decoded as a 16-bit value. timeout is ref, so it keeps its input on
        // failure.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(18);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            timeout = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 3Bh
        // Command 0xAD carries no selector or payload; the request is the command byte alone. The
        // first two reply bytes become dissipation.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData data = new AEBusCmdData(0xAD);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            dissipation = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region 77h
        // The request payload is two bytes in a fixed order, device first and then channel. For
        // example, GetDACState(2, 1, ref v) sends AE 02 01, and swapping the arguments would
        // address a different DAC.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xAE);
            data.WriteByte(device);
            data.WriteByte(channel);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret; ;
        }
        #endregion

        #region F0h:00h
        // Command 0xB4 with selector 0 returns a single raw byte. No bits are decoded here; the
        // caller receives the latch byte exactly as read.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB4);
            busData.WriteByte(0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            data = busData.ReceivedData[0];
            return ret;
        }
        #endregion

        #region F1h:00h
        // The 0xB5 family has five getters that differ only in the selector byte (0, 1, 2, 3 and
        // 5). Each one replaces the caller's array with a new array holding the whole reply.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            // The array is sized from ReceivedDataLength rather than a fixed count, so a 6-byte
            // reply yields six elements and an empty reply yields an empty array, not null.
            data = new byte[busData.ReceivedDataLength];
            // Copying into a fresh array gives the caller its own buffer, separate from
            // busData.ReceivedData.
            Array.Copy(busData.ReceivedData, data, data.Length);
            return ret;
        }
        #endregion

        #region F1h:01h
        // Selector 1; otherwise identical to GetSPIMotherboardOnboardADCData.
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);
            return ret;
        }
        #endregion

        #region F1h:02h
        // Selector 2; the reply length again sets the array size.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(2);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);
            return ret;
        }
        #endregion

        #region F1h:03h
        // Selector 3 of command 0xB5.
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(3);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);
            return ret;
        }
        #endregion

        #region F1h:05h
        // Selector 5 of command 0xB5; the reply is copied whole, as in the other SPI getters.
        public virtual int GetSPIBuckADC25Data(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(5);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);
            return ret;
        }
        #endregion

        #region F2h:00h
        // Command 0xB6 with selector 0 returns four signed 32-bit values in 16 bytes. The three
        // 0xB6 getters share this layout and differ only in the selector: 0, 1 and 2.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB6);
            busData.WriteByte(0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);
            return ret;
        }
        #endregion

        #region F2h:01h
        // Selector 1, decoded with the same four offsets as the uncorrected read.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB6);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);
            return ret;
        }
        #endregion

        #region F2h:02h
        // Selector 2. The reply is split into the same four Q/I fields and offsets as the two
        // voltage reads.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB6);
            busData.WriteByte(2);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);
            return ret;
        }
        #endregion
        #region F3h:00h
        // Command 0xB7 with selector 0 returns one raw byte.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB7);
            busData.WriteByte(0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            data = busData.ReceivedData[0];
            return ret;
        }
        #endregion

        #region F3h:01h
        // Selector 1 of command 0xB7; it returns one raw byte like GetUserCardOutputLatchData.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB7);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            data = busData.ReceivedData[0];
            return ret;
        }
        #endregion

        #region BCh:00h
        // Every 0xBC request is four bytes: recipe, section, step and field. Recipe-level values
        // use section 0 with step 0, and this method asks for field 0. For example, recipe 3 sends
        // BC 03 00 00 00 and decodes a signed 32-bit count.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            // Section 0 and step 0 must both be sent even though no step is meant, because the
            // field byte is always the fourth byte.
            busData.WriteByte(0);
            busData.WriteByte(0);
            busData.WriteByte(0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            steps = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:01h
        // Same recipe-level request with field 1. Recipe 3 sends BC 03 00 00 01.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(0);
            busData.WriteByte(0);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            iterations = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:02h
        // Field 2 at recipe level. The reply is decoded as a 32-bit signed state, not as a single
        // byte.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(0);
            busData.WriteByte(0);
            busData.WriteByte(2);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            outputState = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:10h
        // Step-level values use section 1, with the caller's step in the third byte. Field 0 reads
        // the step type; for example, recipe 2, step 4 sends BC 02 01 04 00.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            stepType = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:11h
        // Field 1 of a step, decoded as a signed 32-bit duration.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            duration = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:12h
        // Field 2 of a step in section 1.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(2);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            setpoint = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }

        // state 0 moves the request to section 2, and any other state keeps section 1, which
        // matches the overload without state. For example, recipe 3, step 5, state 0 sends BC 03
        // 02 05 02, while state 1 sends BC 03 01 05 02.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(2);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            setpoint = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:13h
        // Field 3 of a step in section 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(3);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            rampMode = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }

        // Field 3, with the same state rule: state 0 selects section 2 and any other state selects
        // section 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(3);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            rampMode = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:14h
        // Field 4 of a step in section 1.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(4);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            rampRate = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }

        // Field 4 with the state rule. For example, recipe 1, step 0, state 0 sends BC 01 02 00
        // 04.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(4);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            rampRate = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:15h
        // Field 5 of a step in section 1.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(5);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            freqMode = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }

        // Field 5 with the state rule. The local is named data here, but the request bytes are
        // built exactly as in the other state overloads.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xBC);
            data.WriteByte(recipe);
            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(5);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;

            freqMode = BitConverter.ToInt32(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BCh:16h
        // Field 6 of a step in section 1, decoded as a signed 32-bit value.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0xBC);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(6);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToInt32(data.ReceivedData, 0);
            return ret;
        }

        // Field 6 with the state rule; state 0 selects section 2.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBC);
            busData.WriteByte(recipe);
            if (state == 0)
                busData.WriteByte(2);
            else
                busData.WriteByte(1);
            busData.WriteByte(step);
            busData.WriteByte(6);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region BDh:01h
        // Command 0xBD with selector 1 returns a five-byte status block. All four out values are
        // zeroed first, so a failed read reports zeros.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            AEBusCmdData busData = new AEBusCmdData(0xBD);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            activeRecipe = busData.ReceivedData[0];
            // The iteration count takes bytes 1 and 2, which pushes the step to byte 3 and the
            // flags to byte 4. A reply of 01 0A 00 07 80 gives recipe 1, iteration 10 on a
            // little-endian host, step 7 and flags 0x80.
            recipeIteration = BitConverter.ToUInt16(busData.ReceivedData, 1);
            recipeStep = busData.ReceivedData[3];
            statusFlags = busData.ReceivedData[4];
            return ret;
        }
        #endregion

        #region BDh
        // Sends the same 0xBD selector 1 request as GetRecipeStatus but keeps only byte 0. recipe
        // is ref, so it is untouched on failure.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBD);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            recipe = busData.ReceivedData[0];
            return ret;
        }
        #endregion

        #region BEh
        // The request is moduleID, blockOffset and a fixed third byte 0x03. The block offset is
        // sent as given, and nothing here converts it to a byte address.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xBE);
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteByte(0x03);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            // Exactly 248 bytes are returned whatever ReceivedDataLength says. A longer reply is
            // cut to 248 bytes, and a shorter one makes Array.Copy throw instead of returning a
            // status.
            data = new byte[248];
            Array.Copy(busData.ReceivedData, data, 248);
            return ret;
        }
        #endregion

        #region C0h
        // Command 0xC0 carries one payload byte with the same value, 0xC0. The first two reply
        // bytes become mode.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData busData = new AEBusCmdData(0xC0);
            busData.WriteByte(0xC0);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;
            mode = BitConverter.ToUInt16(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region C1h
        // Command 0xC1 with no payload reads the pulse frequency as an unsigned 32-bit value. freq
        // is zeroed first because it is an out parameter.
        public virtual int GetPulseFrequency(out uint freq)
        {

            freq = 0;
            AEBusCmdData busData = new AEBusCmdData(0xC1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            freq = BitConverter.ToUInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region C1h:01h
        // Adding selector byte 1 to command 0xC1 requests the tenths form. The value is returned
        // as received, and this method applies no division or scaling.
        public virtual int GetPulseFrequencyTenths(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData busData = new AEBusCmdData(0xC1);
            busData.WriteByte(1);
            int ret = Comm.Execute(busData, true);
            if (ret != 0)
                return ret;

            frequency = (uint)BitConverter.ToUInt32(busData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region C4h
        // Command 0xC4 with no payload reads a 16-bit duty cycle.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData data = new AEBusCmdData(0xC4);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;

            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region C4h:01h
        // Selector byte 1 on command 0xC4 requests the tenths form. As with the frequency, the raw
        // 16-bit value is passed through unscaled.
        public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData data = new AEBusCmdData(0xC4);
            data.WriteByte(1);
            int ret = Comm.Execute(data, true);
            if (ret != 0)
                return ret;

            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);
            return ret;
        }
        #endregion
    }
}
