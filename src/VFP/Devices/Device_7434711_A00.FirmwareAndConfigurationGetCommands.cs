/*
 * Reads and writes generator settings over the bus, one request per call. Each method builds an
 * AECommLibrary.AEBusCmdData for a command number, may append a selector or values, and sends it
 * with Comm.Execute. Every method returns Execute's status unchanged, and a nonzero status returns
 * before any reply is decoded. Replies are decoded from ReceivedData in one of two ways: text
 * through Encoding.Default and Trim, or numbers through BitConverter at fixed byte offsets.
 * Several getters come in pairs, where an int state overload maps the state to a selector on the
 * same command, and a few also store the value they read in members of the device so the rest of
 * the class can use it.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;

using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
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
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PIN;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;



namespace VFP.Devices
{
    internal partial class Device_7434711_A00 : AEDevice, IPowerOnOff, // From Main Form
        IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, // From Primary Form
        IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, // From Main Form Sub
        IBasicViewDualPulsing, IBasicViewStandard, // From Main Form Sub
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, // From Configuration Form Frequency Sub
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, // From Configuration Form Pulsing Sub
        IPowerLimitsCorrectionCoeff, IPowerLimits, // From Configuration Form Limits Sub
        INetwork, // From Configuration Form Network Sub
        IWatchdog, // From Configuration Form Watchdog Sub
        IIMDControl, // From Configuration Form IMD Sub
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, // From Configuration Form Setpoint Ramping Sub
        ISerialPort, // From Configuration Form Serial Port Sub
        IRecipe, // From Configuration Form Recipe Sub
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, // From Configuration Form Edit Recipe Sub
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, // From Configuration Form Arc Management Sub
        ICexControl, // From Configuration Form CEX Sub
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, // From Configuration Form User Card Sub
        IReflectedPowerTimer, // From Configuration Form Reflected Power Sub
        IRealTimeClock, // From Configuration Form RTC Sub
        IDualPulsingParamConsolidated, // From Configuration Form Dual Pulsing Sub
        IPINReadOnly, // From Configuration Form PIN Sub
        ISetpointChangeMaskTime, // From Configuration Form General Sub
        IUnlockedFaultLatchState, // From Configuration Form General Sub
        ISyncTech, // From Configuration Form SyncTech Sub
        IReflectionCoefficient, // From Configuration Form ReflectionCoefficient Sub
        IPINEdit, // From Technical Form PIN Sub
        IPerformanceMonitorStatistics, // From Technical Form PerformanceMonitor Sub
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, // From Technical Form Fan Sub
        ILEDPanel, // From Technical Form LED Panel Sub
        IACLine3Phase, IDCRailVoltage, // From Technical Form DC Section Sub
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, // From Technical Form CEX Sub
        ILoopOperation, IDACSlider, // From Technical Form Control Loop Sub
        IMotherboardOnboardADC, // From Technical Form SPI Bus ADC Data Sub
        IMainBoostADC, // From Technical Form SPI Bus ADC Data Sub
        IUserCardADC, // From Technical Form SPI Bus ADC Data Sub
        IBuckADC, // From Technical Form SPI Bus ADC Data Sub
        IBuckADC25, // From Technical Form SPI Bus ADC Data Sub
        IMeasurementData, IMeasurementCorrectionFactors, // From Technical Form Measurement Sub
        IMaskedFaultsNVSetState, // From Technical Form Masked Faults Sub
        IMaskedFaultsNV, // From Technical Form Masked Faults Sub
        IRegisterEditorDualPulsing, IDCSectionFPGA, // From Technical Form DMA Sub
        IColdplateWaterThermistor, // From Technical Form Thermistor Sub
        IBoostThermistor, // From Technical Form Thermistor Sub
        IBuckThermistor, // From Technical Form Thermistor Sub
        IMeasurementDelayTimeDualPulsing, // From Technical Form Pulsing Sub
        IDCFaultLog, // From Technical Form DC Fault Log Sub
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, // From Technical Form User Card Sub
        IEEPROMDigitalSignature, IEEPROM, // From EEPROM Form
        IConfigFile, // From Config File Editor Form
        ILogging, // From Logging Form
        IMonitor, // From Monitor Form
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, // From Statistics Form
        IFastDAQ, // From Fast DAQ Form
        IResetStatistics, // From Reset Statistics Form
        ISmithChart, // From Smith Chart Form
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, // From Internal Data Logging Form
        ISweepLogWithPSync, ISweepLog, // From Sweep Log Form
        ITuningLogDualPulsing, ITuningLog,// From Tuning Log Form
        IDeviceConfig, // From Configuration File Form
        IAutoRunDualPulsing, IAutoRun,// From AutoRun Form
        IEasyButtonConfigFile, IEasyButton // From EasyButton Form
    {
        // Returns the text reply to command 130 with selector byte 6. The seven text getters below
        // repeat this body and change only the selector (7, 8, 9, 15, 16, 17, 18), so another item
        // on this command is read the same way.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // The constructor takes the command number, and the single data byte written next
            // chooses which item the device answers with.
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(6);

            // Every method in this file passes true as the second argument. A result of 0 means
            // success, and any other value goes straight back to the caller.
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                // Returning before decoding leaves firmwareNum holding whatever the caller passed
                // in, so callers must check the return value before trusting the string.
                return result;
            }
            // Only the first ReceivedDataLength bytes are decoded, so the rest of the receive
            // buffer is ignored. Encoding.Default's code page depends on the runtime and system.
            // Trim strips only leading and trailing whitespace, so a reply of "ABC123  " becomes
            // "ABC123".
            firmwareNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Same request and decoding as the firmware reader above, with selector byte 7 on command
        // 130.
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(7);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // On failure partNum is not assigned, so the caller's value survives.
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Selector byte 8 on command 130, decoded as trimmed text.
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(8);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Selector byte 9 on command 130, decoded as trimmed text.
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(9);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Selector byte 15 on command 130. The numbering here is not contiguous with selectors 6
        // to 9 above, so each selector must be copied exactly.
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(15);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Selector byte 16 on command 130, decoded as trimmed text.
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(16);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Selector byte 17 on command 130, decoded as trimmed text.
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(17);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Selector byte 18 on command 130. The decoding is identical to the other text getters,
        // and the result goes into partNum.
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)130);

            data.WriteByte(18);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return result;
        }

        // Sends two floats under command 118 with SubCommand 131. Magnitude is written before
        // angle, and the device receives them in that order, so swapping the two WriteFloat calls
        // would swap their meaning.
        public virtual int SetReflectionCoefficient(float gammaMagnitude, float gammaAngle)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)118);

            // Here the item is chosen through SubCommand rather than through a leading data byte,
            // and it is set before the values are written.
            data.SubCommand = 131;
            data.WriteFloat(gammaMagnitude);
            data.WriteFloat(gammaAngle);

            // No reply data is read. The caller only learns whether Execute succeeded.
            return Comm.Execute(data, true);

        }

        // The three SyncTech setters share command 118 with SubCommand 302. The first 16-bit word
        // picks the item (1, 2 or 3), and the second word carries its value.
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)118);
            data.SubCommand = 302;
            data.WriteUShort((ushort)(0x01));
            // Convert.ToUInt16 maps true to 1 and false to 0. The payload is therefore the words
            // 1,1 to enable or 1,0 to disable.
            data.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(data, true);
        }

        // The address goes out unchanged after selector word 2. No range check is made here, so
        // any value from 0 to 65535 reaches the device.
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)118);
            data.SubCommand = 302;
            data.WriteUShort((ushort)(0x02));
            data.WriteUShort(address);
            return Comm.Execute(data, true);
        }

        // Selector word 3 is followed by 1 for on or 0 for off, the same bool encoding as the
        // enable setter.
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)118);
            data.SubCommand = 302;
            data.WriteUShort((ushort)(0x03));
            data.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(data, true);
        }

        // Command 132 with selector byte 0. The first two bytes of the reply become PhaseOffset.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)132);
            data.WriteByte(0);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // BitConverter uses the host's byte order, so on a little-endian host the bytes 0x10
            // 0x27 decode to 10000. It checks the length of the ReceivedData array, not
            // ReceivedDataLength, and throws an ArgumentException if the array holds fewer than
            // two bytes from index 0.
            PhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Command 138 with selector 0 returns one 32-bit value at offset 0. Selector 1, used by
        // the next method, returns a longer record whose first field is also read as time.
        public virtual int GetTuningTimeout(ref uint time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)138);
            data.WriteByte(0);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return result;
        }

        // The selector 1 reply is laid out as a 32-bit value at bytes 0 to 3, then three 16-bit
        // values at bytes 4, 6 and 8. The receive buffer must hold at least 10 bytes.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)138);
            data.WriteByte(1);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                // A failed call leaves all four ref arguments unchanged, since none is assigned
                // before this return.
                return result;
            }
            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            mode = BitConverter.ToUInt16(data.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(data.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(data.ReceivedData, 8);

            return result;
        }

        // An out parameter must be assigned on every path, so timer is zeroed first. A failed call
        // therefore yields 0, which looks like a real zero unless the return code is checked.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)139);
            data.WriteByte(0);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            timer = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Command 140 is sent with an empty payload. The first two bytes of the reply hold the
        // value, and a failure leaves time at 0.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)140);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Command 144 takes no payload and returns one 32-bit value at offset 0. Command 145 below
        // has the same shape.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)144);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Same shape as the minimum reader, on command 145.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)145);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // The parameterless overload sends command 146 with an empty payload.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)146);
            int result = Comm.Execute(data, true);

            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // State 0 writes selector 2 and state 1 writes selector 1. Any other state writes nothing,
        // so GetTuningStartFrequency(5, ...) sends exactly the same request as the parameterless
        // overload.
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)146);

            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Selector 0 here is the same byte the state overload sends for any state other than 0 or
        // 1.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)148);
            data.WriteByte(0);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        // States map as 0 to 2, 1 to 1 and everything else to 0. So GetFrequencyMode(-1, ref m)
        // and GetFrequencyMode(ref m) send identical requests.
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)148);

            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        // Command 151 with no payload. The reply holds three 16-bit values at bytes 0, 2 and 4, so
        // at least six bytes are needed. On failure all three outputs stay 0.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)151);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            up = BitConverter.ToUInt16(data.ReceivedData, 2);
            down = BitConverter.ToUInt16(data.ReceivedData, 4);
            return result;
        }

        // Unlike the other state overloads, this selector is written as a 16-bit word: state 0
        // sends 4, and any other state sends 1.
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)151);

            if (state == 0)
            {
                data.WriteUShort(4);
            }
            else
            {
                data.WriteUShort(1);
            }

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            // Replies to a selected request are read from offset 2, skipping the first two bytes.
            // So mode, up and down come from bytes 2 to 7 rather than 0 to 5 as in the
            // parameterless overload, and the buffer must hold at least eight bytes.
            mode = BitConverter.ToUInt16(data.ReceivedData, 2);
            up = BitConverter.ToUInt16(data.ReceivedData, 4);
            down = BitConverter.ToUInt16(data.ReceivedData, 6);
            return result;
        }

        // Uses selector word 2 on the same command 151. Like the state overload, it reads its
        // value at offset 2, not 0.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)151);
            data.WriteUShort(2);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 2);
            return result;
        }

        // Command 158 with no payload, returning a 32-bit value.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)158);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // States map as 0 to 2 and 1 to 1, and everything else sends an explicit 3, so state 2
        // sends selector 3. This overload therefore never produces the empty-payload request of
        // the parameterless version.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)158);

            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(3);
            }

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Command 159 with no payload, returning a 32-bit value at offset 0.
        public virtual int GetTuneTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)159);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // The state is cast straight to a byte with no mapping, unlike the other overloads. State
        // 0 sends 0 and state 1 sends 1. In the default unchecked context the cast keeps only the
        // low 8 bits, so 256 sends 0 and -1 sends 255.
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)159);
            data.WriteByte((byte)state);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Command 160 with no payload, returning a 32-bit value.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)160);
            int result = Comm.Execute(data, true);

            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Uses the same mapping as GetTuningStartFrequency: 0 sends 2 and 1 sends 1. Any other
        // state sends no payload, which matches GetTuneDelay(ref delay).
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)160);

            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Command 161 carries several values chosen by the selector byte. This overload sends
        // none, the state overload sends 6, 4 or 0, GetMaxFrequency sends 2 and GetMinFrequency
        // sends 3.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)161);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // States map as 0 to 6, 1 to 4 and everything else to 0. That fallback writes an explicit
        // 0 byte, whereas the parameterless overload writes no byte at all.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)161);

            if (state == 0)
            {
                data.WriteByte(6);
            }
            else if (state == 1)
            {
                data.WriteByte(4);
            }
            else
            {
                data.WriteByte(0);
            }

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Selector 2 on command 161, read as a 32-bit value at offset 0.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)161);

            data.WriteByte(2);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Selector 3 on command 161, read as a 32-bit value at offset 0.
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)161);
            data.WriteByte(3);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // The array is allocated before the call, so the caller always receives four bytes, and on
        // failure they are all zero.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)162);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // Copies only the first four bytes of the reply. Array.Copy throws if ReceivedData
            // holds fewer than four.
            Array.Copy(data.ReceivedData, processStatus, 4);
            return result;
        }

        // Command 163 with selector 0 returns four 16-bit counts packed at bytes 0, 2, 4 and 6, so
        // the reply must hold eight bytes. A failure leaves all four ref values unchanged.
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)163);
            data.WriteByte(0x00); // Tach Count
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            fan1 = (BitConverter.ToUInt16(data.ReceivedData, 0));
            fan2 = (BitConverter.ToUInt16(data.ReceivedData, 2));
            fan3 = (BitConverter.ToUInt16(data.ReceivedData, 4));
            fan4 = (BitConverter.ToUInt16(data.ReceivedData, 6));
            return result;
        }

        // Identical to the tach-count reader except that it sends selector 2, and it has the same
        // eight-byte layout.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)163);
            data.WriteByte(0x02); // RPM
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }

            fan1 = (BitConverter.ToUInt16(data.ReceivedData, 0));
            fan2 = (BitConverter.ToUInt16(data.ReceivedData, 2));
            fan3 = (BitConverter.ToUInt16(data.ReceivedData, 4));
            fan4 = (BitConverter.ToUInt16(data.ReceivedData, 6));
            return result;
        }

        // Command 168 with no payload, returning one 16-bit value.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)168);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        // Command 169 with no payload, returning one 16-bit value.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)169);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            limit = BitConverter.ToUInt16(data.ReceivedData, 0);
            // On success the limit is also stored in MaxPower, so other code in the class that
            // reads MaxPower sees the last value fetched. On failure MaxPower keeps its previous
            // value.
            MaxPower = limit;
            return result;
        }

        // Command 170 with no payload, returning one 16-bit value.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)170);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            limit = BitConverter.ToUInt16(data.ReceivedData, 0);
            // The value is also stored in ReflectedPowerLimit, but only on success.
            ReflectedPowerLimit = limit;

            return result;
        }

        // Command 171 with selector 0. Unlike selector 1 below, this result is not stored in any
        // member.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)171);

            data.WriteByte(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            limit = BitConverter.ToUInt16(data.ReceivedData, 0);

            return result;
        }

        // Selector 1 on command 171, returning one 16-bit value.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)171);

            data.WriteByte(1);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = BitConverter.ToUInt16(data.ReceivedData, 0);
            // The value is also stored in MaxExternalLimit, and only when the read succeeds.
            MaxExternalLimit = value;

            return result;
        }

        // Selectors for command 172 are written with WriteShort rather than WriteByte. The readers
        // in this file use values 1, 2, 4, 5, 6, 7 and 8.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(1);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            // The mode is also stored in PulseMasterSlaveMode after a successful read, and the out
            // value reset at the start never reaches this member.
            PulseMasterSlaveMode = mode;
            return result;
        }

        // Selector 2 on command 172. The first 16-bit word of the reply is returned, and a failure
        // leaves it at 0.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(2);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            onOff = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        // Selector 4 returns a 32-bit value rather than a 16-bit one. delay is a ref parameter, so
        // a failure leaves the caller's value intact instead of resetting it to 0 as the
        // neighbouring out readers do.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(4);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            delay = BitConverter.ToUInt32(data.ReceivedData, 0);
            return result;
        }

        // Selector 5 on command 172, returning one 16-bit value, or 0 on failure.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(5);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        // Selector 6 on command 172, returning one 16-bit value, or 0 on failure.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(6);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return result;
        }

        // Selector 7 on command 172. A failed call returns with enabled set to false.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(7);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            // ToBoolean looks only at byte 0: 0x01 or 0xFF give true and 0x00 gives false. Any
            // later bytes of the reply are ignored.
            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);
            return result;
        }

        // Selector 8 on command 172, returning one 16-bit value, or 0 on failure.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)172);
            data.WriteShort(8);

            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            // After a successful read the mode is also stored in PulseArcMode, matching the other
            // readers that keep their last value in a member.
            PulseArcMode = mode;
            return result;
        }
    }
}
