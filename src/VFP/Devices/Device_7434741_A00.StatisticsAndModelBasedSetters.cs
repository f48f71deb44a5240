using System;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434741_A00
    {
        #region Bus commands

        /// <summary>
        /// Used by SetAEReflectedFaultTimeout - added 18051700 - used in Builds 463101 and greater
        /// </summary>
        /// <param name="FaultTimeout">0 to 4294967295</param>
        /// <returns>Ack=True</returns>
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            // Each call builds a fresh command object, so no state carries over between commands.
            // The true argument to Execute is passed on every command in this file.
            AEBusCmdData AEReflectedFaultTimeout = new AEBusCmdData((byte)118);

            AEReflectedFaultTimeout.SubCommand = 66;
            // Subcommand 66 is shared by the reflected fault/warning timeout, threshold and count
            // reset methods. The first ushort selects which one: 3, 4, 5, 6 or 7. Timeouts follow
            // as a 32-bit value, so this payload is 2+4 = 6 bytes.
            AEReflectedFaultTimeout.WriteUShort(3);
            AEReflectedFaultTimeout.WriteUInt(FaultTimeout);

            return this.Comm.Execute(AEReflectedFaultTimeout, true);
        }

        /// <summary>
        /// Used by SetAEReflectedWarningTimeout - added 18051700 - used in Builds 463101 and greater
        /// </summary>
        /// <param name="FaultTimeout">0 to 4294967295</param>
        /// <returns>Ack=True</returns>
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            AEBusCmdData AEReflectedWarningTimeout = new AEBusCmdData((byte)118);

            AEReflectedWarningTimeout.SubCommand = 66;
            // Selector 4 shares subcommand 66 with the fault timeout's selector 3. The only
            // difference on the wire is this word.
            AEReflectedWarningTimeout.WriteUShort(4);
            AEReflectedWarningTimeout.WriteUInt(FaultTimeout);

            return this.Comm.Execute(AEReflectedWarningTimeout, true);
        }

        /// <summary>
        /// Used by SetAEReflectedWarningThreshold - added 18051700 - used in Builds 463101 and greater
        /// </summary>
        /// <param name="WarningThreshold">1 to 1000 - specifying the number of pulses to allow a reflected overload warning to occur per 1000 pulses</param>
        /// <returns>Ack=True</returns>
        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            AEBusCmdData AEReflectedWarningThreshold = new AEBusCmdData((byte)118);

            AEReflectedWarningThreshold.SubCommand = 66;
            // The threshold is written as a 16-bit value, unlike the 32-bit timeouts under the
            // same subcommand.
            AEReflectedWarningThreshold.WriteUShort(5);
            AEReflectedWarningThreshold.WriteUShort(WarningThreshold);

            return this.Comm.Execute(AEReflectedWarningThreshold, true);
        }

        /// <summary>
        /// Used by ResetReflectedWarningCount - added 18051700 - used in Builds 463101 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int ResetReflectedWarningCount()
        {
            AEBusCmdData AEResetReflectedWarningCount = new AEBusCmdData((byte)118);

            AEResetReflectedWarningCount.SubCommand = 66;
            AEResetReflectedWarningCount.WriteUShort(6);
            // The reset carries a zero value word so it has the same selector-plus-ushort shape as
            // the threshold setting under subcommand 66.
            AEResetReflectedWarningCount.WriteUShort(0);

            return this.Comm.Execute(AEResetReflectedWarningCount, true);
        }

        /// <summary>
        /// Used by ResetReflectedFaultCount - added 18051700 - used in Builds 463101 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int ResetReflectedFaultCount()
        {
            AEBusCmdData AEResetReflectedFaultCount = new AEBusCmdData((byte)118);

            AEResetReflectedFaultCount.SubCommand = 66;
            AEResetReflectedFaultCount.WriteUShort(7);
            // Selector 7 with a zero value word. It differs from the warning count reset only in
            // the selector.
            AEResetReflectedFaultCount.WriteUShort(0);

            return this.Comm.Execute(AEResetReflectedFaultCount, true);
        }

        /// <summary>
        /// Used by SetSweepAutoFrequencyMode - added 18051700 - used in Builds 466903 and greater
        /// </summary>
        /// <param name="mode">0 for SafeSweep mode 1 for SafeFreqMap</param>
        /// <returns>Ack=True</returns>
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            // Subcommand 67 takes the mode word directly with no selector. 0 is SafeSweep and 1 is
            // SafeFreqMap; other values are sent unchanged.
            AEBusCmdData AEAutoFrequencyMode = new AEBusCmdData((byte)118);
            AEAutoFrequencyMode.SubCommand = 67;
            AEAutoFrequencyMode.WriteUShort(mode);

            return this.Comm.Execute(AEAutoFrequencyMode, true);
        }

        /// <summary>
        /// Used by SetPulseFrequencyWarningThreshold - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData AEPulseFrequencyThreshold = new AEBusCmdData((byte)118);
            AEPulseFrequencyThreshold.SubCommand = 69;
            // Subcommand 69 selector 1 is the frequency threshold and selector 2 the duty cycle
            // threshold.
            AEPulseFrequencyThreshold.WriteUShort(1);
            AEPulseFrequencyThreshold.WriteUShort(threshold);

            return this.Comm.Execute(AEPulseFrequencyThreshold, true);
        }

        /// <summary>
        /// Used by SetPulseDutyCycleWarningThreshold - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData AEPulseDutyCycleThreshold = new AEBusCmdData((byte)118);
            AEPulseDutyCycleThreshold.SubCommand = 69;
            AEPulseDutyCycleThreshold.WriteUShort(2);
            AEPulseDutyCycleThreshold.WriteUShort(threshold);

            return this.Comm.Execute(AEPulseDutyCycleThreshold, true);
        }

        /// <summary>
        /// Used by SetStatisticsPulseFreqDutySampleCount - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData AEPulseFreqDutySamples = new AEBusCmdData((byte)118);
            // Subcommand 71 takes the count directly with no selector word.
            AEPulseFreqDutySamples.SubCommand = 71;
            AEPulseFreqDutySamples.WriteUShort(count);

            return this.Comm.Execute(AEPulseFreqDutySamples, true);
        }

        /// <summary>
        /// Used by SetUserCardLowScale - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="UserCardLowScale">0 or 1</param>
        /// <returns>Ack=True</returns>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData AEUserCardLowScale = new AEBusCmdData((byte)118);
            // Subcommand 72 takes the 0 or 1 value directly; other values are not filtered.
            AEUserCardLowScale.SubCommand = 72;
            AEUserCardLowScale.WriteUShort(UserCardLowScale);

            return this.Comm.Execute(AEUserCardLowScale, true);
        }

        /// <summary>
        /// Used by SetStatisticsPulseMaskMode - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="mode">0 or 1</param>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            // Subcommand 73 selector 0 sets the mask mode. Selectors 1 to 4 are used by
            // SetStatisticsPulseMaskTime and 5 to 6 by SetStatisticsReflectedPowerPulseMaskTime,
            // so these values must stay distinct across the three methods.
            AEBusCmdData AEPulseMaskMode = new AEBusCmdData((byte)118);
            AEPulseMaskMode.SubCommand = 73;
            AEPulseMaskMode.WriteUShort(0);
            AEPulseMaskMode.WriteUShort(mode);

            return this.Comm.Execute(AEPulseMaskMode, true);
        }

        /// <summary>
        /// Used by SetStatisticsPulseMaskTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="time">0-65535</param>
        /// <param name="state">ON (1) or OFF</param>
        /// <param name="mode">FORWARDREFLECTED (0) or REFLECTED</param>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AEBusCmdData AEPulseMaskTime = new AEBusCmdData((byte)118);
            AEPulseMaskTime.SubCommand = 73;
            // The pulse mask command packs state and mode into one selector word: ON with mode 0
            // sends 1, ON with any other mode sends 3, OFF with mode 0 sends 2, and OFF with any
            // other mode sends 4. Any state other than 1 counts as OFF. Any mode other than 0
            // counts as REFLECTED.
            if (state == 1)
            {
                if (mode == 0)
                {
                    AEPulseMaskTime.WriteUShort(1);
                }
                else
                {
                    AEPulseMaskTime.WriteUShort(3);
                }
            }
            else
            {
                if (mode == 0)
                {
                    AEPulseMaskTime.WriteUShort(2);
                }
                else
                {
                    AEPulseMaskTime.WriteUShort(4);
                }
            }
            AEPulseMaskTime.WriteUShort(time);

            return this.Comm.Execute(AEPulseMaskTime, true);
        }

        /// <summary>
        /// Used by SetStatisticsReflectedPowerPulseMaskTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="time">0-65535</param>
        /// <param name="state">ON (1) or OFF</param>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsReflectedPowerPulseMaskTime(UInt16 time, int state)
        {
            AEBusCmdData AEReflectedPowerPulseMaskTime = new AEBusCmdData((byte)118);
            AEReflectedPowerPulseMaskTime.SubCommand = 73;
            // Selectors 5 and 6 continue the subcommand 73 numbering after the four
            // forward/reflected selectors. Only state 1 maps to 5; every other state value maps to
            // 6.
            if (state == 1)
            {
                AEReflectedPowerPulseMaskTime.WriteUShort(5);
            }
            else
            {
                AEReflectedPowerPulseMaskTime.WriteUShort(6);
            }
            AEReflectedPowerPulseMaskTime.WriteUShort(time);

            return this.Comm.Execute(AEReflectedPowerPulseMaskTime, true);
        }

        /// <summary>
        /// Used by SetStatisticsSampleRate - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData AEStatisticsRate = new AEBusCmdData((byte)118);
            AEStatisticsRate.SubCommand = 74;
            // Subcommand 74 currently has only selector 1 in this file. The selector word must
            // still be sent ahead of the rate.
            AEStatisticsRate.WriteUShort(1);
            AEStatisticsRate.WriteUShort(rate);

            return this.Comm.Execute(AEStatisticsRate, true);
        }

        /// <summary>
        /// Used by SetStatisticsSampleCount - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData AEStatisticsCount = new AEBusCmdData((byte)118);
            AEStatisticsCount.SubCommand = 75;
            // Subcommand 75 selector 1 is the general sample count and selector 2 the pulsing
            // sample count.
            AEStatisticsCount.WriteUShort(1);
            AEStatisticsCount.WriteUShort(count);

            return this.Comm.Execute(AEStatisticsCount, true);
        }

        /// <summary>
        /// Used by SetStatisticsPulsingSampleCount - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData AEStatisticsPulsingCount = new AEBusCmdData((byte)118);
            AEStatisticsPulsingCount.SubCommand = 75;
            AEStatisticsPulsingCount.WriteUShort(2);
            AEStatisticsPulsingCount.WriteUShort(count);

            return this.Comm.Execute(AEStatisticsPulsingCount, true);
        }

        /// <summary>
        /// Used by SetFastIgnitionStartDelay - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData AEFastIgnitionDelay = new AEBusCmdData((byte)118);
            AEFastIgnitionDelay.SubCommand = 76;
            // Subcommand 76 selectors are not in method order. 1 is start delay, 2 max tuning
            // count, 3 step time, 4 step minimum, 5 step maximum. Each is followed by a 32-bit
            // value.
            AEFastIgnitionDelay.WriteUShort(1);
            AEFastIgnitionDelay.WriteUInt(delay);

            return this.Comm.Execute(AEFastIgnitionDelay, true);
        }

        /// <summary>
        /// Used by SetFastIgnitionStepMinimum - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
        {
            AEBusCmdData AEFastIgnitionStepMin = new AEBusCmdData((byte)118);
            AEFastIgnitionStepMin.SubCommand = 76;
            // Selector 4 for the step minimum. SetFastIgnitionStepMaximum uses 5 and
            // SetFastIgnitionMaxTuningCount uses 2.
            AEFastIgnitionStepMin.WriteUShort(4);
            AEFastIgnitionStepMin.WriteUInt(minimum);

            return this.Comm.Execute(AEFastIgnitionStepMin, true);
        }

        /// <summary>
        /// Used by SetFastIgnitionStepMaximum - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
        {
            AEBusCmdData AEFastIgnitionStepMax = new AEBusCmdData((byte)118);
            AEFastIgnitionStepMax.SubCommand = 76;
            AEFastIgnitionStepMax.WriteUShort(5);
            AEFastIgnitionStepMax.WriteUInt(maximum);

            return this.Comm.Execute(AEFastIgnitionStepMax, true);
        }

        /// <summary>
        /// Used by SetFastIgnitionMaxTuningCount - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData AEFastIgnitionMaxCount = new AEBusCmdData((byte)118);
            AEFastIgnitionMaxCount.SubCommand = 76;
            AEFastIgnitionMaxCount.WriteUShort(2);
            // Selector 2, although this method is declared after the minimum and maximum setters.
            AEFastIgnitionMaxCount.WriteUInt(count);

            return this.Comm.Execute(AEFastIgnitionMaxCount, true);
        }

        /// <summary>
        /// Used by SetFastIgnitionTuningStepTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="time">0-4294967295</param>
        /// <returns>Ack=True</returns>
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            AEBusCmdData AEFastIgnitionStepTime = new AEBusCmdData((byte)118);
            AEFastIgnitionStepTime.SubCommand = 76;
            AEFastIgnitionStepTime.WriteUShort(3);
            AEFastIgnitionStepTime.WriteUInt(time);

            return this.Comm.Execute(AEFastIgnitionStepTime, true);
        }

        /// <summary>
        /// Used by SetPulsingMeasurementDelays - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData AEMeasurementDelays = new AEBusCmdData((byte)118);
            AEMeasurementDelays.SubCommand = 77;
            // There is no selector word; the three delays go out back to back, 6 bytes in total.
            // Their order of minimum, maximum, inflection must not change.
            AEMeasurementDelays.WriteUShort(minimum);
            AEMeasurementDelays.WriteUShort(maximum);
            AEMeasurementDelays.WriteUShort(inflection);

            return this.Comm.Execute(AEMeasurementDelays, true);
        }

        /// <summary>
        /// Used by SetFrequencyStepDirection - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON (1) or OFF (0)</param>
        /// <param name="dir">0 or 1</param>
        /// <returns>Ack=True</returns>
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {

            AEBusCmdData AEFrequencyStepDirection = new AEBusCmdData((byte)118);
            AEFrequencyStepDirection.SubCommand = 78;
            // State 1 sends selector 1 and state 0 sends selector 2. Any other state sends
            // selector 0, so callers passing values such as 2 or -1 get the third selector rather
            // than an error.
            if (state == 1)
            {
                AEFrequencyStepDirection.WriteUShort(1);             
            }
            else if(state == 0)
            {
                AEFrequencyStepDirection.WriteUShort(2);
            }
            else
            {
                AEFrequencyStepDirection.WriteUShort(0);
            }
            AEFrequencyStepDirection.WriteUShort(dir);

            return this.Comm.Execute(AEFrequencyStepDirection, true);
        }

        /// <summary>
        /// Used by SetControlLoopGainFwdDelPowerDCRail - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetControlLoopGainFwdDelPowerDCRail(ushort gain)
        {
            AEBusCmdData AEControlLoopGainFwd = new AEBusCmdData((byte)118);
            AEControlLoopGainFwd.SubCommand = 79;
            // Subcommand 79 selectors used here are 1, 3, 4, 5 and 6. Selector 2 is not sent by
            // any method in this file.
            AEControlLoopGainFwd.WriteUShort(1);
            AEControlLoopGainFwd.WriteUShort(gain);

            return this.Comm.Execute(AEControlLoopGainFwd, true);
        }

        /// <summary>
        /// Used by SetControlLoopGainDCBiasCDCRail - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetControlLoopGainDCBiasCDCRail(ushort gain)
        {
            AEBusCmdData AEControlLoopGainDCBiasC = new AEBusCmdData((byte)118);
            AEControlLoopGainDCBiasC.SubCommand = 79;
            AEControlLoopGainDCBiasC.WriteUShort(3);
            AEControlLoopGainDCBiasC.WriteUShort(gain);

            return this.Comm.Execute(AEControlLoopGainDCBiasC, true);
        }

        /// <summary>
        /// Used by SetControlLoopGainDCBiasCBiasDAC - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetControlLoopGainDCBiasCBiasDAC(ushort gain)
        {
            AEBusCmdData AEControlLoopGainDCBias = new AEBusCmdData((byte)118);
            AEControlLoopGainDCBias.SubCommand = 79;
            AEControlLoopGainDCBias.WriteUShort(4);
            AEControlLoopGainDCBias.WriteUShort(gain);

            return this.Comm.Execute(AEControlLoopGainDCBias, true);
        }

        /// <summary>
        /// Used by SetControlLoopGainDCBiasCDCRailEtherCAT - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetControlLoopGainDCBiasCDCRailEtherCAT(ushort gain)
        {
            AEBusCmdData AEControlLoopGainDCBiasCEth = new AEBusCmdData((byte)118);
            AEControlLoopGainDCBiasCEth.SubCommand = 79;
            // Selectors 5 and 6 are the EtherCAT counterparts of selectors 3 and 4.
            AEControlLoopGainDCBiasCEth.WriteUShort(5);
            AEControlLoopGainDCBiasCEth.WriteUShort(gain);

            return this.Comm.Execute(AEControlLoopGainDCBiasCEth, true);
        }

        /// <summary>
        /// Used by SetControlLoopGainDCBiasCBiasDACEtherCAT - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetControlLoopGainDCBiasCBiasDACEtherCAT(ushort gain)
        {
            AEBusCmdData AEControlLoopGainDCBiasEth = new AEBusCmdData((byte)118);
            AEControlLoopGainDCBiasEth.SubCommand = 79;
            AEControlLoopGainDCBiasEth.WriteUShort(6);
            AEControlLoopGainDCBiasEth.WriteUShort(gain);

            return this.Comm.Execute(AEControlLoopGainDCBiasEth, true);
        }

        /// <summary>
        /// Used by SetGammaAverageMaskMode - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData AEGammaAverageMode = new AEBusCmdData((byte)118);
            // Subcommand 81 carries only the mode word.
            AEGammaAverageMode.SubCommand = 81;
            AEGammaAverageMode.WriteUShort(mode);

            return this.Comm.Execute(AEGammaAverageMode, true);
        }

        /// <summary>
        /// Used by SetSweepSkipFrequencyRange - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
        {
            AEBusCmdData AEFrequencySkipRange = new AEBusCmdData((byte)118);
            AEFrequencySkipRange.SubCommand = 83;
            // Selector 1 is followed by minimum then maximum, each 32-bit, giving 2+4+4 = 10
            // bytes. Nothing here checks that minimum is not greater than maximum.
            AEFrequencySkipRange.WriteUShort(1);
            AEFrequencySkipRange.WriteUInt(minimum);
            AEFrequencySkipRange.WriteUInt(maximum);

            return this.Comm.Execute(AEFrequencySkipRange, true);
        }

        /// <summary>
        /// Used by SetStatisticsAcquisitionMode - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="mode">0 or 1</param>
        /// <returns>Ack=True</returns>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData AEStatisticsAcquisitionMode = new AEBusCmdData((byte)118);
            // Subcommand 86 carries only the mode word, documented as 0 or 1.
            AEStatisticsAcquisitionMode.SubCommand = 86;
            AEStatisticsAcquisitionMode.WriteUShort(mode);

            return this.Comm.Execute(AEStatisticsAcquisitionMode, true);
        }

        /// <summary>
        /// Used by SetUserCardNumberExternalFeedbackInputs - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="externalReg">0 or 1</param>
        /// <param name="num">0 up to 10000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AEBusCmdData AEUserCardNumberExternalInput = new AEBusCmdData((byte)118);
            AEUserCardNumberExternalInput.SubCommand = 88;
            // The external register flag is a 16-bit word and the count a 32-bit value. The count
            // is not range-checked against the documented 10000.
            AEUserCardNumberExternalInput.WriteUShort(externalReg);
            AEUserCardNumberExternalInput.WriteUInt(num);

            return this.Comm.Execute(AEUserCardNumberExternalInput, true);
        }

        /// <summary>
        /// Used by SetModelBasedTuningMode - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="mode">Continuous (0) or OneTime (1)</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData ModelBasedTuningMode = new AEBusCmdData((byte)118);
            ModelBasedTuningMode.SubCommand = 89;
            // Every subcommand 89 method writes two bytes before its value. The first byte picks
            // the parameter (0, 1, 2, 3, 4, 10, 11, 12, 22, 23 across these methods) and the
            // second is the state flag. Each parameter byte must stay unique within 89.
            ModelBasedTuningMode.WriteByte(0);
            // The state flag is inverted relative to the caller's value. State 0 (OFF) sends 2,
            // and any nonzero state sends 0. For example, state 1 or state 5 both send 0.
            if (state == 0)
            {
                ModelBasedTuningMode.WriteByte(2);
            }
            else
            {
                ModelBasedTuningMode.WriteByte(0);
            }
            ModelBasedTuningMode.WriteUInt(mode);

            return this.Comm.Execute(ModelBasedTuningMode, true);
        }

        /// <summary>
        /// Used by SetModelBasedReferenceAngle - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="angle">0 up to 18000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData ModelBasedReferenceAngle = new AEBusCmdData((byte)118);
            ModelBasedReferenceAngle.SubCommand = 89;
            // Parameter byte 1 under subcommand 89. Keep it distinct from the tuning mode byte 0
            // and the other parameter bytes.
            ModelBasedReferenceAngle.WriteByte(1);
            if (state == 0)
            {
                ModelBasedReferenceAngle.WriteByte(2);
            }
            else
            {
                ModelBasedReferenceAngle.WriteByte(0);
            }
            ModelBasedReferenceAngle.WriteUInt(angle);

            return this.Comm.Execute(ModelBasedReferenceAngle, true);
        }

        /// <summary>
        /// Used by SetModelBasedLoopCoefficient - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="coefficient">0 up to 1000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData ModelBasedLoopCoefficient = new AEBusCmdData((byte)118);
            ModelBasedLoopCoefficient.SubCommand = 89;
            // Parameter byte 2 under subcommand 89. The value is written as an unsigned 32-bit
            // number after the two header bytes.
            ModelBasedLoopCoefficient.WriteByte(2);
            if (state == 0)
            {
                ModelBasedLoopCoefficient.WriteByte(2);
            }
            else
            {
                ModelBasedLoopCoefficient.WriteByte(0);
            }
            ModelBasedLoopCoefficient.WriteUInt(coefficient);

            return this.Comm.Execute(ModelBasedLoopCoefficient, true);
        }

        /// <summary>
        /// Used by SetModelBasedDetuneAngle - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="angle">–18000000 up to 18000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData ModelBasedDetuneAngle = new AEBusCmdData((byte)118);
            ModelBasedDetuneAngle.SubCommand = 89;
            // Parameter byte 3. Unlike most siblings, the angle is written with WriteInt, so
            // negative values in the documented range go out as signed 32-bit. For example,
            // -18000000 keeps its sign.
            ModelBasedDetuneAngle.WriteByte(3);
            if (state == 0)
            {
                ModelBasedDetuneAngle.WriteByte(2);
            }
            else
            {
                ModelBasedDetuneAngle.WriteByte(0);
            }
            ModelBasedDetuneAngle.WriteInt(angle);

            return this.Comm.Execute(ModelBasedDetuneAngle, true);
        }

        /// <summary>
        /// Used by SetModelBasedInitialGammaThreshold - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="threshold"> 0 up to 1000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData ModelBasedInitialGammaThreshold = new AEBusCmdData((byte)118);
            ModelBasedInitialGammaThreshold.SubCommand = 89;
            ModelBasedInitialGammaThreshold.WriteByte(4);
            if (state == 0)
            {
                ModelBasedInitialGammaThreshold.WriteByte(2);
            }
            else
            {
                ModelBasedInitialGammaThreshold.WriteByte(0);
            }
            ModelBasedInitialGammaThreshold.WriteUInt(threshold);

            return this.Comm.Execute(ModelBasedInitialGammaThreshold, true);
        }

        /// <summary>
        /// Used by SetGammaReferencePoint - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="point">0-Calculated Reference,1-Stored Reference</param>
        /// <returns>Ack=True</returns>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData GammaReferencePoint = new AEBusCmdData((byte)118);
            GammaReferencePoint.SubCommand = 89;
            // Parameter bytes jump from 4 to 10, 11 and 12 for the gamma reference group. These
            // numbers are fixed selectors, not a sequence to be renumbered.
            GammaReferencePoint.WriteByte(10);
            if (state == 0)
            {
                GammaReferencePoint.WriteByte(2);
            }
            else
            {
                GammaReferencePoint.WriteByte(0);
            }
            GammaReferencePoint.WriteUInt(point);

            return this.Comm.Execute(GammaReferencePoint, true);
        }

        /// <summary>
        /// Used by SetGammaReferenceReal - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="reference">Integer between –1000000 and 1000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData GammaReferenceReal = new AEBusCmdData((byte)118);
            GammaReferenceReal.SubCommand = 89;
            // The real and imaginary references use WriteInt so the negative half of the range is
            // preserved.
            GammaReferenceReal.WriteByte(11);
            if (state == 0)
            {
                GammaReferenceReal.WriteByte(2);
            }
            else
            {
                GammaReferenceReal.WriteByte(0);
            }
            GammaReferenceReal.WriteInt(reference);

            return this.Comm.Execute(GammaReferenceReal, true);
        }

        /// <summary>
        /// Used by SetGammaReferenceImaginary - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="reference">Integer between –1000000 and 1000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData GammaReferenceImg = new AEBusCmdData((byte)118);
            GammaReferenceImg.SubCommand = 89;
            GammaReferenceImg.WriteByte(12);
            if (state == 0)
            {
                GammaReferenceImg.WriteByte(2);
            }
            else
            {
                GammaReferenceImg.WriteByte(0);
            }
            GammaReferenceImg.WriteInt(reference);

            return this.Comm.Execute(GammaReferenceImg, true);
        }

        /// <summary>
        /// Used by SetModelBasedSecondStateGammaThreshold - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="threshold">0 up to 1000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedSecondStateGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData ModelBasedSecondGammaThreshold = new AEBusCmdData((byte)118);
            ModelBasedSecondGammaThreshold.SubCommand = 89;
            // Parameter byte 22 under subcommand 89.
            ModelBasedSecondGammaThreshold.WriteByte(22);
            if (state == 0)
            {
                ModelBasedSecondGammaThreshold.WriteByte(2);
            }
            else
            {
                ModelBasedSecondGammaThreshold.WriteByte(0);
            }
            ModelBasedSecondGammaThreshold.WriteUInt(threshold);

            return this.Comm.Execute(ModelBasedSecondGammaThreshold, true);
        }

        /// <summary>
        /// Used by SetModelBasedInitialGammaThresholdTimer - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="timer">0 up to 6000000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetModelBasedInitialGammaThresholdTimer(int state, uint timer)
        {
            AEBusCmdData ModelBasedInitialGammaThresholdTimer = new AEBusCmdData((byte)118);
            ModelBasedInitialGammaThresholdTimer.SubCommand = 89;
            // Parameter byte 23 under subcommand 89. The timer is written unsigned, so the upper
            // bound of 6000000 fits well within 32 bits.
            ModelBasedInitialGammaThresholdTimer.WriteByte(23);
            if (state == 0)
            {
                ModelBasedInitialGammaThresholdTimer.WriteByte(2);
            }
            else
            {
                ModelBasedInitialGammaThresholdTimer.WriteByte(0);
            }
            ModelBasedInitialGammaThresholdTimer.WriteUInt(timer);

            return this.Comm.Execute(ModelBasedInitialGammaThresholdTimer, true);
        }

        /// <summary>
        /// Used by SetFixedFrequencyRampTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="time">0 up to 65535</param>
        /// <returns>Ack=True</returns>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData FixedFrequencyRampTime = new AEBusCmdData((byte)118);
            FixedFrequencyRampTime.SubCommand = 93;
            // Here state goes out as a signed 16-bit WriteShort, 0 for OFF and 1 for anything
            // else. It is not the inverted byte flag used by subcommand 89.
            if (state == 0)
            {
                FixedFrequencyRampTime.WriteShort(0);
            }
            else
            {
                FixedFrequencyRampTime.WriteShort(1);
            }

            FixedFrequencyRampTime.WriteUShort(time);

            return this.Comm.Execute(FixedFrequencyRampTime, true);
        }

        /// <summary>
        /// Used by SetFrequencyTuningMaskTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="maskTime">0 up to 65535</param>
        /// <returns>Ack=True</returns>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData FrequencyMaskTime = new AEBusCmdData((byte)118);
            FrequencyMaskTime.SubCommand = 94;
            // This is the same state encoding as SetFixedFrequencyRampTime: 0 for OFF, 1 for any
            // nonzero state, followed by the mask time.
            if (state == 0)
            {
                FrequencyMaskTime.WriteShort(0);
            }
            else
            {
                FrequencyMaskTime.WriteShort(1);
            }
            FrequencyMaskTime.WriteUShort(maskTime);

            return this.Comm.Execute(FrequencyMaskTime, true);
        }

        /// <summary>
        /// Used by SetConfigurableIgnitionParameters - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF (0)</param>
        /// <param name="stepDirection">DOWN or UP</param>
        /// <param name="startFrequency">0 up to 4294967295</param>
        /// <returns>Ack=True</returns>
        public virtual int SetConfigurableIgnitionParameters(int state, UInt16 stepDirection, UInt16 detectionThreshold, UInt32 stepSize, UInt32 startFrequency)
        {
            AEBusCmdData ConfigurableIgnitionParameters = new AEBusCmdData((byte)118);
            ConfigurableIgnitionParameters.SubCommand = 111;
            // The payload is a state word (0 or 1), the direction word, the threshold word, then
            // step size and start frequency as 32-bit values. That is 2+2+2+4+4 = 16 bytes in
            // write order.
            if (state == 0)
            {
                ConfigurableIgnitionParameters.WriteShort(0);
            }
            else
            {
                ConfigurableIgnitionParameters.WriteShort(1);
            }
            ConfigurableIgnitionParameters.WriteUShort(stepDirection);
            ConfigurableIgnitionParameters.WriteUShort(detectionThreshold);
            ConfigurableIgnitionParameters.WriteUInt(stepSize);
            ConfigurableIgnitionParameters.WriteUInt(startFrequency);

            return this.Comm.Execute(ConfigurableIgnitionParameters, true);
        }

        /// <summary>
        /// Used by SetTuningDelayMode - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="mode">STATE_TRANSITION or SUBSTATE_TRANSITION</param>
        /// <returns>Ack=True</returns>
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            AEBusCmdData TuningDelayMode = new AEBusCmdData((byte)118);
            // Subcommand 112 carries only the mode word.
            TuningDelayMode.SubCommand = 112;
            TuningDelayMode.WriteUShort(mode);

            return this.Comm.Execute(TuningDelayMode, true);
        }

        /// <summary>
        /// Used by SetTuningDelayEvent - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">ON or OFF</param>
        /// <param name="workingState">RF_ON_STATE or RF_OFF_STATE</param>
        /// <param name="eventType">WARMUP_TIMEOUT, SUBSTATE_COUNTER or FREQUENCY_MASKING</param>
        /// <param name="eventValue">0 up to 4294967295</param>
        /// <returns>Ack=True</returns>
        public virtual int SetTuningDelayEvent(int state, UInt16 workingState, UInt16 eventType, UInt32 eventValue)
        {
            AEBusCmdData TuningDelayEvent = new AEBusCmdData((byte)118);
            TuningDelayEvent.SubCommand = 116;
            // The int state is cast to UInt16 without range checks. A negative state wraps around;
            // for example, -1 is sent as 65535.
            TuningDelayEvent.WriteUShort((UInt16)state);
            TuningDelayEvent.WriteUShort(workingState);
            TuningDelayEvent.WriteUShort(eventType);
            TuningDelayEvent.WriteUInt(eventValue);

            return this.Comm.Execute(TuningDelayEvent, true);
        }

        /// <summary>
        /// This overload only forwards to SetInternalDataLoggingCaptureModeCustomer, so both names
        /// send the same subcommand 120 selector 0 command.
        /// </summary>
        public virtual int SetInternalLoggingCaptureMode(UInt32 mode)
        {
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }
        /// <summary>
        /// Used by SetInternalDataLoggingCaptureModeCustomer - updated 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="mode">CONTINUOUS, FAULT, WARNING, EXTERNAL</param>
        /// <returns>Ack=True</returns>
        public virtual int SetInternalDataLoggingCaptureModeCustomer(UInt32 mode)
        {
            AEBusCmdData InternalDataLoggingMode = new AEBusCmdData((byte)118);
            InternalDataLoggingMode.SubCommand = 120;
            // Subcommand 120 selector 0 sets capture mode, 1 the time base, and 2 resets the log.
            // All three send a 32-bit value after the selector.
            InternalDataLoggingMode.WriteUShort(0);
            InternalDataLoggingMode.WriteUInt(mode);

            return this.Comm.Execute(InternalDataLoggingMode, true);
        }

        /// <summary>
        /// Used by SetInternalDataLoggingTimeBaseCustomer - updated 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="timeBase">1-1000 (milliseconds)</param>
        /// <returns>Ack=True</returns>
        public virtual int SetInternalDataLoggingTimeBaseCustomer(UInt32 timeBase)
        {
            AEBusCmdData InternalDataLoggingTimeBase = new AEBusCmdData((byte)118);
            InternalDataLoggingTimeBase.SubCommand = 120;
            // The time base is sent as given; values outside 1 to 1000 are not rejected here.
            InternalDataLoggingTimeBase.WriteUShort(1);
            InternalDataLoggingTimeBase.WriteUInt(timeBase);

            return this.Comm.Execute(InternalDataLoggingTimeBase, true);
        }

        /// <summary>
        /// Used by ResetInternalDataLogCustomer - updated 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData InternalDataLoggingReset = new AEBusCmdData((byte)118);
            InternalDataLoggingReset.SubCommand = 120;
            InternalDataLoggingReset.WriteUShort(2);
            // The reset sends a zero 32-bit value so the payload keeps the selector-plus-uint
            // shape shared by the other subcommand 120 commands.
            InternalDataLoggingReset.WriteUInt(0);

            return this.Comm.Execute(InternalDataLoggingReset, true);
        }

        /// <summary>
        /// Used by ResetFaultLog - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int ResetFaultLog()
        {
            AEBusCmdData FaultLogReset = new AEBusCmdData((byte)118);
            FaultLogReset.SubCommand = 123;
            // A single zero word is the whole payload for this reset.
            FaultLogReset.WriteUShort(0);

            return this.Comm.Execute(FaultLogReset, true);
        }

        /// <summary>
        /// Used by SetPulsingRampTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="time">0 up to 200</param>
        /// <returns>Ack=True</returns>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData AEPulseRampTime = new AEBusCmdData((byte)118);

            AEPulseRampTime.SubCommand = 126;
            // The ramp time is not clamped to the documented 0 to 200 before sending.
            AEPulseRampTime.WriteUShort(time);

            return this.Comm.Execute(AEPulseRampTime, true);
        }

        /// <summary>
        /// Used by SetPulseFrequencyDutyCycleCombo - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="frequency">1560000 up to 13560000</param>
        /// <param name="duty">0-100 up to 0-999</param>
        /// <returns>Ack=True</returns>
        public virtual int SetPulseFrequencyDutyCycleCombo(UInt32 frequency, UInt16 duty)
        {
            AEBusCmdData AEPulsingParams= new AEBusCmdData((byte)118);

            // This combo writes no leading selector word, so frequency is the first field.
            // SetPulseFrequencyDutyCycleTenthsCombo shares subcommand 127 but prefixes selector 2.
            // The two layouts differ by that 2-byte word.
            AEPulsingParams.SubCommand = 127;
            AEPulsingParams.WriteUInt(frequency);
            AEPulsingParams.WriteUShort(duty);

            return this.Comm.Execute(AEPulsingParams, true);
        }

        /// <summary>
        /// Used by SetPulseFrequencyDutyCyclesTenths_Combo - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="frequency">1560000 up to 13560000</param>
        /// <param name="duty">0-1000</param>
        /// <returns>Ack=True</returns>
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(UInt32 frequency, UInt16 duty)
        {
            AEBusCmdData AEPulsingParams = new AEBusCmdData((byte)118);

            AEPulsingParams.SubCommand = 127;
            // Selector 2 precedes the frequency. The payload is therefore 2+4+2 = 8 bytes, against
            // 6 bytes for SetPulseFrequencyDutyCycleCombo.
            AEPulsingParams.WriteUShort(2);
            AEPulsingParams.WriteUInt(frequency);
            AEPulsingParams.WriteUShort(duty);

            return this.Comm.Execute(AEPulsingParams, true);
        }

        /// <summary>
        /// Used by SetFrequencyTuningMaxTime - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="state">0 for OFF 1 for Max Time</param>
        /// <param name="time">0 to 4294967295</param>
        /// <returns>Ack=True</returns>
        public virtual int SetFrequencyTuningMaxTime(int state, UInt32 time)
        {           
            AEBusCmdData AEMaxTuningTime = new AEBusCmdData((byte)118);

            AEMaxTuningTime.SubCommand = 165;
            // Any nonzero state collapses to 1, so only 0 and 1 ever reach the device.
            AEMaxTuningTime.WriteUShort((state == 0 ? (ushort)0 : (ushort)1));
            AEMaxTuningTime.WriteUInt(time);

            return this.Comm.Execute(AEMaxTuningTime, true);
        }

        /// <summary>
        /// Used by SetRFBiasDACManualMode - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="mode">OFF for OFF ON for ManualMode</param>
        /// <returns>Ack=True</returns>
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData AERFBiasDAC = new AEBusCmdData((byte)118);

            // Subcommands 300 and 301 are the only ones in this file above 255. They are assigned
            // to the same SubCommand property as the smaller values.
            AERFBiasDAC.SubCommand = 300;
            AERFBiasDAC.WriteUShort(mode);

            return this.Comm.Execute(AERFBiasDAC, true);
        }

        /// <summary>
        /// Used by SetRFBiasDACOffset - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <param name="offset">0-65535</param>
        /// <returns>Ack=True</returns>
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData AERFBiasDAC = new AEBusCmdData((byte)118);

            AERFBiasDAC.SubCommand = 301;
            // The offset uses the full unsigned 16-bit range, 0 to 65535.
            AERFBiasDAC.WriteUShort(offset);

            return this.Comm.Execute(AERFBiasDAC, true);
        }

        /// <summary>
        /// Used by ClearFaults - added 18051700 - used in Builds 463101 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int ClearFaults()
        {
            // Fault clearing uses command 119 with no subcommand and no payload, unlike the 118
            // commands above.
            AEBusCmdData AEClearFaults = new AEBusCmdData((byte)119);

            return this.Comm.Execute(AEClearFaults, true);
        }

        /// <summary>
        /// Used by ResetStatistics - added 18051700 - used in Builds 470421 and greater
        /// </summary>
        /// <returns>Ack=True</returns>
        public virtual int ResetStatistics(ushort index)
        {
            // Statistics reset uses command 126 directly with only the index word, and sets no
            // SubCommand.
            AEBusCmdData AEResetStatistics = new AEBusCmdData((byte)126);
            AEResetStatistics.WriteUShort(index);

            return this.Comm.Execute(AEResetStatistics, true);
        }

        #endregion Bus Commands
    }
}
