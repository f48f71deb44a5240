/*
 * Builds and sends the device's configuration set commands. Apart from Unlock, each method creates
 * a fresh AEBusCmdData for one command code, appends its arguments in a fixed order and width, and
 * returns the Comm.Execute status. Many commands share one code and are told apart by a leading
 * selector byte or ushort. For code 0x57 a SubCommand is set as well. The pulsing-state overloads
 * turn a PulsingStates value into such a selector before the payload. Reset and Unlock do more
 * than send: Reset asks for confirmation first, and each raises its notification only when the
 * result is 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using AECommLibrary;
using VFP;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
    //Class derives from AEDevice base
    internal partial class Device_7434726_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,

        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPSyncInMultiplier,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IConfigurableIgnitionMultiLevelPulsing,

        IUserReadbackFilterConfig,
        IUserCardLowScale,

        IDualPulsingParamConsolidatedState0MaxOnTime,

        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,

        ISmithChart,

        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,

        IFastDAQ,

        IPINEdit,
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostIPEMThermistor,
        IHalfBridgeMasterSlave,
        IAuxControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton,
        IConfigFile
    {
        /// <summary>
        /// Sets the ramp time and mode.
        /// </summary> 
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            // The three values go out as consecutive ushorts, mode first, for a six-byte payload.
            // The other 0x1F senders put a selector in that first slot and push mode one slot
            // later. Those are the state overload (1 or 4) and SetRampMemoryMode (2), so the write
            // order here must not be swapped.
            AEBusCmdData param = new AEBusCmdData(0x1F);

            param.WriteUShort(mode);
            param.WriteUShort(up);
            param.WriteUShort(down);

            // The status from Comm.Execute is returned unchanged. Reset and Unlock below treat 0
            // as success.
            return Comm.Execute(param);
        }

        
        /// <summary>
        /// Sets the ramp time and mode, if mode is power or frequency
        /// State 0 = OFF, 1 = ON, 2 = Both
        /// </summary>
        public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
        {
            // The state becomes a leading ushort ahead of the same mode, up and down triple:
            // State1 writes 1 and State0 writes 4. Example: State0 with mode 3, up 100 and down
            // 200 sends 4, 3, 100, 200, eight bytes in all.
            AEBusCmdData param = new AEBusCmdData(0x1F);

            if (state == (int)PulsingStates.State1)
            {
                param.WriteUShort(1);
            }
            else if (state == (int)PulsingStates.State0)
            {
                param.WriteUShort(4);
            }

            param.WriteUShort(mode);
            param.WriteUShort(up);
            param.WriteUShort(down);

            return Comm.Execute(param);
        }


        /// <summary>
        /// Set the setpoint ramping memory mode
        /// </summary>
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            // Reuses the 0x1F layout with selector 2 in the first slot and mode in the second. The
            // up and down slots are padded with 0, so the payload keeps the four-ushort,
            // eight-byte length of the state overload.
            AEBusCmdData param = new AEBusCmdData(0x1F);

            param.WriteUShort(2);
            param.WriteUShort(mode);
            param.WriteUShort(0);
            param.WriteUShort(0);

            return Comm.Execute(param);
        }


        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            // Code 0x20 takes a leading selector byte. Here it is 0x00, followed by the ushort
            // offset, for a three-byte payload.
            AEBusCmdData param = new AEBusCmdData(0x20);

            param.WriteByte(0x00);
            param.WriteUShort(PhaseOffset);

            return Comm.Execute(param);
        }


        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            // The arc settings below all share code 0x24 and the same three-byte shape: one
            // selector byte from 0x00 to 0x0A, then one ushort. Only the selector differs between
            // these methods.
            AEBusCmdData param = new AEBusCmdData(0x24);

            param.WriteByte(0x00);
            param.WriteUShort(time);

            return Comm.Execute(param);
        }


        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            // Selector 0x01, with the same layout as SetArcSuppressionTime.
            param.WriteByte(0x01);
            param.WriteUShort(time);

            return Comm.Execute(param);
        }

        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            param.WriteByte(0x02);
            param.WriteUShort(time);

            return Comm.Execute(param);
        }

        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            // The count is written as a ushort, so this call can carry at most 65535 attempts.
            param.WriteByte(0x03);
            param.WriteUShort(attempts);

            return Comm.Execute(param);
        }

        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            // Selectors 0x04 through 0x08 pass the caller's ushort through unchanged, exactly like
            // the time setters above.
            param.WriteByte(0x04);
            param.WriteUShort(mode);

            return Comm.Execute(param);
        }

        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            param.WriteByte(0x05);
            param.WriteUShort(mode);

            return Comm.Execute(param);
        }

        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            param.WriteByte(0x06);
            param.WriteUShort(state);

            return Comm.Execute(param);
        }

        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            param.WriteByte(0x07);
            param.WriteUShort(mode);

            return Comm.Execute(param);
        }

        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            param.WriteByte(0x08);
            param.WriteUShort(window);

            return Comm.Execute(param);
        }

        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            // Selector 0x09 is sent with a 0 value, so this call keeps the fixed three-byte length
            // even though the caller supplies no setting.
            param.WriteByte(0x09);
            param.WriteUShort(0);

            return Comm.Execute(param);
        }


        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x24);

            // Selector 0x0A is the highest one any method in this class uses with code 0x24.
            param.WriteByte(0x0A);
            param.WriteUShort(mode);

            return Comm.Execute(param);
        }

        public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            // The payload is ten bytes: a four-byte time, then mode, the State1 gamma and the
            // State0 gamma as ushorts, in that order.
            AEBusCmdData param = new AEBusCmdData(0x26);

            param.WriteUInt(time);
            param.WriteUShort(mode);
            param.WriteUShort(state1Gamma);
            param.WriteUShort(state0Gamma);

            return Comm.Execute(param);
        }

        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            // Code 0x27 gets the selector byte 0x00 before the ushort timer.
            AEBusCmdData param = new AEBusCmdData(0x27);

            param.WriteByte(0x00);
            param.WriteUShort(timer);

            return Comm.Execute(param);
        }

        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            // No selector here: the payload is only the two-byte time.
            AEBusCmdData param = new AEBusCmdData(0x28);

            param.WriteUShort(time);

            return Comm.Execute(param);
        }

        public virtual int SetMinimumTuningFrequency(UInt32 freq)
        {
            // Minimum, maximum and start frequency each use their own code (0x2C, 0x2D, 0x2E) with
            // a bare four-byte value.
            AEBusCmdData param = new AEBusCmdData(0x2C);

            param.WriteUInt(freq);

            return Comm.Execute(param);
        }

        public virtual int SetMaximumTuningFrequency(UInt32 freq)
        {
            AEBusCmdData param = new AEBusCmdData(0x2D);

            param.WriteUInt(freq);

            return Comm.Execute(param);
        }

        public virtual int SetTuningStartFrequency(UInt32 frequency)
        {
            AEBusCmdData param = new AEBusCmdData(0x2E);

            param.WriteUInt(frequency);

            return Comm.Execute(param);
        }
    
        /// <summary>
        /// State 0 = OFF, 1 = ON
        /// </summary>
        public virtual int SetTuningStartFrequency(int state, UInt32 freq)
        {
            // The selector byte is not the PulsingStates value itself: State0 maps to 2, State1 to
            // 1 and any other state to 0. Example: State0 with frequency 1000 sends 2 and then
            // 1000 as a uint, five bytes in all.
            AEBusCmdData param = new AEBusCmdData(0x2E);

            if (state == (int)PulsingStates.State0)
            {
                param.WriteByte(2);
            }
            else if (state == (int)PulsingStates.State1)
            {
                param.WriteByte(1);
            }
            else
            {
                param.WriteByte(0);
            }

            param.WriteUInt(freq);

            return Comm.Execute(param);
        }

        public virtual int SetFrequencyMode(byte mode)
        {
            // The single-argument overload sends mode alone, as one byte.
            AEBusCmdData param = new AEBusCmdData(0x30);

            param.WriteByte(mode);

            return Comm.Execute(param);
        }
    
        /// <summary>
        /// State 0 = OFF, 1 = ON
        /// </summary>
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            // State0 writes 2 and State1 writes 1 ahead of mode. This is the same mapping the
            // state overloads for codes 0x2E, 0x3a, 0x3c and 0x3d use.
            AEBusCmdData param = new AEBusCmdData(0x30);

            if (state == (int)PulsingStates.State0)
            {
                param.WriteByte(2);
            }
            else if (state == (int)PulsingStates.State1)
            {
                param.WriteByte(1);
            }

            param.WriteByte(mode);

            return Comm.Execute(param);
        }


        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            // A bare four-byte threshold with no selector.
            AEBusCmdData param = new AEBusCmdData(0x3a);

            param.WriteUInt(threshold);

            return Comm.Execute(param);
        }


        /// <summary>
        /// State 0 = OFF, 1 = ON
        /// </summary>
        public virtual int SetRetuningThreshold(int state, UInt32 threshold)
        {
            // Unlike the 0x2E and 0x3c overloads, a state that is neither State0 nor State1 maps
            // to 3 here rather than 0. Example: State1 with threshold 50 sends 1 and then 50 as a
            // uint.
            AEBusCmdData param = new AEBusCmdData(0x3a);

            if (state == (int)PulsingStates.State0)
            {
                param.WriteByte(2);
            }
            else if (state == (int)PulsingStates.State1)
            {
                param.WriteByte(1);
            }
    
            else
            {
                param.WriteByte(3);
            }

            param.WriteUInt(threshold);

            return Comm.Execute(param);
        }

    
        public virtual int SetTuneDelay(UInt32 time)
        {
            // The delay is sent alone as four bytes; the state overload below adds a selector byte
            // in front.
            AEBusCmdData param = new AEBusCmdData(0x3c);

            param.WriteUInt(time);

            return Comm.Execute(param);
        }

    
        /// <summary>
        /// State 0 = OFF, 1 = ON
        /// </summary>
        public virtual int SetTuneDelay(int state, UInt32 delay)
        {
            // Same mapping as SetTuningStartFrequency: State0 becomes 2, State1 becomes 1 and any
            // other state becomes 0.
            AEBusCmdData param = new AEBusCmdData(0x3c);

            if (state == (int)PulsingStates.State0)
            {
                param.WriteByte(2);
            }
            else if (state == (int)PulsingStates.State1)
            {
                param.WriteByte(1);
            }
            else
            {
                param.WriteByte(0);
            }
    
            param.WriteUInt(delay);

            return Comm.Execute(param);
        }


        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            // A bare four-byte frequency for code 0x3d.
            AEBusCmdData param = new AEBusCmdData(0x3d);

            param.WriteUInt(frequency);

            return Comm.Execute(param);
        }

    
        /// <summary>
        /// State 0 = OFF, 1 = ON
        /// </summary>
        public virtual int SetFixedFrequency(int state, UInt32 frequency)
        {
            // State0 maps to 2 and State1 to 1 before the four-byte frequency.
            AEBusCmdData param = new AEBusCmdData(0x3d);

            if (state == (int)PulsingStates.State0)
            {
                param.WriteByte(2);
            }
            else if (state == (int)PulsingStates.State1)
            {
                param.WriteByte(1);
            }

            param.WriteUInt(frequency);

            return Comm.Execute(param);
        }

        public virtual int Reset()
        {
            // Anything but an explicit Yes cancels, and it returns 0, the same code as a successful
            // reset. Callers cannot tell a cancelled reset from a completed one by the result.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return 0;

            // The single byte 0xAA is the whole payload of code 0x42.
            AEBusCmdData param = new AEBusCmdData(0x42);
            param.WriteByte(0xAA);

            int result = Comm.Execute(param);

            // OnResetting runs only when the device reports 0. A non-zero result is returned
            // without notifying anyone.
            if (result == 0)
            {
                OnResetting();
            }

            return result;
        }

        /// <summary>
        /// Unlocks controls on the main panel.
        /// </summary>
        public override int Unlock()
        {
            // UnlockAdvanced is called with the argument 4 and its result is passed through.
            // OnUnlocked fires only when that result is 0, so listeners are not told about a
            // failed unlock.
            int result = UnlockAdvanced(4);

            if (result == 0)
            {
                OnUnlocked();
            }

            return result;
        }


        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData param = new AEBusCmdData(0x45);

            param.WriteByte(1);             //Specifies that address, baud rate, serial interface is being sent
            param.WriteByte(address);       //Address
            param.WriteByte(rate);          //Baud rate
            param.WriteByte(serialInterface);           //Serial interface

            return Comm.Execute(param);
        }

        public virtual int SetTime(VFP.Forms.Configuration.RTC.RTC Time)
        {
            // Seven one-byte fields go out seconds first and year last. The sequence of writes
            // fixes the wire layout, so reordering these lines changes which field the device
            // receives in each position.
            AEBusCmdData param = new AEBusCmdData(0x46);

            param.WriteByte(Time.Seconds);
            param.WriteByte(Time.Minutes);
            param.WriteByte(Time.Hours);
            param.WriteByte(Time.DayOfWeek);
            param.WriteByte(Time.Day);
            param.WriteByte(Time.Month);
            param.WriteByte(Time.Year);

            return Comm.Execute(param);
        }

        public virtual int SetIPAddress(byte[] address)
        {
            // Code 0x47 carries a selector byte first. Here 0 precedes the address, whose bytes
            // follow in array order, so the array length sets the payload length.
            AEBusCmdData param = new AEBusCmdData(0x47);

            param.WriteByte(0);
            param.WriteByteArray(address);

            return Comm.Execute(param);
        }

        public virtual int SetDefaultGateway(byte[] address)
        {
            // The gateway uses selector 1 and the subnet mask selector 2. Otherwise these are
            // identical to SetIPAddress.
            AEBusCmdData param = new AEBusCmdData(0x47);

            param.WriteByte(1);
            param.WriteByteArray(address);

            return Comm.Execute(param);
        }

        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData param = new AEBusCmdData(0x47);

            param.WriteByte(2);
            param.WriteByteArray(address);

            return Comm.Execute(param);
        }

        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData param = new AEBusCmdData(0x47);

            // Selector 5 is followed by the flag, written with WriteBool.
            param.WriteByte(5);
            param.WriteBool(enabled);

            return Comm.Execute(param);
        }

        public virtual int SetConfigMode()
        {
            AEBusCmdData param = new AEBusCmdData(0x47);

            param.WriteByte(0x38);      // mode command
            param.WriteByte(5);     // change parameter command
            param.WriteByte(1);     // config mode
            param.WriteByte(0);

            return Comm.Execute(param);
        }

        public virtual int SetDomainName(string name)
        {
            AEBusCmdData param = new AEBusCmdData(0x47);

            // Selectors 200, 202 and 203 follow the same selector-then-value shape with three
            // different value types: a string here, a byte array for the DNS address and a ushort
            // for the DNS configuration.
            param.WriteByte(200);
            param.WriteString(name);

            return Comm.Execute(param);
        }

        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData param = new AEBusCmdData(0x47);

            param.WriteByte(202);
            param.WriteByteArray(address);

            return Comm.Execute(param);
        }

        public virtual int SetDNSConfiguration(UInt16 config)
        {
            AEBusCmdData param = new AEBusCmdData(0x47);

            param.WriteByte(203);
            param.WriteUShort(config);

            return Comm.Execute(param);
        }

        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData param = new AEBusCmdData(0x50);

            // Two leading bytes pick device and channel, then the ushort value follows, four bytes
            // in all.
            param.WriteByte(device);
            param.WriteByte(channel);
            param.WriteUShort(value);

            return Comm.Execute(param);
        }

        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData param = new AEBusCmdData(0x52);

            // The masked flag is written before the fault code, the reverse of the parameter
            // order. These two writes must stay in this sequence.
            param.WriteBool(masked);
            param.WriteUShort(code);

            return Comm.Execute(param);
        }

        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData param = new AEBusCmdData(0x53);

            // Code 0x53 uses selector 0 in this method and selector 1 in
            // SetLEDPanelOutputLatchState, each followed by one data byte.
            param.WriteByte(0);
            param.WriteByte(data);

            return Comm.Execute(param);
        }


        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData param = new AEBusCmdData(0x53);

            param.WriteByte(1);
            param.WriteByte(data);

            return Comm.Execute(param);
        }


        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            // Code 0x57 commands also set SubCommand. Here it is 0x1 with a single ushort 0, which
            // carries no caller value.
            param.SubCommand = 0x1;

            param.WriteUShort(0);

            return Comm.Execute(param);
        }


        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            // The layout interleaves zero padding: state (2 bytes), 0 (4), address (4), offset
            // (2), 0 (2), value (2), 0 (2). That is eighteen bytes in total, and moving any field
            // shifts everything after it.
            param.SubCommand = 0x2;

            param.WriteUShort(state);
            param.WriteUInt(0);
            param.WriteUInt(address);
            param.WriteUShort(offset);
            param.WriteUShort(0);
            param.WriteUShort(value);
            param.WriteUShort(0);

            return Comm.Execute(param);
        }


        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            // SubCommands 0x5, 0x6, 0x7, 0x8 and 0xA share this six-byte layout: a ushort
            // destination, then gain and offset as signed shorts, in that order.
            param.SubCommand = 0x5;

            param.WriteUShort(destination);
            param.WriteShort(gain);
            param.WriteShort(offset);

            return Comm.Execute(param);
        }


        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x6;

            param.WriteUShort(destination);
            param.WriteShort(gain);
            param.WriteShort(offset);

            return Comm.Execute(param);
        }


        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x7;

            param.WriteUShort(destination);
            param.WriteShort(gain);
            param.WriteShort(offset);

            return Comm.Execute(param);
        }


        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x8;

            param.WriteUShort(destination);
            param.WriteShort(gain);
            param.WriteShort(offset);

            return Comm.Execute(param);
        }


        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0xA;

            param.WriteUShort(destination);
            param.WriteShort(gain);
            param.WriteShort(offset);

            return Comm.Execute(param);
        }

        public virtual int SetTuningLogMode(UInt16 mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            // SubCommand 0xB takes an action word first: 1 in SetTuningLogMode, 2 in
            // StartTuneLogging and 3 in StopTuneLogging. Here the mode and a padding 0 follow, six
            // bytes in all.
            param.SubCommand = 0xB;

            param.WriteUShort(1);
            param.WriteUShort(mode);
            param.WriteUShort(0);
         

            return Comm.Execute(param);
        }

        public virtual int StartTuneLogging(UInt16 mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0xB;

            param.WriteUShort(2);
            param.WriteUShort(mode);
            param.WriteUShort(0);

            return Comm.Execute(param);
        }

        public virtual int StopTuneLogging()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0xB;

            // The stop action writes one uint 0 in place of the mode and padding ushorts. That
            // keeps the payload at six bytes, like the other two 0xB calls.
            param.WriteUShort(3);
            param.WriteUInt(0);

            return Comm.Execute(param);
        }

        public virtual int SetFansEnabled(UInt16 fanSelection, bool enabled)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0xE;

            // The fan selection comes first. The enabled flag is then inverted on the wire: true
            // sends 0 and false sends 1.
            param.WriteUShort(fanSelection);

            if (enabled)
                param.WriteUShort(0x0000);
            else
                param.WriteUShort(0x0001);
       

            return Comm.Execute(param);
        }

        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            // SubCommand 0x15 takes two leading bytes and a four-byte value. The first byte is 0
            // in the internal-log methods and 1 in the communication-log ones. The second byte is
            // 0 here, 1 in the resets, 2 in the restores, 3 and 4 in the memory and buffer mode
            // setters, and 5 for the process status mask.
            param.WriteByte(0);
            param.WriteByte(0);

            // Unlike SetFansEnabled, the flag is not inverted: enabled sends 1 and disabled sends
            // 0.
            if (enabled)
                param.WriteUInt(0x00000001);
            else
                param.WriteUInt(0x00000000);

            return Comm.Execute(param);
        }

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(1);
            param.WriteByte(0);

            if (enabled)
                param.WriteUInt(0x00000001);
            else
                param.WriteUInt(0x00000000);

            return Comm.Execute(param);
        }

        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            // Action byte 1 is shared by both reset kinds. The trailing uint is 0 in the RAM
            // variants and 1 in the NVSRAM variants, so only that value tells them apart.
            param.WriteByte(0);
            param.WriteByte(1);
            param.WriteUInt(0);
          
            return Comm.Execute(param);
        }

        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(1);
            param.WriteByte(1);
            param.WriteUInt(0);

            return Comm.Execute(param);
        }

        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(0);
            param.WriteByte(1);
            param.WriteUInt(1);

            return Comm.Execute(param);
        }

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(1);
            param.WriteByte(1);
            param.WriteUInt(1);

            return Comm.Execute(param);
        }

        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            // Action byte 2 is always sent with a trailing 1 in the value slot in both restore
            // methods.
            param.WriteByte(0);
            param.WriteByte(2);
            param.WriteUInt(1);

            return Comm.Execute(param);
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(1);
            param.WriteByte(2);
            param.WriteUInt(1);

            return Comm.Execute(param);
        }

        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            // Action byte 3 forwards the caller's mode unchanged as the four-byte value.
            param.WriteByte(0);
            param.WriteByte(3);
            param.WriteUInt(mode);

            return Comm.Execute(param);
        }

        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(1);
            param.WriteByte(3);
            param.WriteUInt(mode);

            return Comm.Execute(param);
        }

        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            // Action byte 4 works the same way for the buffer mode, again passing the caller's
            // value through as a uint.
            param.WriteByte(0);
            param.WriteByte(4);
            param.WriteUInt(mode);

            return Comm.Execute(param);
        }

        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            param.WriteByte(1);
            param.WriteByte(4);
            param.WriteUInt(mode);

            return Comm.Execute(param);
        }

       public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData param = new AEBusCmdData(0x57);
            param.SubCommand = 0x15;

            // Action byte 5 appears in this class only with target byte 0. The mask goes out
            // unchanged as the four-byte value.
            param.WriteByte(0);
            param.WriteByte(5);
            param.WriteUInt(mask);

            return Comm.Execute(param);
        }
    }
}
