/*
 * Reads fast data-acquisition status and sample pages, pulsing measurements, statistics settings,
 * warning thresholds and model-based tuning parameters from the device over its command bus. Each
 * getter builds one request with command 0xF8 and its own subcommand, then appends any selector
 * bytes or words that subcommand needs. It runs the request through Comm.Execute and decodes fixed
 * offsets of ReceivedData only when the return code is zero. The return code is passed back
 * unchanged, so callers must check for zero before trusting outputs. Getters with out parameters
 * zero them first, so a failed call yields zeros; getters with ref parameters leave the caller's
 * value untouched on failure.
 */
using AECommLibrary;
using System;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices;

internal partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering {
    #region Fast DAQ

    // Decodes the five low bits of one reply byte into flags, and bits above 0x10 are ignored.
    // Example: byte 0x0B (binary 01011) gives acquireData, armed and dataAvailable true, and
    // triggered and dataOverflow false. If the bus call fails, all five ref flags keep the values
    // the caller passed in.
    public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x38,
        };
        // Unlike every other getter in this class, this call passes a second argument of false to
        // Execute; the others use the single-argument form.
        int commReturn = Comm.Execute(busData, false);
        if (commReturn != 0) {
            return commReturn;
        }

        // Only the first reply byte is read; the status needs no further payload.
        byte value = busData.ReceivedData[0];

        acquireData = (value & 0x1) == 0x1;
        armed = (value & 0x2) == 0x2;
        triggered = (value & 0x4) == 0x4;
        dataAvailable = (value & 0x8) == 0x8;
        dataOverflow = (value & 0x10) == 0x10;

        return commReturn;
    }

    // The request payload is the channel and then the page number, each as an unsigned 16-bit
    // word. The reply carries the last page number at offset 2, a byte count at offset 4 and the
    // sample bytes from offset 8. Bytes 0-1 and 6-7 of the reply are not read here. Each call
    // fetches one page, and lastPageNum comes back with every page.
    public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x39,
        };
        busData.WriteUShort(channel);
        busData.WriteUShort(pageNum);
        int commReturn = Comm.Execute(busData);

        if (commReturn != 0) {
            return commReturn;
        }

        // BitConverter decodes in the host's byte order, and that holds for every multi-byte field
        // in this class.
        lastPageNum = BitConverter.ToUInt16(busData.ReceivedData, 2);
        ushort size = BitConverter.ToUInt16(busData.ReceivedData, 4);
        // data is replaced by a fresh array sized from the reply, so whatever array the caller
        // passed is neither reused nor written. A size of 0 yields an empty array. Example: a size
        // of 512 copies ReceivedData[8] through ReceivedData[519].
        data = new byte[size];

        Array.Copy(busData.ReceivedData, 8, data, 0, size);
        return commReturn;
    }

    #endregion

    // Subcommand 0x3A takes a one-byte selector of 0x01. The reply holds the state-1 time at
    // offset 0 and the state-0 time at offset 2, both as unsigned 16-bit values.
    public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time) {
        state1Time = 0;
        state0Time = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x3A,
        };
        busData.WriteByte(0x01);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        state1Time = BitConverter.ToUInt16(busData.ReceivedData, 0);
        state0Time = BitConverter.ToUInt16(busData.ReceivedData, 2);
        return commReturn;
    }

    // The caller's buffer is grown only when it is smaller than the reply. A larger buffer keeps
    // its length, and the copy then reads only the reported reply length from ReceivedData.
    // A null buffer throws on the Length check.
    public virtual int GetStatisticsData(ref byte[] data) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x3C,
        };
        // This selector is written as a two-byte word, unlike the one-byte selectors of the two
        // edge-ramp getters.
        busData.WriteUShort(0x02);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        if (data.Length < busData.ReceivedDataLength) {
            data = new byte[busData.ReceivedDataLength];
        }

        // The copy starts at index 0 of both arrays and moves exactly ReceivedDataLength bytes.
        Array.Copy(busData.ReceivedData, data, busData.ReceivedDataLength);
        return commReturn;
    }

    // Uses the same request shape and reply layout as GetPowerEdgeRampTime. Only the subcommand
    // differs: 0x40 instead of 0x3A.
    public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time) {
        state1Time = 0;
        state0Time = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x40,
        };
        busData.WriteByte(0x01);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        state1Time = BitConverter.ToUInt16(busData.ReceivedData, 0);
        state0Time = BitConverter.ToUInt16(busData.ReceivedData, 2);
        return commReturn;
    }

    // The four measured-pulsing getters share subcommand 0x41 and differ only in a 16-bit
    // selector: 0 here, 1 for RF output, 2 for burst and 3 for state delays. Selectors 0 to 2
    // return a 32-bit frequency at offset 0 and a 16-bit duty cycle at offset 4.
    public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle) {
        frequency = 0;
        dutyCycle = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x41,
        };
        busData.WriteUShort(0x0);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        frequency = BitConverter.ToUInt32(busData.ReceivedData, 0);
        dutyCycle = BitConverter.ToUInt16(busData.ReceivedData, 4);
        return commReturn;
    }

    // Selector 1 of subcommand 0x41, decoded with the same six-byte layout as selector 0.
    public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle) {
        frequency = 0;
        dutyCycle = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x41,
        };
        busData.WriteUShort(0x1);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        frequency = BitConverter.ToUInt32(busData.ReceivedData, 0);
        dutyCycle = BitConverter.ToUInt16(busData.ReceivedData, 4);
        return commReturn;
    }

    // Selector 2 of subcommand 0x41, again decoded with the frequency and duty-cycle layout.
    public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle) {
        frequency = 0;
        dutyCycle = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x41,
        };
        busData.WriteUShort(0x2);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        frequency = BitConverter.ToUInt32(busData.ReceivedData, 0);
        dutyCycle = BitConverter.ToUInt16(busData.ReceivedData, 4);
        return commReturn;
    }

    // Selector 3 returns a different layout: two 16-bit delays at offsets 0 and 2. Decoding it
    // with the frequency and duty-cycle layout would misread those four bytes as one 32-bit value.
    public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay) {
        state1Delay = 0;
        state0Delay = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x41,
        };
        busData.WriteUShort(0x3);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        state1Delay = BitConverter.ToUInt16(busData.ReceivedData, 0);
        state0Delay = BitConverter.ToUInt16(busData.ReceivedData, 2);
        return commReturn;
    }

    // Subcommand 0x45 serves both pulse warning thresholds: selector 1 here and selector 2 in the
    // duty-cycle getter. The reply is one 16-bit value at offset 0.
    public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold) {
        threshold = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x45,
        };
        busData.WriteUShort(0x1);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        threshold = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Selector 2 of subcommand 0x45, decoded the same way as the frequency threshold.
    public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold) {
        threshold = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x45,
        };
        busData.WriteUShort(0x2);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        threshold = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Sends subcommand 0x46 with selector 1. The reply holds two 16-bit error values at offsets 0
    // and 2, then five single-byte flags at offsets 4 through 8, so nine bytes are read in all.
    // All seven outputs start at zero, so a failed call returns zeros for every one of them.
    public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault) {
        freqError = 0;
        dutyError = 0;
        freqWarning = 0;
        dutyWarning = 0;
        freqFault = 0;
        dutyFault = 0;
        hiPowerFault = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x46,
        };
        busData.WriteUShort(0x1);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        freqError = BitConverter.ToUInt16(busData.ReceivedData, 0);
        dutyError = BitConverter.ToUInt16(busData.ReceivedData, 2);
        freqWarning = busData.ReceivedData[4];
        dutyWarning = busData.ReceivedData[5];
        freqFault = busData.ReceivedData[6];
        dutyFault = busData.ReceivedData[7];
        hiPowerFault = busData.ReceivedData[8];
        return commReturn;
    }

    // No payload is written; the subcommand alone selects the value. On failure the caller's count
    // is left as it was.
    public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x47,
        };

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        count = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // No payload is sent. lowScale is zeroed up front, so a failed call returns 0.
    public virtual int GetUserCardLowScale(out ushort lowScale) {
        lowScale = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x48,
        };

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        lowScale = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Subcommand 0x49 with selector 0 returns the mask mode. Selectors 1 to 8 of the same
    // subcommand are used by the two mask-time getters that follow.
    public virtual int GetStatisticsPulseMaskMode(ref ushort mode) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x49,
        };
        busData.WriteUShort(0x0);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        mode = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Maps state and mode to an odd selector: state 1 with mode 0 sends 1, state 1 with any other
    // mode sends 5, any other state with mode 0 sends 3, and otherwise 7. Any state except 1 and
    // any nonzero mode fall into the second branch. So state 2 with mode 3 reads the same value as
    // state 0 with mode 1.
    public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x49,
        };
        if (state == 1) {
            if (mode == 0) {
                busData.WriteUShort(0x1);
            }
            else {
                busData.WriteUShort(0x5);
            }
        }
        else {
            if (mode == 0) {
                busData.WriteUShort(0x3);
            }
            else {
                busData.WriteUShort(0x7);
            }
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        time = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Mirrors the requested-time getter with even selectors, each one higher: 2, 6, 4 and 8 for
    // the same state and mode cases. The requested and actual values for one case therefore sit at
    // adjacent selectors. Example: state 0 with mode 1 sends 8 here and 7 in the requested-time
    // getter.
    public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x49,
        };
        if (state == 1) {
            if (mode == 0) {
                busData.WriteUShort(0x2);
            }
            else {
                busData.WriteUShort(0x6);
            }
        }
        else {
            if (mode == 0) {
                busData.WriteUShort(0x4);
            }
            else {
                busData.WriteUShort(0x8);
            }
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        time = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Subcommand 0x4A with selector 1 returns one 16-bit rate at offset 0.
    public virtual int GetStatisticsSampleRate(ref ushort rate) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x4A,
        };
        busData.WriteUShort(0x1);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        rate = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Subcommand 0x4B is shared with GetStatisticsPulsingSampleCount: selector 1 here and 2 there.
    // Both read one 16-bit count at offset 0.
    public virtual int GetStatisticsSampleCount(ref ushort count) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x4B,
        };
        busData.WriteUShort(0x1);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        count = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Selector 2 of subcommand 0x4B. The caller's count is unchanged if the call fails.
    public virtual int GetStatisticsPulsingSampleCount(ref ushort count) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x4B,
        };
        busData.WriteUShort(0x2);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        count = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // No payload is sent. The reply holds three 16-bit values at offsets 0, 2 and 4, in the order
    // minimum, maximum, inflection.
    public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection) {
        minimum = 0;
        maximum = 0;
        inflection = 0;
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x4D,
        };

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        minimum = BitConverter.ToUInt16(busData.ReceivedData, 0);
        maximum = BitConverter.ToUInt16(busData.ReceivedData, 2);
        inflection = BitConverter.ToUInt16(busData.ReceivedData, 4);
        return commReturn;
    }

    // State 1 sends selector 1 and state 0 sends 2. Any other value sends 0, so passing something
    // like -1 still gets a reply, for the selector-0 case.
    public virtual int GetFrequencyStepDirection(int state, ref ushort dir) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x4E,
        };
        if (state == 1) {
            busData.WriteUShort(0x1);
        }
        else if (state == 0) {
            busData.WriteUShort(0x2);
        }
        else {
            busData.WriteUShort(0x0);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        dir = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // Sends selector 1 as a 16-bit word. The reply holds two 32-bit bounds: the minimum at offset
    // 0 and the maximum at offset 4.
    public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x53,
        };
        busData.WriteUShort(0x01);

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        minimum = BitConverter.ToUInt32(busData.ReceivedData, 0);
        maximum = BitConverter.ToUInt32(busData.ReceivedData, 4);
        return commReturn;
    }

    // No payload is sent; the 16-bit mode is read from offset 0.
    public virtual int GetStatisticsAcquisitionMode(ref ushort mode) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x56,
        };

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        mode = BitConverter.ToUInt16(busData.ReceivedData, 0);
        return commReturn;
    }

    // This and every getter after it use subcommand 0x59 with a two-byte payload. The first byte
    // is a parameter index (0x00 here). The second is 0x02 when state is 0 and 0x00 for any other
    // state, so states 1 and 5 send the same request. Each getter decodes one 32-bit value at
    // offset 0.
    public virtual int GetModelBasedTuningMode(int state, ref uint mode) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        // The index byte must go out before the state byte; swapping the two writes would send a
        // different request.
        busData.WriteByte(0x00);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        // Read as unsigned 32-bit, like the other non-angle model-based values.
        mode = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x01, with the same state byte rule and an unsigned 32-bit result.
    public virtual int GetModelBasedReferenceAngle(int state, ref uint angle) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x01);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        angle = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x02, with an unsigned 32-bit result.
    public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x02);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        coefficient = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x03. The result is read signed through ToInt32, so negative angles keep
    // their sign; read as unsigned, -5 would become 4294967291.
    public virtual int GetModelBasedDetuneAngle(int state, ref int angle) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x03);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        angle = BitConverter.ToInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x04, with an unsigned 32-bit result.
    public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x04);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        threshold = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x07, read signed like GetModelBasedDetuneAngle.
    public virtual int GetModelBasedDetuneAngleTenths(int state, ref int angle) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x07);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        angle = BitConverter.ToInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x09, also read as a signed 32-bit angle.
    public virtual int GetModelBasedIgnitionDetuneAngle(int state, ref int angle) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x09);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        angle = BitConverter.ToInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x0A, with an unsigned 32-bit result.
    public virtual int GetGammaReferencePoint(int state, ref uint point) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x0A);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        point = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Indices 0x0B and 0x0C return the real and imaginary parts, both signed 32-bit. Building the
    // full reference takes two separate calls, which should use the same state.
    public virtual int GetGammaReferenceReal(int state, ref int reference) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x0B);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        reference = BitConverter.ToInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x0C, read signed like the real part.
    public virtual int GetGammaReferenceImaginary(int state, ref int reference) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x0C);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        reference = BitConverter.ToInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x0D, with an unsigned 32-bit result.
    public virtual int GetModelBasedIgnitionDuration(int state, ref uint duration) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x0D);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        duration = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x0F, with an unsigned 32-bit result.
    public virtual int GetModelBasedPhaseAngleTolerance(int state, ref uint tolerance) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x0F);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        tolerance = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Indices 0x10, 0x11 and 0x12 return the phase-angle fault threshold, fault timeout and
    // warning threshold, all unsigned 32-bit.
    public virtual int GetModelBasedPhaseAngleFaultThreshold(int state, ref uint threshold) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x10);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        threshold = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x11, with the same state byte rule.
    public virtual int GetModelBasedPhaseAngleFaultTimeout(int state, ref uint timeout) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x11);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        timeout = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }

    // Parameter index 0x12. As with every getter here, the caller's ref value is unchanged on a
    // nonzero return.
    public virtual int GetModelBasedPhaseAngleWarningThreshold(int state, ref uint threshold) {
        AEBusCmdData busData = new(0xF8) {
            SubCommand = 0x59,
        };
        busData.WriteByte(0x12);

        if (state == 0) {
            busData.WriteByte(0x02);
        }
        else {
            busData.WriteByte(0x00);
        }

        int commReturn = Comm.Execute(busData);
        if (commReturn != 0) {
            return commReturn;
        }

        threshold = BitConverter.ToUInt32(busData.ReceivedData, 0);
        return commReturn;
    }
}
