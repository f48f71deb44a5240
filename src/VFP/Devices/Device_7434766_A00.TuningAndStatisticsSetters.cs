/*
 * Each public method builds one combined control/status bus command, sets a numeric sub-command,
 * appends fixed-width selector and value fields in call order, and hands it to Comm.Execute,
 * returning that call's int result unchanged. The methods share no fields and need no call order
 * among themselves; the only state they touch is the inherited Comm channel. Several sub-commands
 * (55, 66, 69, 75, 76, 87, 89) serve many settings, and a leading selector word or byte chooses
 * which one a payload targets. Values pass through unchanged; the only branching maps state, mode
 * or flag arguments onto selector codes.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice
    {

        /// <summary>
        /// Sends every dual-pulsing setting in one payload: shared pulsing fields first, then a
        /// state-1 block, then a state-0 block that ends with a max on-time field. The wire order
        /// differs from the parameter order only where fixed zero words are inserted, so a new
        /// field must go at its matching byte offset rather than at the end of the argument list.
        /// </summary>
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency, uint state1SyncDelay, uint state1Setpoint, ushort state1RegulationMode,
                ushort state1AutoFreqTuning, uint state1FixedFreq, uint state1TuningStartFreq,
                uint state0SyncDelay, uint state0Setpoint, ushort state0RegulationMode, ushort state0AutoFreqTuning, uint state0FixedFreq, uint state0TuningStartFreq,
                uint state0MaxOnTime)
        {                       
               //Cmd118 for Setting Dual Pulsing Controls( Enable, DutyCycle & Pulsing Dual Sync)
               AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
               data.SubCommand = 0x36;                //54 Indicates dual pulsing control status sub command   
               // This word is a constant 0x02 and is not taken from any argument, so callers
               // cannot change it through this method.
               data.WriteShort(0x02);                // state enables
               // The three shared pulsing fields come first: two 2-byte words, then the 4-byte
               // frequency, before any per-state value.
               data.WriteUShort(pulsingEnabled);
               data.WriteUShort(pulsingDutyCycle);
               data.WriteUInt(pulsingFrequency);
               data.WriteUInt(state1SyncDelay);
               data.WriteUInt(state1Setpoint);
               data.WriteUShort(state1RegulationMode);

               // The two zero words keep the slots named in these comments filled, so the state-1
               // tuning fields after them land at the offsets the device reads.
               data.WriteUShort(0); // pulsingOnRegMode
               data.WriteUShort(0); // pulsingOnStatFreqTuning

               // The state-1 block ends here with auto-tuning, fixed frequency and tuning start
               // frequency.
               data.WriteUShort(state1AutoFreqTuning);
               data.WriteUInt(state1FixedFreq);
               data.WriteUInt(state1TuningStartFreq);

               // The state-0 block repeats the state-1 layout field for field, including its two
               // zero words.
               data.WriteUInt(state0SyncDelay);
               data.WriteUInt(state0Setpoint);
               data.WriteUShort(state0RegulationMode);
               data.WriteUShort(0);//pulsingOffRegMode
               data.WriteUShort(0);//pulsingOffStatFreqTuning
               data.WriteUShort(state0AutoFreqTuning);
               data.WriteUInt(state0FixedFreq);
               data.WriteUInt(state0TuningStartFreq);
               // Only state 0 has a max on-time field, so the state-0 block is one 4-byte field
               // longer than the state-1 block.
               data.WriteUInt(state0MaxOnTime);
               // The int result of Comm.Execute is returned to the caller without being checked
               // here.
               return Comm.Execute(data, true);


            
        }    


        /// <summary>
        /// Fast DAQ configuration uses sub-command 55 with a selector word; selector 1 carries the
        /// memory type.
        /// </summary>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 55;                      //Sub command for Fast DAQ Write Configuration settings            
            data.WriteUShort(1);                //Sub Parameter        
            data.WriteUShort(type);                //Mem Type 
            // A trailing zero word keeps this payload the same length (selector, value, zero) as
            // the other 2-byte Fast DAQ settings.
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Writes selector 2 with the source and a zero in the third word.
        /// </summary>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 55;                      //Sub command for Fast DAQ Write Configuration settings            
            data.WriteUShort(2);                //Sub Parameter        
            data.WriteUShort(source);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Uses the same selector 2 as SetFastDAQTriggerSource; the only difference is that the
        /// third word carries the threshold instead of zero. Calling SetFastDAQTriggerSource
        /// afterwards sends zero in that word.
        /// </summary>
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 55;                      //Sub command for Fast DAQ Write Configuration settings            
            data.WriteUShort(2);                //Sub Parameter        
            data.WriteUShort(source);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 3 carries the trigger position, followed by the same trailing zero word.
        /// </summary>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 55;                      //Sub command for Fast DAQ Write Configuration settings            
            data.WriteUShort(3);                //Sub Parameter        
            data.WriteUShort(position);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }
    
        /// <summary>
        /// Selector 4 is followed by one 4-byte rate and no trailing word, so this payload has the
        /// same length as the 2+2+2 layouts but a different field split.
        /// </summary>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 55;                      //Sub command for Fast DAQ Write Configuration settings            
            data.WriteUShort(4);                //Sub Parameter        
            data.WriteUInt(rate);
            return Comm.Execute(data, true);
        }
    
        /// <summary>
        /// Sub-command 56 packs the three flags into the low bits of one word. For example,
        /// acquireData and stopAcquisition set with forceTrigger clear gives 0x1 | 0x4 = 5.
        /// </summary>
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 56;                      //Sub command for Fast DAQ control
            // Starting at zero means any flag passed as false leaves its bit clear; all three
            // false sends 0.
            ushort bits = 0;
            if (acquireData)
                bits |= 0x1;

            if (forceTrigger)
                bits |= 0x2;

            if (stopAcquisition)
                bits |= 0x4;

            data.WriteUShort(bits);                //3 Bit field using LSBs     
            return Comm.Execute(data, true);            
       }
   
       /// <summary>
       /// Writes the state-1 time, then the state-0 time, then a zero word; swapping the arguments
       /// swaps which state gets which time.
       /// </summary>
       public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 58;                      //Sub command for Power Edge Ramp Time            
            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0);            

            return Comm.Execute(data, true);
       }
    
       /// <summary>
       /// This overload sends only the sweep time, with no state word, so its payload is one word
       /// shorter than the overload below on the same sub-command 62.
       /// </summary>
       public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 62;                      //Sub command for fast ignition sweep time
            data.WriteUShort(SweepTime);            
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Prefixes the sweep time with a state word: 0 when state is 0 and 1 for any other value.
       /// For example, state 5 also sends 1.
       /// </summary>
       public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 62;  //Sub command for fast ignition sweep time
           if (state == 0)
               data.WriteUShort(0);
           else
               data.WriteUShort(1);

           data.WriteUShort(SweepTime);
           return Comm.Execute(data, true);
       }
    
       /// <summary>
       /// Sends the ramp time alone on sub-command 63, with no state word.
       /// </summary>
       public virtual int SetFastIgnitionRampTime(ushort RampTime)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 63;                      //Sub command for fast ignition ramp time
            data.WriteUShort(RampTime);            
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Adds a state word before the ramp time: 0 for state 0 and 1 for every other state value.
       /// </summary>
       public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 63;  //Sub command for fast ignition ramp time
           if (state == 0)
               data.WriteUShort(0);
           else
               data.WriteUShort(1);
           data.WriteUShort(RampTime);
           return Comm.Execute(data, true);
       }
    
       /// <summary>
       /// Has the same layout as SetPowerEdgeRampTime (state-1 time, state-0 time, zero) but uses
       /// sub-command 64.
       /// </summary>
       public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 64;                      //Sub command for Frequency Edge Ramp Time            
            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0);            

            return Comm.Execute(data, true);
       }    

       /// <summary>
       /// The reflected fault and warning settings share sub-command 66 and are told apart by
       /// selector words 2 through 7. This one sends selector 2 with a 2-byte threshold.
       /// </summary>
       public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 66;                      //66 Indicates Reflect threshold output flags   
            data.WriteUShort(2);
            data.WriteUShort(FaultThreshold);
            return Comm.Execute(data, true);
       }    

       public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 66;                      //66 Indicates Reflect threshold output flags   
            data.WriteUShort(3);
            // Unlike the thresholds, the timeouts are written as 4-byte values, so the payload is
            // selector plus four bytes.
            data.WriteUInt(FaultTimeout);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Despite its parameter name, the value goes out under selector 4, the warning-timeout
       /// slot, not the fault-timeout slot (selector 3).
       /// </summary>
       public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 66;                      //66 Indicates Reflect threshold output flags   
            data.WriteUShort(4);
            data.WriteUInt(FaultTimeout);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector 5 carries the 2-byte warning threshold.
       /// </summary>
       public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 66;                      //66 Indicates Reflect threshold output flags   
            data.WriteUShort(5);
            data.WriteUShort(WarningThreshold);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// The resets carry no argument; a zero value word follows the selector (6 for the warning
       /// count, 7 for the fault count below).
       /// </summary>
       public virtual int ResetReflectedWarningCount()
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 66;                      //66 Indicates Reflect threshold output flags   
            data.WriteUShort(6);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
       }
    
       public virtual int ResetReflectedFaultCount()
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 66;                      //66 Indicates Reflect threshold output flags   
            data.WriteUShort(7);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 67 carries only the mode word, with no selector.
       /// </summary>
       public virtual int SetSweepAutoFrequencyMode(ushort mode)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 67;                      //Sub command for Sweep auto frequency mode            
            data.WriteUShort(mode);            
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Pulse warning thresholds share sub-command 69 with selectors 1 to 4: frequency, duty
       /// cycle, frequency burst and duty cycle burst, in the order of these four methods.
       /// </summary>
       public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 69;                      //69 Indicates pulse warning thresholds   
            data.WriteUShort(1);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
       }

       public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 69;                      //69 Indicates pulse warning thresholds   
            data.WriteUShort(2);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
       }

       public virtual int SetPulseFrequencyBurstWarningThreshold(ushort threshold)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 69;                      //69 Indicates pulse warning thresholds   
            data.WriteUShort(3);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
       }

       public virtual int SetPulseDutyCycleBurstWarningThreshold(ushort threshold)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 69;                      //69 Indicates pulse warning thresholds   
            data.WriteUShort(4);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 71 takes the count alone, with no selector word.
       /// </summary>
       public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 71;                      //71 Indicates pulse and frequency duty cycle sample count command 
            data.WriteUShort(count);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 72 takes the low scale value alone.
       /// </summary>
       public virtual int SetUserCardLowScale(ushort UserCardLowScale)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 72;                      //Sub command for user card low scale            
            data.WriteUShort(UserCardLowScale);            
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 73 uses selector 0 for the mask mode; selectors 1 to 4 set the mask times in
       /// SetStatisticsPulseMaskTime.
       /// </summary>
       public virtual int SetStatisticsPulseMaskMode(ushort mode)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 73;                      //73 Indicates Statistics Pulse Mask settings
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Picks the selector from state and mode: state 1 gives 1 (CW) or 3 (gated), and any other
       /// state gives 2 (CW) or 4 (gated). Any nonzero mode counts as gated. For example, state 0
       /// with mode 2 sends 4.
       /// </summary>
       public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 73;

           if (state == 1)
           {
               if (mode == 0) // CW
                   data.WriteUShort(1);
               else // Gated
                   data.WriteUShort(3);
           }
           else
           {
               if (mode == 0) // CW
                   data.WriteUShort(2);
               else // Gated
                   data.WriteUShort(4);
           }

           // The time word always comes after the selector, whichever branch chose the selector.
           data.WriteUShort(time);
           return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 74, selector 1, then the rate word.
       /// </summary>
       public virtual int SetStatisticsSampleRate(ushort rate)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 74;                      //74 Indicates Statistics sample rate settings
            data.WriteUShort(1);
            data.WriteUShort(rate);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sample counts share sub-command 75: selector 1 for the plain count here and selector 2
       /// for the pulsing count below.
       /// </summary>
       public virtual int SetStatisticsSampleCount(ushort count)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 75;                      //75 Indicates Sample Count settings
            data.WriteUShort(1);
            data.WriteUShort(count);
            return Comm.Execute(data, true);
       }

       public virtual int SetStatisticsPulsingSampleCount(ushort count)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 75;                      //75 Indicates Sample Count settings
            data.WriteUShort(2);
            data.WriteUShort(count);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 76 groups the fast ignition tuning values behind selectors 1 to 7, each
       /// followed by a 4-byte value. This overload always uses selector 1, the same code the
       /// two-argument overload sends for any nonzero state.
       /// </summary>
       public virtual int SetFastIgnitionStartDelay(uint delay)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
            data.WriteUShort(1);                       //1 indicates Start Delay Time
            data.WriteUInt(delay);
            return Comm.Execute(data, true);            
       }

       public virtual int SetFastIgnitionStartDelay(int state, uint delay)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
           // State 0 maps to selector 6 and every other state to 1. For example, state 2 behaves
           // like state 1.
           if (state == 0)
               data.WriteUShort(6);                       //6 indicates Start Delay Time in Dwell Low state
           else
               data.WriteUShort(1);                       //1 indicates Start Delay Time in Dwell High state
           data.WriteUInt(delay);
           return Comm.Execute(data, true);

       }

       /// <summary>
       /// Selector 2 has no state-specific variant in this class.
       /// </summary>
       public virtual int SetFastIgnitionMaxTuningCount(uint count)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
            data.WriteUShort(2);                       //2 indicates Max Tuning Count
            data.WriteUInt(count);
            return Comm.Execute(data, true);
       }

       public virtual int SetFastIgnitionTuningStepTime(uint time)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
            data.WriteUShort(3);                       //3 indicates Tuning step time 
            data.WriteUInt(time);
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// State 0 maps to selector 7 and any other state to 3, which matches the one-argument
       /// overload above.
       /// </summary>
       public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
           if (state == 0)
               data.WriteUShort(7);                       //7 indicates Tuning Step Time in Dwell Low state
           else
               data.WriteUShort(3);                       //3 indicates Tuning Step Time in Dwell High state
           data.WriteUInt(time);
           return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selectors 4 and 5 set the step minimum and maximum independently; nothing here checks
       /// that minimum does not exceed maximum.
       /// </summary>
       public virtual int SetFastIgnitionStepMinimum(uint minimum)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
            data.WriteUShort(4);                       //4 indicates Fast Ignition Step Min 
            data.WriteUInt(minimum);
            return Comm.Execute(data, true);
       }

       public virtual int SetFastIgnitionStepMaximum(uint maximum)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 76;                      //76 Indicates Fast ignition Low level commands
            data.WriteUShort(5);                       //5 indicates Fast Ignition Step Max 
            data.WriteUInt(maximum);
            return Comm.Execute(data, true);
       }
    
       /// <summary>
       /// The wire order is minimum, maximum, inflection, mode, so mode goes last even though it is
       /// the first parameter.
       /// </summary>
       public virtual int SetPulsingMeasurementDelays(ushort mode, ushort minimum, ushort maximum, ushort inflection)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 77;                      //77 Indicates pulsing measurement delays 
            data.WriteUShort(minimum);
            data.WriteUShort(maximum);
            data.WriteUShort(inflection);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
       }
    
       /// <summary>
       /// The state word is 1 for state 1, 2 for state 0 and 0 for any other state value (for
       /// example -1), followed by the direction word.
       /// </summary>
       public virtual int SetFrequencyStepDirection(int state, ushort dir)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 78;                      //Sub command for Frequency Step Direction status            
            if (state == 1)              
                data.WriteUShort(1);              
            else if (state == 0)
                data.WriteUShort(2);               
            else
                data.WriteUShort(0);

            data.WriteUShort(dir);            
            return Comm.Execute(data, true);
       }
       
       /// <summary>
       /// Sub-command 81 carries the mode word alone.
       /// </summary>
       public virtual int SetGammaAverageMaskMode(ushort mode)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 81;                       //Sub command for Gamma average mask mode
            data.WriteUShort(mode);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector 1 on sub-command 83, then two 4-byte values, minimum before maximum, with no
       /// ordering check.
       /// </summary>
       public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 83;                      //83 Indicates Frequency Range Settings
            data.WriteUShort(1);
            data.WriteUInt(minimum);
            data.WriteUInt(maximum);            
            return Comm.Execute(data, true);
       }
    
       /// <summary>
       /// Sub-command 86 carries the mode word alone.
       /// </summary>
       public virtual int SetStatisticsAcquisitionMode(ushort mode)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 86;                       //Sub command for Statistics acquisition mode
            data.WriteUShort(mode);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Sub-command 87 uses selector 0 for boost time and selector 1 for boost voltage.
       /// </summary>
       public virtual int SetPulseBoostTime(ushort time)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 87;                      //Sub command for Boost Time
            data.WriteUShort(0);
            data.WriteUShort(time);            
            return Comm.Execute(data, true);
       }

       public virtual int SetPulseBoostVoltage(ushort voltage)
       {
            AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
            data.SubCommand = 87;                      //Sub command for Boost Voltage               
            data.WriteUShort(1);
            data.WriteUShort(voltage);            
            return Comm.Execute(data, true);
       }       

       /// <summary>
       /// Model-based tuning settings share sub-command 89 with a one-byte selector (0 to 6 across
       /// these methods), then a one-byte state code, then a 4-byte value. The state byte is 2 when
       /// state is 0 and 0 for any other value.
       /// </summary>
       public virtual int SetModelBasedTuningMode(int state, uint mode)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                     
           // Byte-sized fields are used here rather than the 2-byte words of the other
           // sub-commands, so the header is two bytes before the value.
           data.WriteByte(0);          
                      
            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            // The mode is written as a 4-byte unsigned value.
            data.WriteUInt(mode);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector byte 1 with the same state-byte mapping.
       /// </summary>
       public virtual int SetModelBasedReferenceAngle(int state, uint angle)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                      
           data.WriteByte(1);                  

            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            data.WriteUInt(angle);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector byte 2 with the same state-byte mapping.
       /// </summary>
       public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                      
           data.WriteByte(2);      

            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            data.WriteUInt(coefficient);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector byte 3. This is the only model-based setting that takes a signed value, so
       /// negative angles keep their sign when written with WriteInt.
       /// </summary>
       public virtual int SetModelBasedDetuneAngle(int state, int angle)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                      
           data.WriteByte(3);       

            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            data.WriteInt(angle);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector byte 4; the steady-state threshold below uses selector 5.
       /// </summary>
       public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                      
           data.WriteByte(4);    
          
            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            data.WriteUInt(threshold);                     
            return Comm.Execute(data, true);
       }

       public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                      
           data.WriteByte(5);          

            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            data.WriteUInt(threshold);                     
            return Comm.Execute(data, true);
       }

       /// <summary>
       /// Selector byte 6, the last in this family, followed by the 4-byte timeout.
       /// </summary>
       public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
       {
           AEBusCmdData data = new AEBusCmdData(AEBusCmd.DGCMD_COMBINED_CONTROL_STATUS);
           data.SubCommand = 89;                      
           data.WriteByte(6);                   

            if (state == 0)
                data.WriteByte(2);
            else
                data.WriteByte(0);

            data.WriteUInt(timeout);                     
            return Comm.Execute(data, true);
       }
    }
}
