namespace VFP.Devices
{
    using VFP.Forms;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AECommLibrary;
    using System.Threading;

    /// <summary>
    /// Class: Device_7434721_A00
    /// </summary>
    internal partial class Device_7434721_A00
    {
        #region Send Commands Original

        /// <summary>
        /// Sets the Ignition Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetIgnitionMode(ushort mode)
        {
            // Every setter in this region builds a command with code 118 and picks the parameter
            // with SubCommand. The bytes written afterwards form the payload, in the order
            // written. Execute is always called with true and its status is returned unchanged.
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 15;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the CEX Lock Mode
        /// </summary>
        /// <param name="LockMode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 16;
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Scanning Frequency Step Size
        /// </summary>
        /// <param name="stepSize">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 17;
            // The step size is sent as a 32-bit value, unlike most settings here, which are
            // 16-bit.
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the CEX Output Mode
        /// </summary>
        /// <param name="OutputMode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 20;
            cmd.WriteUShort(OutputMode);

            return Comm.Execute(cmd, true);

        }


        /// <summary>
        /// Sets the Gamma Threshold Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 21;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Tuning Step Time
        /// </summary>
        /// <param name="time">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 22;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Tuning Step Time for the given state
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="time">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 22;
            // This overload reuses subcommand 22 but puts a state selector word before the time.
            // State 0 sends 2, state 1 sends 1, and any other value sends 3. The single-argument
            // overload sends only the time, so the two produce payloads of different length.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Tuning Gain Delay
        /// </summary>
        /// <param name="delay">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 23;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the IMD Filter Frequency
        /// </summary>
        /// <param name="frequency">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 43;
            cmd.WriteUShort(frequency);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sets the Output Phase Offset
        /// </summary>
        /// <param name="OutputPhaseOffset">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 44;
            cmd.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Power Correction Coefficient
        /// </summary>
        /// <param name="coeff">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
              
            cmd.SubCommand = 45;
            // The coefficient is written as a signed 16-bit value, so negative corrections are
            // carried as written.
            cmd.WriteShort(coeff);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Mode
        /// </summary>
        /// <param name="StabilityMode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
          
            cmd.SubCommand = 47;
            cmd.WriteUShort(1);
            cmd.WriteUShort(StabilityMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Start Delay
        /// </summary>
        /// <param name="StartDelay">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
                              
            cmd.SubCommand = 47;
            cmd.WriteUShort(2);
            cmd.WriteUShort(StartDelay);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Enter Threshold
        /// </summary>
        /// <param name="EnterThreshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
      
            cmd.SubCommand = 47;
            cmd.WriteUShort(3);
            cmd.WriteUShort(EnterThreshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Exit Threshold
        /// </summary>
        /// <param name="ExitThreshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 47;
            cmd.WriteUShort(4);
            cmd.WriteUShort(ExitThreshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Ramp Rate
        /// </summary>
        /// <param name="rampRate">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 47;
            cmd.WriteUShort(5);
            cmd.WriteUShort(rampRate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Step Size
        /// </summary>
        /// <param name="stepSize">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
              
            cmd.SubCommand = 47;
            cmd.WriteUShort(6);
            cmd.WriteUShort(stepSize);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Tuning Threshold 1
        /// </summary>
        /// <param name="threshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
     
            cmd.SubCommand = 47;
            cmd.WriteUShort(7);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Auto Stability Tuning Threshold 2
        /// </summary>
        /// <param name="threshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 47;
            cmd.WriteUShort(8);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fixed Frequency Memory Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 51;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the VariableToFixed Tuning Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 52;
            // Subcommand 52 selects the direction of the switch with its first word: 0 for
            // variable-to-fixed and 1 for fixed-to-variable. The mode follows in the second word.
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the FixedToVariable Tuning Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 52;
            // Selector 1 marks the fixed-to-variable direction, as opposed to 0 in
            // SetVariableToFixedTuningMode.
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Readback Filter Config
        /// </summary>
        /// <param name="UserReadbackDAC">The value.</param>
        /// <param name="UserFilterTimeConstant">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 53;
            // The DAC selector is a single byte followed by a 32-bit time constant, five bytes in
            // all, so the byte/uint widths must not change.
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DualPulsingControls 
        /// </summary>
        /// <param name="pulsingEnabled">The value.</param>
        /// <param name="pulsingDutyCycle">The value.</param>
        /// <param name="pulsingFrequency">The value.</param>
        /// <param name="stateOneSyncDelay">The value.</param>
        /// <param name="stateOneSetpoint">The value.</param>
        /// <param name="stateOneRegulationMode">The value.</param>
        /// <param name="stateOneAutoFreqTuning">The value.</param>
        /// <param name="stateOneFixedFreq">The value.</param>
        /// <param name="stateOneTuningStartFreq">The value.</param>
        /// <param name="stateZeroSyncDelay">The value.</param>
        /// <param name="stateZeroSetpoint">The value.</param>
        /// <param name="stateZeroRegulationMode">The value.</param>
        /// <param name="stateZeroAutoFreqTuning">The value.</param>
        /// <param name="stateZeroFixedFreq">The value.</param>
        /// <param name="stateZeroTuningStartFreq">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetDualPulsingControls(
             ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency,
             uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode,
             ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq,
             uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode,
             ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 54;
            // The payload order here is a fixed layout that the instrument reads by position. It
            // opens with a leading word of 1, then the common pulsing fields, then a block for
            // state one and a block for state zero. Reordering, adding or dropping any write
            // shifts every later field.
            cmd.WriteShort(1);
            cmd.WriteUShort(pulsingEnabled);
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);
            cmd.WriteUInt(stateOneSyncDelay);
            cmd.WriteUInt(stateOneSetpoint);
            cmd.WriteUShort(stateOneRegulationMode);
            // Two zero words follow each regulation mode in both state blocks. They keep the
            // auto-tuning and frequency fields at the offsets the layout expects, so they must
            // stay even though they carry no value.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateOneAutoFreqTuning);
            cmd.WriteUInt(stateOneFixedFreq);
            cmd.WriteUInt(stateOneTuningStartFreq);
            cmd.WriteUInt(stateZeroSyncDelay);
            cmd.WriteUInt(stateZeroSetpoint);
            cmd.WriteUShort(stateZeroRegulationMode);
            // These two zero words mirror the ones in the state-one block, so both state blocks
            // have the same length and shape.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            cmd.WriteUShort(stateZeroAutoFreqTuning);
            cmd.WriteUInt(stateZeroFixedFreq);
            cmd.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the Fast DAQ Memory Type
        /// </summary>
        /// <param name="type">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 55;
            // Subcommand 55 is shared by the Fast DAQ settings. The first word selects the
            // setting: 1 for memory type, 2 for trigger source, 3 for trigger position and 4 for
            // sample rate.
            cmd.WriteUShort(1);
            cmd.WriteUShort(type);
            // A trailing zero word follows the value for the three 16-bit settings. The
            // sample-rate setter sends a 32-bit value instead and has no trailing word.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the Fast DAQ Trigger Source
        /// </summary>
        /// <param name="source">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 55;
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the Fast DAQ Trigger Position
        /// </summary>
        /// <param name="position">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 55;
            cmd.WriteUShort(3);
            cmd.WriteUShort(position);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the Fast DAQ Sample Rate
        /// </summary>
        /// <param name="rate">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 55;
            cmd.WriteUShort(4);
            // The rate is written as 32 bits with no trailing pad, unlike the other subcommand-55
            // setters.
            cmd.WriteUInt(rate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast DAQ Control
        /// </summary>
        /// <param name="acquireData">The value.</param>
        /// <param name="forceTrigger">The value.</param>
        /// <param name="stopAcquisition">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 56;

            // Each flag sets its own bit: acquire is 0x01, force trigger is 0x02 and stop is 0x04.
            // The flags combine, so acquire plus force trigger sends 0x03, and all three send
            // 0x07. With all false, the command still goes out with a value of 0.
            ushort control = (ushort)(0);

            if (acquireData)
            {
                control |= 0x01;
            }
            if (forceTrigger)
            {
                control |= 0x02;
            }
            if (stopAcquisition)
            {
                control |= 0x04;
            }

            cmd.WriteUShort(control);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the Power Edge Ramp Time
        /// </summary>
        /// <param name="state1Time">The value.</param>
        /// <param name="state0Time">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 58;
            // The state-one time is written before the state-zero time, matching the parameter
            // order, and a zero word closes the payload. Swapping the arguments swaps which state
            // each ramp applies to.
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Sweep Time
        /// </summary>
        /// <param name="SweepTime">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 62;
            cmd.WriteUShort(SweepTime);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Ramp Time
        /// </summary>
        /// <param name="RampTime">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 63;
            cmd.WriteUShort(RampTime);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Frequency Edge Ramp Time
        /// </summary>
        /// <param name="state1Time">The value.</param>
        /// <param name="state0Time">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 64;
            // Same layout as the power edge ramp: state one first, then state zero, then a zero
            // word.
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Reflected Fault Threshold
        /// </summary>
        /// <param name="FaultThreshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 66;
            // Subcommand 66 groups the reflected-power fault and warning settings by selector.
            // Selector 2 is the fault threshold, 3 the fault timeout, 4 the warning timeout, 5 the
            // warning threshold, 6 the warning-count reset and 7 the fault-count reset.
            cmd.WriteUShort(2);
            cmd.WriteUShort(FaultThreshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Reflected Fault Timeout
        /// </summary>
        /// <param name="FaultTimeout">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 66;
            cmd.WriteUShort(3);
            // The timeouts are sent as 32-bit values, while the thresholds under the same
            // subcommand are 16-bit. The payload size depends on the selector.
            cmd.WriteUInt(FaultTimeout);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Reflected Warning Time Out
        /// </summary>
        /// <param name="FaultTimeout">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 66;
            cmd.WriteUShort(4);
            // The value is written under selector 4, the warning timeout, even though the
            // parameter is named FaultTimeout.
            cmd.WriteUInt(FaultTimeout);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Reflected Warning Threshold
        /// </summary>
        /// <param name="WarningThreshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 66;
            cmd.WriteUShort(5);
            cmd.WriteUShort(WarningThreshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the Reflected Warning Count
        /// </summary>
        /// <returns>Transmission Status</returns>
        public virtual int ResetReflectedWarningCount()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 66;
            cmd.WriteUShort(6);
            // A reset carries no real value, but it still sends a zero word so the payload keeps
            // the selector-plus-value shape.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the Reflected Fault Count
        /// </summary>
        /// <returns>Transmission Status</returns>
        public virtual int ResetReflectedFaultCount()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 66;
            cmd.WriteUShort(7);
            // Same pattern as the warning-count reset: selector 7 followed by a placeholder zero
            // word.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Sweep Auto Freq Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 67;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Pulse Frequency Warning Threshold
        /// </summary>
        /// <param name="threshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 69;
            // Selector 1 is the pulse frequency warning threshold and selector 2 is the duty cycle
            // threshold, both under subcommand 69.
            cmd.WriteUShort(1);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Pulse Duty Cycle Warning Threshold
        /// </summary>
        /// <param name="threshold">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Statistics Pulse Freq Duty Sample Count
        /// </summary>
        /// <param name="count">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 71;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the UserCard Low Scale
        /// </summary>
        /// <param name="UserCardLowScale">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 72;
            cmd.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmd, true);
         }

        /// <summary>
        /// Sets the Statistics Pulse Mask Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 73;
            // Selector 0 under subcommand 73 sets the mask mode. Selectors 1 to 4, sent by
            // SetStatisticsPulseMaskTime, set the mask times.
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Statistics Pulse Mask Time
        /// </summary>
        /// <param name="time">The value.</param>
        /// <param name="state">The value.</param>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 73;
            // Only state 1 is checked. Any other state, including negative values, takes the
            // state-0 branch. Mode 0 picks the first selector of each pair, and any nonzero mode
            // picks the second. That gives state 1 → 1 or 3 and other states → 2 or 4.
            if (state == 1)
            {
                if (mode == 0)
                {
                    cmd.WriteUShort(1);
                }
                else
                {
                    cmd.WriteUShort(3);
                }
            }
            else
            {
                if (mode == 0)
                {
                    cmd.WriteUShort(2);
                }
                else
                {
                    cmd.WriteUShort(4);
                }
            }
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Statistics Sample Rate
        /// </summary>
        /// <param name="rate">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 74;
            // A selector word of 1 precedes the rate, so the payload is two words rather than the
            // rate alone.
            cmd.WriteUShort(1);
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd, true);
        }



        /// <summary>
        /// Sets the Statistics Sample Count
        /// </summary>
        /// <param name="count">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 75;
            // Subcommand 75 takes selector 1 for the general sample count and 2 for the pulsing
            // sample count.
            cmd.WriteUShort((ushort)1);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Statistics Pulsing Sample Count
        /// </summary>
        /// <param name="count">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
           
            cmd.SubCommand = 75;
            cmd.WriteUShort((ushort)2);
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Start Delay
        /// </summary>
        /// <param name="delay">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 76;
            // Subcommand 76 selects a fast-ignition setting by its first word: 1 for start delay,
            // 2 for max tuning count, 3 for tuning step time, 4 for step minimum and 5 for step
            // maximum. Every value after the selector is 32-bit.
            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Max Tuning Count
        /// </summary>
        /// <param name="count">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 76;
            cmd.WriteUShort(2);
            cmd.WriteUInt(count);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Tuning Step Time
        /// </summary>
        /// <param name="time">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
       
            cmd.SubCommand = 76;
            cmd.WriteUShort(3);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Step Minimum
        /// </summary>
        /// <param name="minimum">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
         
            cmd.SubCommand = 76;
            cmd.WriteUShort(4);
            cmd.WriteUInt(minimum);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Fast Ignition Step Maximum
        /// </summary>
        /// <param name="maximum">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
           
            cmd.SubCommand = 76;
            cmd.WriteUShort(5);
            cmd.WriteUInt(maximum);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends three 16-bit delays under subcommand 77 in the fixed order minimum, maximum,
        /// inflection, and returns the transmission status.
        /// </summary>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);

            cmd.SubCommand = 77;
            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Frequency Step Direction
        /// </summary>
        /// <param name="state">The value.</param>
        /// <param name="dir">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 78;
            // The selector is not the state number. State 1 sends 1 and state 0 sends 2. Any other
            // state sends 0, which leaves no state selected in the payload.
            if (state == 1)
            {
                cmd.WriteUShort(0x01);
            }
            else if (state == 0)
            {
                cmd.WriteUShort(0x02);
            }
            else
            {
                cmd.WriteUShort(0x00);
            }
            cmd.WriteUShort(dir);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Control Loop Gain
        /// </summary>
        /// <param name="gain">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetControlLoopGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            
            cmd.SubCommand = 79;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Gamma Average Mask Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 81;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);

        }

        /// <summary>
        /// Sets the Sweep Skip Frequency Range
        /// </summary>
        /// <param name="minimum">The value.</param>
        /// <param name="maximum">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 83;
            // A selector word of 1 comes first, then the minimum and maximum as 32-bit values, in
            // that order.
            cmd.WriteUShort(1);
            cmd.WriteUInt(minimum);
            cmd.WriteUInt(maximum);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Statistics Acquisition Mode
        /// </summary>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 86;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the UserCard Number ExternalFeedback Inputs
        /// </summary>
        /// <param name="externalReg">The value.</param>
        /// <param name="num">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 88;
            // The register word precedes the 32-bit input count.
            cmd.WriteUShort(externalReg);
            cmd.WriteUInt(num);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Model Based Tuning Mode
        /// </summary>
        /// <param name="state">The value.</param>
        /// <param name="mode">The value.</param>
        /// <returns>Transmission Status</returns>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
             
            cmd.SubCommand = 89;
            // The first byte is always 0. The second byte is 2 only when state is 0; every other
            // state sends 0. The mode is written after the two bytes as a 32-bit value.
            cmd.WriteByte(0x00);
            if (state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }


        #endregion

    }

}
