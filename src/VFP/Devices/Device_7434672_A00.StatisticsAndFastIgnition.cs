using System;
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// This class defines the commands supported by the V Series 13.56MHz, 600W FP 500mW Grounded generator.
    /// It implements the ISerialCommands interface, which serves to communicate between the generator-agnostic forms,
    /// and the generator-specific communications.
    /// 
    /// Both ISerialCommands and AEDevice provide an interface to the AECommLibrary.Comm object.
    /// The AECommLibrary.Comm object provides a single object that can communicate with more than
    /// one generator, although this GUI only communicates with one at a time.
    /// 
    /// The generator-agnostic forms use the currently-selected device to query the state of the generator
    /// and to set the generator's state.
    /// 
    /// The AECommLibrary.Comm object provides both "foreground" and "background" polling threads.  The foreground polling thread
    /// executes on the GUI thread, and is useful because the main GUI thread is the only thread that can make Windows API calls
    /// that are not thread-safe.  A theoretical background thread might be faster, than the foreground thread because it does not
    /// take any time to switch contexts to the main GUI thread before making the call.  However, in practice it seems to be faster
    /// to use the foreground polling thread, for both 232 and TCP communications.
    /// 
    /// Apart from a few instances where information is derived from an API, most of the paramters in the ISerialCommands interface
    /// are either Ref or Out parameters.  In this way, they are similar to C++.  The generator-agnostic forms must pass a value for each Out or Ref
    /// parameter.  The generator-specific methods assign a value to Out parameters, and they read an assigned value from ref parameters.
    /// 
    /// In the generator-agnostic forms, Out parameters are presented as "Getter Only" properties.  This prevents accidental assignment
    /// by components such as data grids.
    /// 
    /// For more information about these methods, please see the "V Series Serial Protocol" document.
    /// </summary>
    partial class Device_7434672_A00
    {
        #region IAEDualPulsingStatistics Members

        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            // No parameter is written for subcommand 0x47, so the request carries only the
            // subcommand.
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x47; // 71 base 10

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            // The ref value is only written on success. On a nonzero status the caller's original
            // count is left unchanged.
            if (retval != 0)
            {
                return retval;
            }

            // Reaching this line means retval is 0, so success is returned with the count filled
            // in from the first two reply bytes.
            count = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IAEDualPulsingStatistics Members

        #region IUserCardLowScale Members

        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            // An out parameter must be assigned before any return. On a failed Execute the caller
            // therefore sees 0 rather than the previous value.
            lowScale = 0;
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x48; // 72 base 10

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            lowScale = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IUserCardLowScale Members

        #region IMaskedFaultsStatisticsMaskMode Members

        /// <summary cref="IStatisticsPulseMaskMode.GetStatisticsPulseMaskMode(ref ushort)">
        /// Returns the mode, numeric constant in actual units, of the mask times. Device-specific 
        /// </summary>
        /// <param name="mode">Initialized by caller, returned by callee as the mask time mode</param>
        /// <returns>0 on success status on failure.</returns>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x49; // 73 base 10
            // Selector 0 of subcommand 0x49 returns the mode. Selectors 1 to 8 of the same
            // subcommand are used by the two mask time methods below, so these values must stay
            // distinct.
            pulseAEBusCmd.WriteUShort(0); // parameter for this message
            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        /// <summary cref="IStatisticsPulseMaskMode.GetRequestedStatisticsPulseMaskTime(ref ushort, int, int)">
        /// Returns the requested value of the mask time (trigger->timeolatle), numeric constant in actual units, after ramping. Device-specific
        /// </summary>
        /// <param name="time">Initialized by caller, returned by callee as the mask time</param>
        /// <param name="state">The pulsing state, in device terms.</param>
        /// <param name="mode">The mask time mode, in device terms.</param>
        /// <returns>0 for success status on failure.</returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x49; // 73 base 10
            // Only state 1 counts as instate and only mode 0 counts as requested; any other value
            // falls through to outstate or actual. The selectors sent here are 1 (instate
            // requested), 5 (instate actual), 3 (outstate requested) and 7 (outstate actual).
            if (state == 1) //instate
            {
                if (mode == 0) // requested
                {
                    pulseAEBusCmd.WriteUShort(1); // parameter for this message
                }
                else //actual
                {
                    pulseAEBusCmd.WriteUShort(5); // parameter for this message
                }
            }
            else //outstate
            {
                if (mode == 0) // requested
                {
                    pulseAEBusCmd.WriteUShort(3); // parameter for this message
                }
                else //actual
                {
                    pulseAEBusCmd.WriteUShort(7); // parameter for this message
                }
            }

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        /// <summary cref="IStatisticsPulseMaskMode.GetActualStatisticsPulseMaskTime(ref ushort, int, int)">
        /// Returns the actual value of the mask time (trigger->timeolatle), numeric constant in actual units, after ramping. Device-specific
        /// </summary>
        /// <param name="time">Initialized by caller, returned by callee as the mask time</param>
        /// <param name="state">The pulsing state, in device terms.</param>
        /// <param name="mode">The mask time mode, in device terms.</param>
        /// <returns>0 for success status on failure.</returns>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x49; // 73 base 10
            // This uses the same branching as the method above, but with the even selectors: 2
            // (instate requested), 6 (instate actual), 4 (outstate requested) and 8 (outstate
            // actual). The two methods together cover selectors 1 to 8 of subcommand 0x49.
            if (state == 1) //instate
            {
                if (mode == 0) // requested
                {
                    pulseAEBusCmd.WriteUShort(2); // parameter for this message
                }
                else //actual
                {
                    pulseAEBusCmd.WriteUShort(6); // parameter for this message
                }
            }
            else //outstate
            {
                if (mode == 0) // requested
                {
                    pulseAEBusCmd.WriteUShort(4); // parameter for this message
                }
                else //actual
                {
                    pulseAEBusCmd.WriteUShort(8); // parameter for this message
                }
            }

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IMaskedFaultsStatisticsMaskMode Members

        #region IStatisticsSampleCount Members

        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x4a; // 74 base 10
            // Selector 1 is sent with subcommand 0x4a. This method sends no other selector.
            pulseAEBusCmd.WriteUShort(1);

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            rate = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IStatisticsSampleCount Members

        #region IStatisticsSampleCount Members

        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x4b; // 75 base 10
            // Selector 1 of subcommand 0x4b returns the general sample count. Selector 2, sent by
            // GetStatisticsPulsingSampleCount, returns the pulsing count.
            pulseAEBusCmd.WriteUShort(1);

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            count = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x4b; // 75 base 10
            pulseAEBusCmd.WriteUShort(2);

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            count = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IStatisticsSampleCount Members

        #region IFastIgnitionStartDelay Members

        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData fastIgnitionAEBusCmd = new AEBusCmdData(0xf8);
            fastIgnitionAEBusCmd.SubCommand = 0x4c;    // 76 base 10
            // Subcommand 0x4c is shared by the fast-ignition getters. The selector picks the
            // field: 1 is start delay, 2 is max tuning count, 3 is step time, 4 is step minimum
            // and 5 is step maximum.
            fastIgnitionAEBusCmd.WriteUShort(1);

            int retval = this.Comm.Execute(fastIgnitionAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            // Fast-ignition values are read as 32 bits, so the reply needs at least 4 bytes. This
            // differs from the 16-bit reads used by the statistics commands.
            delay = BitConverter.ToUInt32(fastIgnitionAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IFastIgnitionStartDelay Members

        #region IFastIgnitionMaxTuningCount Members

        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData fastIgnitionAEBusCmd = new AEBusCmdData(0xf8);
            fastIgnitionAEBusCmd.SubCommand = 0x4c;    // 76 base 10
            fastIgnitionAEBusCmd.WriteUShort(2);

            int retval = this.Comm.Execute(fastIgnitionAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            count = BitConverter.ToUInt32(fastIgnitionAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IFastIgnitionMaxTuningCount Members

        #region IFastIgnitionTuningStepTime Members

        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData fastIgnitionAEBusCmd = new AEBusCmdData(0xf8);
            fastIgnitionAEBusCmd.SubCommand = 0x4c;    // 76 base 10
            fastIgnitionAEBusCmd.WriteUShort(3);

            int retval = this.Comm.Execute(fastIgnitionAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            time = BitConverter.ToUInt32(fastIgnitionAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IFastIgnitionTuningStepTime Members

        #region IFastIgnitionStepMinimum Members

        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData fastIgnitionAEBusCmd = new AEBusCmdData(0xf8);
            fastIgnitionAEBusCmd.SubCommand = 0x4c;    // 76 base 10
            fastIgnitionAEBusCmd.WriteUShort(4);

            int retval = this.Comm.Execute(fastIgnitionAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            minimum = BitConverter.ToUInt32(fastIgnitionAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IFastIgnitionStepMinimum Members

        #region IFastIgnitionStepMaximum Members

        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData fastIgnitionAEBusCmd = new AEBusCmdData(0xf8);
            fastIgnitionAEBusCmd.SubCommand = 0x4c;    // 76 base 10
            fastIgnitionAEBusCmd.WriteUShort(5);

            int retval = this.Comm.Execute(fastIgnitionAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            maximum = BitConverter.ToUInt32(fastIgnitionAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IFastIgnitionStepMaximum Members

        #region IPulsingMeasurementDelays Members

        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // All three outputs are zeroed first, so every early return leaves them at 0.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData fastIgnitionAEBusCmd = new AEBusCmdData(0xf8);
            fastIgnitionAEBusCmd.SubCommand = 0x4d;    // 77 base 10

            int retval = this.Comm.Execute(fastIgnitionAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            // The reply is read as three consecutive 16-bit fields at offsets 0, 2 and 4, so it
            // must hold at least 6 bytes. BitConverter uses host byte order, which is
            // little-endian on Windows, so the bytes 0x10 0x00 at offset 2 give a maximum of 16.
            minimum = BitConverter.ToUInt16(fastIgnitionAEBusCmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(fastIgnitionAEBusCmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(fastIgnitionAEBusCmd.ReceivedData, 4);

            return retval;
        }

        #endregion IPulsingMeasurementDelays Members

        #region IGammaThreshold Members

        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x51; // 81 base 10

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IGammaThreshold Members

        #region IStatisticsAcquisitionMode Members

        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData pulseAEBusCmd = new AEBusCmdData(0xf8);
            pulseAEBusCmd.SubCommand = 0x56; // 86 base 10

            int retval = this.Comm.Execute(pulseAEBusCmd, true);

            if (retval != 0)
            {
                return retval;
            }

            mode = BitConverter.ToUInt16(pulseAEBusCmd.ReceivedData, 0);

            return retval;
        }

        #endregion IStatisticsAcquisitionMode Members

        #region IFixedFrequencyRamp Members

        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData fixedfrequencyrampingtimefinal = new AEBusCmdData(0xf8);
            fixedfrequencyrampingtimefinal.SubCommand = 0x5D;
            // In this method state 0 means instate, whereas the statistics mask time methods treat
            // state 1 as instate. Any nonzero state here sends 1 (outstate).
            if (state == 0)
            {
                fixedfrequencyrampingtimefinal.WriteShort(0); //constant 0 is instate
            }
            else
            {
                fixedfrequencyrampingtimefinal.WriteShort(1);//constant 1 is outstate
            }
            int error = Comm.Execute(fixedfrequencyrampingtimefinal, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(fixedfrequencyrampingtimefinal.ReceivedData, 0);
            return error;
        }

        #endregion IFixedFrequencyRamp Members

        #region IRequestedTuningMaskTime Members

        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData tuningMaskTime = new AEBusCmdData(0xf8);
            tuningMaskTime.SubCommand = 0x5E;
            // State 0 sends 0 (instate requested) and any other state sends 2 (outstate
            // requested). The actual-time method below uses 1 and 3 on the same subcommand.
            if (state == 0)
            {
                tuningMaskTime.WriteShort(0); //constant 0 is instate requested
            }
            else
            {
                tuningMaskTime.WriteShort(2);//constant 2 is outstate requested
            }
            int error = Comm.Execute(tuningMaskTime, true);
            if (error != 0)
            {
                return error;
            }
            maskTime = BitConverter.ToUInt16(tuningMaskTime.ReceivedData, 0);
            return error;
        }

        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData tuningMaskTime = new AEBusCmdData(0xf8);
            tuningMaskTime.SubCommand = 0x5E;
            // State 0 sends 1 (instate actual) and any other state sends 3 (outstate actual).
            // These pair with the requested selectors 0 and 2 above.
            if (state == 0)
            {
                tuningMaskTime.WriteShort(1);  //constant 1 is instate actual
            }
            else
            {
                tuningMaskTime.WriteShort(3);//constant 3 is outstate actual
            }
            int error = Comm.Execute(tuningMaskTime, true);
            if (error != 0)
            {
                return error;
            }
            maskTime = BitConverter.ToUInt16(tuningMaskTime.ReceivedData, 0);
            return error;
        }

        #endregion IRequestedTuningMaskTime Members
        
        #region IConfigurableIgnitionParameters Members

        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData configignitionparams = new AEBusCmdData(0xf8);
            configignitionparams.SubCommand = 111;//0x6F
            if (state == 0)
            {
                configignitionparams.WriteShort(0); //constant 0 is instate
            }
            else
            {
                configignitionparams.WriteShort(1);//constant 1 is outstate
            }
            int error = Comm.Execute(configignitionparams, true);
            if (error != 0)
            {
                return error;
            }
            // The reply is packed as a 16-bit step direction at offset 0, a 16-bit threshold at
            // offset 2, a 32-bit step size at offsets 4 to 7, and the start frequency at offset 8.
            // The reply must hold at least 12 bytes, or BitConverter throws.
            stepDirection = BitConverter.ToUInt16(configignitionparams.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(configignitionparams.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(configignitionparams.ReceivedData, 4);
            startFrequency = BitConverter.ToUInt32(configignitionparams.ReceivedData, 8);        
            return error;
        }

        #endregion IConfigurableIgnitionParameters Members

        #region ISetpointChangeMaskTime Members

        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData configignitionparams = new AEBusCmdData(0xf8);
            configignitionparams.SubCommand = 117;//0x75
            // Selector 1 is sent with subcommand 117. The mask time comes back in the first two
            // reply bytes.
            configignitionparams.WriteUShort(1);
            int error = Comm.Execute(configignitionparams, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(configignitionparams.ReceivedData, 0);
            
            return error;
        }

        #endregion ISetpointChangeMaskTime Members
        
        #region IPulsingRampTime Members

        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData pulseramp = new AEBusCmdData(0xf8);
            // This request sends no parameter. The ramp time is the first 16 bits of the reply.
            pulseramp.SubCommand = 0x7e;//126 hex 0x7e

            int error = Comm.Execute(pulseramp, true);
            if (error != 0)
            {
                return error;
            }
            time = BitConverter.ToUInt16(pulseramp.ReceivedData, 0);

            return error;
        }

        #endregion IPulsingRampTime Members
        
        #region IPulseFrequencyDutyCyleCombo Members

        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            AEBusCmdData pulseCmd = new AEBusCmdData(0xf8);
            pulseCmd.SubCommand = 0x7F;

            int error = Comm.Execute(pulseCmd, true);

            if (error != 0)
            {
                return error;
            }

            // The frequency takes 4 bytes at offsets 0 to 3 and the duty takes 2 bytes at offset
            // 4. The reply must therefore be at least 6 bytes long.
            frequency = BitConverter.ToUInt32(pulseCmd.ReceivedData, 0);
            duty = BitConverter.ToUInt16(pulseCmd.ReceivedData, 4);

            return error;
        }

        #endregion IPulseFrequencyDutyCyleCombo Members
        
        #region IFastIgnitionMode Members

        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            AEBusCmdData fastTuneMode = new AEBusCmdData(0xf8);
            fastTuneMode.SubCommand = 136; //dec 136    hex 0x88
            if (state == 0)
            {
                // State 0 sends 0 and any other state sends 1. The reply's first 16 bits are the
                // mode for that state.
                fastTuneMode.WriteUShort(0);
            }
            else
            {
                fastTuneMode.WriteUShort(1);
            }
            int error = Comm.Execute(fastTuneMode, true);
            if (error != 0)
            {
                return error;
            }
            mode = BitConverter.ToUInt16(fastTuneMode.ReceivedData, 0);

            return error;
        }

        #endregion IFastIgnitionMode Members

        #region IContinuousSweep Members

        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            AEBusCmdData enabledFreqSweep = new AEBusCmdData(0xf8);
            enabledFreqSweep.SubCommand = 138; //dec 138    hex 0x8A

            int error = Comm.Execute(enabledFreqSweep, true);
            if (error != 0)
            {
                return error;
            }
            enabled = BitConverter.ToUInt16(enabledFreqSweep.ReceivedData, 0);

            return error;
        }

        #endregion IContinuousSweep Members

#region ISyncTechAuto Members

        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData syncTechAuto = new AEBusCmdData(0xf8);
            // The value 302 does not fit in a single byte, so SubCommand must hold values wider
            // than 8 bits for this command to go out intact.
            syncTechAuto.SubCommand = 302; // 0x12E

            // Selector 1 of subcommand 302 reads the enabled flag. Selector 2 reads the address
            // and selector 3 reads the cable termination, in the methods below.
            syncTechAuto.WriteUShort(1);

            int error = Comm.Execute(syncTechAuto, true);

            if (error != 0)
            {
                return error;
            }

            // Only the first reply byte is inspected: any nonzero byte gives true, and 0 gives
            // false. For example, 0x01 gives true.
            enabled = Convert.ToBoolean(syncTechAuto.ReceivedData[0]);

            return error;
        }

        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            // Zeroed so that the out parameter is defined when Execute fails.
            address = 0;
            AEBusCmdData syncTechAutoAddress = new AEBusCmdData(0xf8);
            syncTechAutoAddress.SubCommand = 302; // 0x12E

            syncTechAutoAddress.WriteUShort(2);

            int error = Comm.Execute(syncTechAutoAddress, true);

            if (error != 0)
            {
                return error;
            }

            address = BitConverter.ToUInt16(syncTechAutoAddress.ReceivedData, 0);

            return error;
        }

        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData syncTechAutoAddress = new AEBusCmdData(0xf8);
            syncTechAutoAddress.SubCommand = 302; // 0x12E

            syncTechAutoAddress.WriteUShort(3);

            int error = Comm.Execute(syncTechAutoAddress, true);

            if (error != 0)
            {
                return error;
            }

            // As with the enabled flag, only byte 0 is read, and any nonzero value means
            // termination is on.
            on = Convert.ToBoolean(syncTechAutoAddress.ReceivedData[0]);

            return error;
        }

        #endregion ISyncTechAuto Members
    }
}
