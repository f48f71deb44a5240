/*
 * Reads values from the device over the AE bus. Each method builds an AEBusCmdData from a command
 * byte plus optional selector arguments and runs it through Comm.Execute. On a zero return, it
 * decodes fixed offsets of ReceivedData into its output parameters. A nonzero return code goes
 * straight back to the caller before any decoding, so ref outputs keep their earlier values and
 * out outputs keep the zero or false set at entry. Command 0xac carries a pulsing selector, 0xb6 a
 * measurement selector and 0xbc a four-byte recipe address, and some readers also cache their
 * result in device properties.
 */
using System;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.AutoRun;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Pulsing;
namespace VFP.Devices
{
    internal partial class Device_7434672_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPSyncInMultiplier, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostIPEMThermistor, IHalfBridgeMasterSlave, IAuxControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Reads all four fan speeds with one request instead of one request per fan. If Execute
        // fails, none of the four ref values is touched.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData data = new AEBusCmdData(0xa3);
            // Selector 0x2 of command 0xa3 is expected to return four consecutive 16-bit values,
            // read at the offsets below.
            data.WriteByte(0x2);
          
            // Execute fills data.ReceivedData, which the following lines decode. Returning on any
            // nonzero code keeps them from decoding a failed reply.
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            // The fans sit at byte offsets 0, 2, 4 and 6, and BitConverter uses host byte order.
            // On a little-endian host, bytes 0x10 0x27 at offset 0 give fan1 = 0x2710 = 10000. A
            // reply shorter than eight bytes makes BitConverter throw instead of returning a code.
            fan1 = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);
            fan2 = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0x2);
            fan3 = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0x4);
            fan4 = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0x6);

            return ret;
          }

        // Command 0xa8 sends no arguments and returns one 16-bit value from the start of the
        // reply.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xa8);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            value = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // Besides returning the limit, this stores it in MaxPower, so code reading that property
        // sees the last value fetched. A failed read leaves MaxPower unchanged because the
        // assignment comes after the early return.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0xa9);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            limit = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);
            MaxPower = limit;

            return ret;
          }

        // Follows the same pattern as GetUserPowerLimit, but with command 0xaa, and caches the
        // result in ReflectedPowerLimit only on success.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0xaa);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            limit = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);
            ReflectedPowerLimit = limit;

            return ret;
          }

        // Command 0xab is shared with GetMaxExternalFeedbackValue. Selector 0 here returns a value
        // that is not cached, while selector 1 there is cached.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0xab);
            data.WriteByte(0x0);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            limit = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xab);
            data.WriteByte(0x1);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            value = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);
            // MaxExternalLimit changes only after a successful read of selector 1; selector 0
            // never touches it.
            MaxExternalLimit = value;

            return ret;
          }

        // The 0xac readers differ only in the selector written after the command byte and in the
        // width decoded from offset 0. Each one decodes either 16 or 32 bits, or a single boolean
        // byte.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            // Assigning the out value first is required by C#, and it also defines the failure
            // result: mode stays 0 whenever Execute reports an error.
            mode = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x1);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            mode = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);
            // Cached in PulseMasterSlaveMode only after a successful read.
            PulseMasterSlaveMode = mode;

            return ret;
          }

        // Selector 0x2 decodes a 16-bit value that, unlike selector 0x1 above, is not cached in
        // any property.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x2);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            onOff = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // Selector 0x4 returns a 32-bit value, so four reply bytes are read here where most 0xac
        // readers read two. This uses a ref parameter, so on failure the caller's old delay stays.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x4);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            delay = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        // Selectors 0x5, 0x6 and 0xa each decode one uncached 16-bit value and leave their out
        // parameter at 0 on error.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x5);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            mode = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x6);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            mode = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // For selector 0x7, ToBoolean reads the single byte at offset 0 and yields true for any
        // nonzero value, so 0x01 and 0xFF both read as enabled.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x7);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            enabled = (bool)BitConverter.ToBoolean(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x8);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            mode = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);
            // Cached in PulseArcMode only when Execute succeeds.
            PulseArcMode = mode;

            return ret;
          }

        // Always sends selector 0x9, the same request the overload below sends for any nonzero
        // state.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x9);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            time = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        // The state picks the selector: state 0 sends 0x13, and any other value such as 1, -1 or 7
        // sends 0x9. Both branches decode the same 32-bit value from offset 0.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0xac);
            if (state == 0){data.WriteShort(0x13);}
            else
            { 
            data.WriteShort(0x9);
            }
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            time = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0xa);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            mode = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // Selector 0xb decodes a 32-bit value into the ref parameter, which is left unchanged on
        // failure.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0xb);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            cycle = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        // State 0 sends selector 0xd and any other state sends 0xc. Either way, the reply is
        // decoded as a 32-bit value from offset 0.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xac);
            if (state == 0){data.WriteShort(0xd);}
            else
            { 
            // Unlike the other 0xac readers, this branch writes its selector with WriteUShort
            // rather than WriteShort.
            data.WriteUShort(0xc);
            }
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            delay = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        // Selectors 0xe and 0xf, used here and in GetMaximumPulsingFrequency, each decode a 32-bit
        // value. The pair 0x10 and 0x11 below decode 16-bit values instead.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0xe);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            frequency = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0xf);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            frequency = (uint)BitConverter.ToUInt32(data.ReceivedData, 0);

            return ret;
          }

        // Selectors 0x10 and 0x11 read only two reply bytes, so a wider reply is silently
        // truncated to its first 16 bits.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x10);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            dutyCycle = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x11);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            dutyCycle = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // Selector 0x12 returns a 16-bit value. Because this reader takes a ref parameter, a
        // failed read leaves the caller's previous timeout in place rather than zero.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteShort(0x12);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            timeout = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // The readers for selectors 0x17 to 0x1a all write their selector with WriteUShort. Each
        // decodes one 16-bit value and returns with its out value at 0 on error.
        public virtual int GetPSyncInFrequencyMultiplier(out ushort multiplier)
        {
            multiplier = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteUShort(0x17);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            multiplier = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetPSyncInGlobalOnTime(out ushort onTime)
        {
            onTime = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteUShort(0x18);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            onTime = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetPSyncInGlobalOnTimeMultiplier(out ushort multiplier)
        {
            multiplier = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteUShort(0x19);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            multiplier = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetPSyncInOffStateDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            
            AEBusCmdData data = new AEBusCmdData(0xac);
            data.WriteUShort(0x1a);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            dutyCycle = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // Command 0xad sends no selector and returns a 16-bit value.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData data = new AEBusCmdData(0xad);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            dissipation = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // The device byte and then the channel byte are written in that order. Neither is
        // range-checked here, so any byte value is sent as given.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xae);
            data.WriteByte(device);
            data.WriteByte(channel);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            value = (ushort)BitConverter.ToUInt16(data.ReceivedData, 0);

            return ret;
          }

        // Only the first reply byte is returned, and any further reply bytes are ignored. An empty
        // reply would make the index throw.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xb4);
            cmd.WriteByte(0x0);
          
            int ret = Comm.Execute(cmd, true);
            if (ret != 0) { return ret; }

            data = (byte)cmd.ReceivedData[0];

            return ret;
          }

        // Unlike the fixed-width readers, this does not assume a reply length. It replaces the
        // caller's array with a new one sized to ReceivedDataLength, so a 12-byte reply yields 12
        // elements and an empty reply yields an empty array.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte [] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xb5);
            cmd.WriteByte(0x0);
          
            int ret = Comm.Execute(cmd, true);
            if (ret != 0) { return ret; }

            data = new byte[cmd.ReceivedDataLength];
            // Copying into a fresh array gives the caller its own buffer instead of a reference
            // into the command's ReceivedData.
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
          }

        // Same as the motherboard reader but with selector 0x1 of command 0xb5.
        public virtual int GetSPIMainBoostADCData(ref byte [] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xb5);
            cmd.WriteByte(0x1);
          
            int ret = Comm.Execute(cmd, true);
            if (ret != 0) { return ret; }

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
          }

        // Command 0xb6 selectors 0, 1 and 2 share one reply layout: four signed 32-bit values at
        // offsets 0, 4, 8 and 12. They are assigned in the order reflected Q, reflected I, forward
        // Q, forward I.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData data = new AEBusCmdData(0xb6);
            data.WriteByte(0x0);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            // The values are read as signed Int32, so a reply word of 0xFFFFFFFF gives -1 rather
            // than a large positive number.
            reflectedQ = (int)BitConverter.ToInt32(data.ReceivedData, 0);
            reflectedI = (int)BitConverter.ToInt32(data.ReceivedData, 0x4);
            forwardQ = (int)BitConverter.ToInt32(data.ReceivedData, 0x8);
            forwardI = (int)BitConverter.ToInt32(data.ReceivedData, 0xc);

            return ret;
          }

        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData data = new AEBusCmdData(0xb6);
            // Only this selector byte, 0x1, differs from the uncorrected reader; the decode is
            // identical.
            data.WriteByte(0x1);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            reflectedQ = (int)BitConverter.ToInt32(data.ReceivedData, 0);
            reflectedI = (int)BitConverter.ToInt32(data.ReceivedData, 0x4);
            forwardQ = (int)BitConverter.ToInt32(data.ReceivedData, 0x8);
            forwardI = (int)BitConverter.ToInt32(data.ReceivedData, 0xc);

            return ret;
          }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData data = new AEBusCmdData(0xb6);
            // Selector 0x2 returns the same four-field layout, so its values also land in the
            // parameters named Q and I.
            data.WriteByte(0x2);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            reflectedQ = (int)BitConverter.ToInt32(data.ReceivedData, 0);
            reflectedI = (int)BitConverter.ToInt32(data.ReceivedData, 0x4);
            forwardQ = (int)BitConverter.ToInt32(data.ReceivedData, 0x8);
            forwardI = (int)BitConverter.ToInt32(data.ReceivedData, 0xc);

            return ret;
          }

        // Command 0xb7 selector 0 here, and selector 1 in GetLEDPanelOutputLatchState, each return
        // a single byte from offset 0.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xb7);
            cmd.WriteByte(0x0);
          
            int ret = Comm.Execute(cmd, true);
            if (ret != 0) { return ret; }

            data = (byte)cmd.ReceivedData[0];

            return ret;
          }

        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xb7);
            cmd.WriteByte(0x1);
          
            int ret = Comm.Execute(cmd, true);
            if (ret != 0) { return ret; }

            data = (byte)cmd.ReceivedData[0];

            return ret;
          }

        // Recipe command 0xbc sends four bytes: the recipe number, a section byte, an index and a
        // field code. Recipe-level fields use section 0 and index 0, and every recipe reader
        // decodes a signed 32-bit value at offset 0.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x0);
            data.WriteByte(0x0);
            // Field code 0 is sent here, while GetRecipeNumIterations sends field 1 after the same
            // first three bytes. For recipe 2, this request is 2, 0, 0, 0.
            data.WriteByte(0x0);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            steps = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x0);
            data.WriteByte(0x0);
            data.WriteByte(0x1);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            iterations = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        // Step-level fields use section 1 with the step number as the index. Field codes 0 to 5
        // are used by the readers for step type, duration, setpoint, ramp mode, ramp rate and
        // frequency mode, in that order.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x1);
            // The step byte is sent as given and is not checked here against the count from
            // GetRecipeNumSteps.
            data.WriteByte(step);
            data.WriteByte(0x0);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            stepType = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x1);
            data.WriteByte(step);
            data.WriteByte(0x1);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            duration = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x1);
            data.WriteByte(step);
            data.WriteByte(0x2);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            setpoint = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        // The state overloads change only the section byte: state 0 sends section 2, and any other
        // state sends section 1, like the overload without state. For example, recipe 3, step 2,
        // state 0 sends 3, 2, 2, 2, while state 1 sends 3, 1, 2, 2.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            if (state == 0){data.WriteByte(0x2);}
            else
            { 
            data.WriteByte(0x1);
            }
            data.WriteByte(step);
            data.WriteByte(0x2);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            setpoint = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x1);
            data.WriteByte(step);
            data.WriteByte(0x3);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            rampMode = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        // Applies the same state rule as the setpoint overload, with field code 3 in the last
        // byte.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            if (state == 0){data.WriteByte(0x2);}
            else
            { 
            data.WriteByte(0x1);
            }
            data.WriteByte(step);
            data.WriteByte(0x3);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            rampMode = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x1);
            data.WriteByte(step);
            data.WriteByte(0x4);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            rampRate = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        // Field code 4 with the same state rule, so recipe 1, step 0, state 0 sends 1, 2, 0, 4.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            if (state == 0){data.WriteByte(0x2);}
            else
            { 
            data.WriteByte(0x1);
            }
            data.WriteByte(step);
            data.WriteByte(0x4);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            rampRate = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            data.WriteByte(0x1);
            data.WriteByte(step);
            data.WriteByte(0x5);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            freqMode = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }

        // Field code 5 with the same state rule. Like every state overload, a nonzero state
        // produces exactly the request of the matching overload without state.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xbc);
            data.WriteByte(recipe);
            if (state == 0){data.WriteByte(0x2);}
            else
            { 
            data.WriteByte(0x1);
            }
            data.WriteByte(step);
            data.WriteByte(0x5);
          
            int ret = Comm.Execute(data, true);
            if (ret != 0) { return ret; }

            freqMode = (int)BitConverter.ToInt32(data.ReceivedData, 0);

            return ret;
          }
    }
}
