/*
 * Setter half of the Device_7434760_A00 partial class. Each public method turns its arguments into
 * one AEBusCmdData command, sends it through Comm.Execute(data, true) and returns that call's int
 * status unchanged. The methods cover pulsing, recipes, ramping, CEX phase, arc handling, tuning
 * frequency, watchdog and bus timeout, serial and network settings, the clock, DAC, fault masks,
 * output latches and TruePower items. Within a command group, a leading selector value (or, for
 * TruePower, the SubCommand property) tells the device which item the payload sets, so the
 * selector and the order of the later writes must stay as they are. No setter checks its argument
 * against the range in its header, and only Reset and Unlock do more than send: they raise
 * OnResetting or OnUnlocked when the result equals Constants.RESPONSE_GOOD.
 */
using System;
using System.Windows.Forms;

using VFP.Forms;
using AECommLibrary;
using VFP.Forms.Configuration.RTC;


namespace VFP.Devices
{
    internal partial class Device_7434760_A00
    {
        // pulseSlaveDutyCycle 0 - 0xFFFFFFFF?
        // basic pulsing
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            // Every BasicPulsing payload starts with a 16-bit selector. Here 0x0B is followed by
            // the full 32-bit cycle, so any uint from 0 to 0xFFFFFFFF is sent without scaling or
            // range checks.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x0B); // 0x0B = pulse slave duty cycle
            data.WriteUInt(cycle);
            // The int from Comm.Execute is passed back as is. It can be compared with
            // Constants.RESPONSE_GOOD, the way Reset and Unlock below do.
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            // Only a state of exactly 0 picks the RF OFF delay. Every other value, including 2 or
            // a negative number, picks the RF ON delay. The 32-bit delay follows either way.
            if (state == 0) data.WriteUShort(0x0D); // 0x0D = RF OFF sync delay
            else data.WriteUShort(0x0C); // 0x0C = RF ON sync delay
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }


        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x12); // 0x012 = external sync timeout
            data.WriteUShort(timeout);
            // The 16-bit timeout plus this 16-bit zero fill the same four bytes that the 32-bit
            // delay setters use. So every BasicPulsing frame in this file is a 16-bit selector
            // followed by four bytes.
            data.WriteUShort(0x00); //reserved for future use
            return Comm.Execute(data, true);
        }


        ////////////////////////////////////////////////////////////////////////
        //  0:OutputDelay  
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncOutput0Delay(uint delay)
        {
            // Outputs 0, 1 and 2 share this payload shape and differ only in selector: 0x14, 0x15
            // and 0x16.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x14); // 0x14 = Output 0 delay
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }


        ////////////////////////////////////////////////////////////////////////
        //  1:OutputDelay  
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncOutput1Delay(uint delay)
        {
            // Selector 0x15; otherwise the same as the output 0 setter, a 32-bit delay after the
            // selector.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x15); // 0x15 = Output 1 delay
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }


        ////////////////////////////////////////////////////////////////////////
        //  2:OutputDelay  
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncOutput2Delay(uint delay)
        {
            // Selector 0x16; same 32-bit delay layout as outputs 0 and 1.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x16); // 0x16 = Output 2 delay
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////
        //  Multiplier  0 - 0xFFFF
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetPSyncInFrequencyMultiplier(ushort multiplier)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x17); // 0x17 = PSyncIn frequency multiplier
            // The multiplier is one 16-bit word, so the whole 0 - 0xFFFF range in the header fits
            // without truncation. The zero word after it pads the frame to the four-byte value
            // area.
            data.WriteUShort(multiplier);
            data.WriteUShort(0x00); //reserved for future use
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //  OnTime (% of period) 0 - 0xFFFF  but recommended maximum is 0xF9A0 (filter delay)
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetPSyncInGlobalOnTime(ushort dutyCycle)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x18); // 0x18 =OnTime (% of period)
            // The recommended ceiling of 0xF9A0 is not applied here. A value such as 0xFFFF goes
            // out unchanged, so a caller that wants the ceiling must clamp before calling.
            data.WriteUShort(dutyCycle);
            data.WriteUShort(0x00); //reserved for future use
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //  OnTime Multiplier (% of period) 0 - 0xFFFF  but recommended maximum is 0xF9A0 (filter delay)
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetPSyncInGlobalOnTimeMultiplier(ushort multiplier)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x19); // 0x19 =OnTime Multiplier (% of period)
            // Same shape as SetPSyncInGlobalOnTime but under selector 0x19. The 0xF9A0 ceiling is
            // again left to the caller.
            data.WriteUShort(multiplier);
            data.WriteUShort(0x00); //reserved for future use
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //  Off State yDutyCyclePct (% of period) 0 - 0xFFFF
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetPSyncInOffStateDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.BasicPulsing);
            data.WriteUShort(0x1A); // 0x1A =Off State yDutyCyclePct (% of period)
            // Selector 0x1A. The reserved zero word that follows keeps the frame the same length
            // as the other 16-bit pulsing setters.
            data.WriteUShort(dutyCycle);
            data.WriteUShort(0x00); //reserved for future use
            return Comm.Execute(data, true);
        }
        ////////////////////////////////////////////////////////////////////////////////////
        // Selects active recipe 1 - 10
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Recipe);
            // The Recipe command has no selector, only the recipe number as a 16-bit word. A 0, or
            // a value above 10, is not rejected here.
            data.WriteUShort(ActiveRecipe);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // Set general setpoint ramp parameters Inside Values plus mode
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.RampingParameters);
            // This overload writes mode, up and down with no leading selector, three 16-bit words
            // in all. The state overload below and the two mode setters put a selector first and
            // send four words.
            data.WriteUShort(mode);
            data.WriteUShort(up);
            data.WriteUShort(down);
            return Comm.Execute(data, true);
        }

        // 0:external switch state 1 = RF ON 0 = RF OFF
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.RampingParameters);
            // Only state 1 and state 0 add a selector (0x01 or 0x04). For any other state nothing
            // is written before mode, so the frame has the same three-word layout as the overload
            // above.
            if ( state == 1 )
                data.WriteUShort(0x01);  // 0x01 = RF ON ramping parameters
            else if ( state == 0 )
                data.WriteUShort(0x04);  // 0x04 = RF OFF ramping parameters
            data.WriteUShort(mode);
            data.WriteUShort(up);
            data.WriteUShort(down);
            return Comm.Execute(data, true);
        }

        // 1:mode 0 for ramp setpoint based on setpoint, 1 for ramp setpoing based on ref forward power
        // 2:reserved
        // 3:reserved
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.RampingParameters);
            // Selector 0x02, then the mode, then two zero words for the reserved fields. That
            // makes four 16-bit words, the same count as the state-based SetRampParameters
            // overload.
            data.WriteUShort(0x02);
            data.WriteUShort(mode);
            data.WriteUShort(0x00);
            data.WriteUShort(0x00);
            return Comm.Execute(data, true);
        }

        // 1:mode 0 for ramp configuration based on setpoint, 1 for ramp configuration based on ref forward power
        // 2:reserved
        // 3:reserved
        public virtual int SetRampingConfigurationMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.RampingParameters);
            // Same four-word layout under selector 0x05. A mode other than 0 or 1 is passed
            // through unchecked.
            data.WriteUShort(0x05);
            data.WriteUShort(mode);
            data.WriteUShort(0x00);
            data.WriteUShort(0x00);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //   PhaseOffset 0 - 0xFFFF
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.CexControl);
            // CexControl uses a one-byte selector, 0x00 here, before the 16-bit offset. The
            // pulsing and ramping commands use 16-bit selectors instead.
            data.WriteByte(0x00);
            data.WriteUShort(PhaseOffset);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcSuppressionTime 1 - 30000ms
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Every ArcConfiguration setter sends a one-byte selector and one 16-bit value, three
            // bytes in all. This one uses selector 0x00, and the time passes through as given, so
            // 0 or anything above 30000 is not refused here.
            data.WriteByte(0x00);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcInitialDelayTime 0 - 60000ms
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x01. The ushort type caps the time at 65535, which covers the 0 - 60000 ms
            // range in the header.
            data.WriteByte(0x01);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcSetpointDelayTime 0 - 1000 uSec
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x02. The unit here is microseconds, not the milliseconds of the two arc
            // times above, so a value of 500 means half a millisecond.
            data.WriteByte(0x02);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcNumberOfAttempts 0 - 25
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x03. The small attempts count still fills a full 16-bit word, so 25 goes
            // out as 0x0019.
            data.WriteByte(0x03);
            data.WriteUShort(attempts);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcMode 0 = normal, 1 = High and Low power
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x04 carries the reflected-power detection mode word.
            data.WriteByte(0x04);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcExternalInputMode 0 = disabled, 1 = enabled, 2 = enabled with debounce
        // Any action for external input is commanded in the ArcOutputLatchState command
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x05 with the external input mode word; the debounce option is only a
            // different value, not a different layout.
            data.WriteByte(0x05);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcRFPowerLatchState 0=Clear RF Power on latch (if latched & output latching is set, this clears latch and enables output)
        //                      1=Latch RF power (stop RF power to generator on arc events) values greater than 1 will be mapped to 0
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x06. The header says values above 1 are mapped to 0, but no mapping
            // happens in this method, so a 2 reaches the device as 2.
            data.WriteByte(0x06);
            data.WriteUShort(state);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // sArcOutputSignalControl
        // 0x00=Arc new event line logic (default)           1= pulse for 200uSec
        // 0x01=CB Edge Trigger Dec->Inc logic (default)     1= pulse for 200uSec
        // 0x02=CB signal is cleared after buffer read       1= pulse for 200uSec
        // 0x03=CB signal is NOT cleared after buffer read   1= pulse for 200uSec
        // 0x04=Arc condition new event line status (CB)     1= pulse for 200uSec
        // 0x05=Arc condition new event line status(default) 1= pulse for 200 uSec
        // 0x06=Enable STEP 6                                (Read Latches state to check latch state of input)
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x07 carries one mode word taken from the 0x00 - 0x06 list in the header.
            data.WriteByte(0x07);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcReflectionCoefficientWindow 20 - 100%
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x08. The window is a whole-number percentage, so 50 sends 50, and a value
            // under 20 or over 100 is still sent.
            data.WriteByte(0x08);
            data.WriteUShort(window);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // Resets all the cumulative arc events
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x09 takes no argument, but the 16-bit value slot is still filled with zero
            // so the frame keeps the three-byte arc layout.
            data.WriteByte(0x09);
            data.WriteUShort(0x00);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // ArcGammaDetectionMode 0 = Arc detection disabled (default), 1 = RISING Gamma detect enabled, 2 = FALLING Gamma detect enabled, 3 = dual edge Gamma detect enabled
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x0A with a mode from 0 to 3 as listed in the header.
            data.WriteByte(0x0A);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // RF power threshold within +/-40 Watts
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selectors 0x0B and 0x0C set the high reflected-power threshold and its delay.
            // Selectors 0x0E and 0x0F below set the low pair with the same layout.
            data.WriteByte(0x0B);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // Detection Time Delay +-400 mS
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x0C is the delay that goes with the 0x0B threshold. The value is an
            // unsigned word, so no sign is carried despite the +- in the header.
            data.WriteByte(0x0C);
            data.WriteUShort(delay);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // RF power threshold within +/-40 Watts
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcLowReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Low-threshold counterpart of SetArcReflectedPowerThreshold, using selector 0x0E
            // instead of 0x0B.
            data.WriteByte(0x0E);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // Detection Time Delay +-400 mS
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcLowReflectedThresholdDelay(ushort delay)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selector 0x0F is the delay that goes with the low threshold.
            data.WriteByte(0x0F);
            data.WriteUShort(delay);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // The power level to go to when there is arc suppression
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcSuppressionSetpoint(ushort setpoint)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // Selectors 0x10, 0x11 and 0x12 set the suppression setpoint, the dwell time at that
            // setpoint and the ramp time to it. Each is one 16-bit word.
            data.WriteByte(0x10);
            data.WriteUShort(setpoint);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // The time in mS the supply sits at the suppression power setpoint
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcSuppressionDwellTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            // The dwell time in ms goes under selector 0x11; the ramp time that follows uses 0x12.
            data.WriteByte(0x11);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // The time in mS the supply takes to ramp up to the supression power setpoint
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetArcSuppressionRampTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.ArcConfiguration);
            data.WriteByte(0x12);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // CW only parameters
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
        {
            // CwOnly has no selector. The payload is a 32-bit time followed by three 16-bit words
            // (mode, then the state 1 gamma, then the state 0 gamma), ten bytes in all.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.CwOnly);
            data.WriteUInt(time);
            data.WriteUShort(mode);
            data.WriteUShort(state1Gamma);
            data.WriteUShort(state0Gamma);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // watchdog timer 0 to 0xFF mS
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Watchdog);
            // Watchdog uses a one-byte selector 0x00 and a 16-bit word, even though the 0 - 0xFF
            // range in the header would fit in one byte.
            data.WriteByte(0x00);
            data.WriteUShort(timer);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // AEBus Time out 10 - 1000 Ex 100ms = 100 units always 16 bit
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetAEBusTimeOut(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.AEBusTimeOut);
            // No selector; the time is a single 16-bit word in the units given in the header.
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // Set the minimum range of frequency used for tuning (Hz)  0 - 50000000
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.FrequencyBound);
            // The minimum and maximum bounds go out under two separate commands, FrequencyBound
            // and FrequencyBoundMax, each carrying a lone 32-bit value. Nothing here checks that
            // the minimum stays below the maximum.
            data.WriteUInt(freq);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // Set the maximum range of frequency used for tuning (Hz)  0 - 50000000
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.FrequencyBoundMax);
            data.WriteUInt(freq);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // The frequency used to start tuning (if ignition doesn't immediately take)
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.TuningFrequencyStart);
            // This overload sends only the 32-bit frequency, with no state byte in front.
            data.WriteUInt(frequency);
            return Comm.Execute(data, true);
        }

        // 0:RF external switch state 2 = RF OFF, 1 = RF ON, 0 = disregard RF state
        public virtual int SetTuningStartFrequency(int state, uint freq)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.TuningFrequencyStart);
            // Maps the caller's state to the device code: 0 becomes 0x02 (RF OFF), 1 becomes 0x01
            // (RF ON), and any other value becomes 0x00. So this overload always sends one state
            // byte plus four frequency bytes.
            if (state == 0) data.WriteByte(0x2);
            else if ( state == 1 ) data.WriteByte(0x1);
            else data.WriteByte(0x00);
            data.WriteUInt(freq);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // determine which frequency mode will be used (0 = CW, 1 = Sweep)
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.FrequencyMode);
            // The mode is a single byte, 0 for CW or 1 for sweep, with no state byte.
            data.WriteByte(mode);
            return Comm.Execute(data, true);
        }

        // 0:RF external switch state 2 = RF OFF, 1 = RF ON
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.FrequencyMode);
            // Only states 0 and 1 add a state byte. For any other state the frame is just the mode
            // byte, the same as the one-argument overload.
            if (state == 0) data.WriteByte(0x02);
            else if (state == 1) data.WriteByte(0x01);
            data.WriteByte(mode);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // The gamma below which frequency will be fixed for generator to deliver the power. (mHz)  1 - 50000000000
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.DynamicModeFrequencyThreshold);
            // A single 32-bit threshold with no state byte.
            data.WriteUInt(threshold);
            return Comm.Execute(data, true);
        }

        // 0:RF external switch state 2 = RF OFF, 1 = RF ON, 3 = RF generator operating state
        // 1:threshold The gamma below which frequency will be fixed for generator to deliver the power. (mHz)  1 - 50000000000
        public virtual int SetRetuningThreshold(int state, uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.DynamicModeFrequencyThreshold);
            // State 0 maps to 0x02 and 1 maps to 0x01. Every other value maps to 0x03, the
            // operating-state code, so one byte always comes before the threshold.
            if (state == 0) data.WriteByte(0x02);
            else if (state == 1) data.WriteByte(0x01);
            else data.WriteByte(0x3);
            data.WriteUInt(threshold);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // tuning delay 0 - 0xFFFFFFFF mS CW executes state 1 tuning delay
        // 0:RF external switch state 2 = RF OFF, 1 = RF ON, 0 = RF operating
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.StartTuneTimer);
            // StartTuneTimer without a state: the payload is just the 32-bit time.
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }

        // CW executes RF ON tuning delay
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.StartTuneTimer);
            // Same mapping as SetTuningStartFrequency(int, uint): 0 becomes 0x02, 1 becomes 0x01
            // and anything else becomes 0x00, followed by the 32-bit delay.
            if (state == 0) data.WriteByte(0x02);
            else if (state == 1) data.WriteByte(0x01);
            else data.WriteByte(0x00);
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // fixed frequency:  Frequency value 0 - 50000000000 mHz - Not persistent
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.FixedFrequency);
            // A lone 32-bit frequency with no state byte.
            data.WriteUInt(frequency);
            return Comm.Execute(data, true);
        }

        // 0:RF external switch state 2 = RF OFF, 1 = RF ON
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.FixedFrequency);
            // As in SetFrequencyMode(int, byte), only states 0 and 1 add a byte. Other states send
            // the frequency alone.
            if (state == 0) data.WriteByte(0x02);
            else if (state == 1) data.WriteByte(0x01);
            data.WriteUInt(frequency);
            return Comm.Execute(data, true);
        }

        //////////////////////////////////////////////////////////////////////
        //  Reset Unit's Microprocessor
        //////////////////////////////////////////////////////////////////////
        public virtual int Reset()
        {
            // Asks the user first. Any answer other than Yes returns 0 at once, so no Reset
            // command is sent and OnResetting is not raised.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes) return 0;
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Reset);
            // The Reset command carries a single fixed byte and no argument.
            data.WriteByte(0xAA);

            int result = Comm.Execute(data, true);
            // OnResetting fires only when Execute returns RESPONSE_GOOD. Any other status is
            // returned without the event.
            if (result == Constants.RESPONSE_GOOD)
            {
                OnResetting();
            }

            return result;
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        //  Unlock 
        ////////////////////////////////////////////////////////////////////////////////////////////////////////
        public override int Unlock()
        {
            // Hands the unlock exchange to UnlockAdvanced with argument 4, then raises OnUnlocked
            // only on RESPONSE_GOOD. Any other status is returned unchanged.
            int result = UnlockAdvanced(4);
            if (result == Constants.RESPONSE_GOOD)
            {
                OnUnlocked();
            }
            return result;
        }

        ////////////////////////////////////////////////////////////////////////
        //  0 - serialPort      
        //  1 - address           
        //  2 - rate   
        //  3 - serialInterface    
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // The SerialPort payload is four single bytes, in the order written below.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.SerialPort);
            data.WriteByte(0x01);
            data.WriteByte(address);
            data.WriteByte(rate);
            data.WriteByte(serialInterface);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        //  0 - seconds     
        //  1 - minutes      
        //  2 - hours         
        //  3 - dayOfWeek   
        //  4 - day            
        //  5 - month         
        //  6 - year     
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetTime(RTC Time)
        {
            // Writes the seven RTC fields as single bytes, from seconds up to year. The write
            // order is the payload order, so it must match the field list in the header.
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.RTC);
            data.WriteByte(Time.Seconds);
            data.WriteByte(Time.Minutes);
            data.WriteByte(Time.Hours);
            data.WriteByte(Time.DayOfWeek);
            data.WriteByte(Time.Day);
            data.WriteByte(Time.Month);
            data.WriteByte(Time.Year);
            return Comm.Execute(data, true);
        }

        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Network commands start with a one-byte item code (0 here, for the IP address)
            // followed by the value. The byte array is written as given, with no length check in
            // this method.
            data.WriteByte(0);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Item 1, with the same layout as SetIPAddress.
            data.WriteByte(1);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Item 2, again followed by an address byte array.
            data.WriteByte(2);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Item 5 carries a bool instead of an address.
            data.WriteByte(5);
            data.WriteBool(enabled);
            return Comm.Execute(data, true);
        }

        public virtual int SetConfigMode()
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Four constant bytes beginning with item code 56; this method takes no argument.
            data.WriteByte(56);
            data.WriteByte(5);
            data.WriteByte(1);
            data.WriteByte(0);
            return Comm.Execute(data, true);
        }

        public virtual int SetDomainName(string name)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Item 200 carries a string instead of bytes. Its encoding on the wire is decided by
            // WriteString.
            data.WriteByte(200);
            data.WriteString(name);
            return Comm.Execute(data, true);
        }

        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Item 202 takes a DNS server address array, written like the other addresses.
            data.WriteByte(202);
            data.WriteByteArray(address);
            return Comm.Execute(data, true);
        }

        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Network);
            // Item 203 carries a 16-bit configuration word.
            data.WriteByte(203);
            data.WriteUShort(config);
            return Comm.Execute(data, true);
        }

        //////////////////////////////////////////////////////////////////////
        //  Set DAC State
        //////////////////////////////////////////////////////////////////////
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.DCBias);
            // DCBias payload: the device byte, then the channel byte, then the 16-bit value.
            data.WriteByte(device);
            data.WriteByte(channel);
            data.WriteUShort(value);
            return Comm.Execute(data, true);
        }

        //////////////////////////////////////////////////////////////////////
        //  SetFaultMasked
        //////////////////////////////////////////////////////////////////////
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.Mask);
            // The mask flag is written before the fault code, the reverse of the parameter order,
            // so the payload is the flag followed by the code.
            data.WriteBool(masked);
            data.WriteUShort(code);
            return Comm.Execute(data, true);
        }

        /////////////////////////////////////////////////////////////////////////
        // Output Latch Data 0=User Card Out to turn user card output
        //                   1= LED Panel on
        /////////////////////////////////////////////////////////////////////////
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusCommands.OutputLatch);
            // OutputLatch takes a latch selector byte (0 for the user card output, 1 for the LED
            // panel) and then the data byte. The builder is named cmd because data is already the
            // parameter name.
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusCommands.OutputLatch);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        //////////////////////////////////////////////////////////////////////
        // True Power
        //////////////////////////////////////////////////////////////////////
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusCommands.TruePower);
            // TruePower items are chosen by the SubCommand property rather than by a leading
            // payload byte. SubCommand 1 resets the statistics, and the zero word fills the
            // payload.
            cmd.SubCommand = 1;
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        ////////////////////////////////////////////////////////////////////////////////////
        // 
        // 0: state: 0 = 16 bit; 1 = 32 bit
        // 1: reserved: 0 
        // 2: address: 0x00000000 - 0xFFFFFFFF
        // 3: offset:  0-255
        // 4: reserved: 0
        // 5: value  : UShort  0-0xFFFF
        // 6: reserved: 0
        ////////////////////////////////////////////////////////////////////////////////////
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusCommands.TruePower);
            // SubCommand 2 with an 18-byte payload: the state word, a 32-bit zero, the 32-bit
            // address, the offset word, a zero word, the value word and a final zero word. The
            // reserved field after state is 32 bits wide.
            cmd.SubCommand = 2;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0); //reserved for future use
            cmd.WriteUShort(value);
            cmd.WriteUShort(0); //reserved for future use
            return Comm.Execute(cmd, true);
        }

        ////////////////////////////////////////////////////////////////////////
        //  0 - destination        1:input
        //  1 - gain               1024 = unity
        //  2 - offset             1024 = 1v        
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.TruePower);
            // SubCommand 5 sets the setpoint-input gain and offset as signed 16-bit words. With
            // 1024 as unity, a gain of 2048 doubles the input and 512 halves it.
            data.SubCommand = 5;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

        ////////////////////////////////////////////////////////////////////////
        //  0 - destination        1:forward power
        //  1 - gain               1024 = unity
        //  2 - offset             1024 = 1v        
        ////////////////////////////////////////////////////////////////////////
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData data = new AEBusCmdData(AEBusCommands.TruePower);
            // Same layout as SetUserCardSetpointInputGainOffset, but under SubCommand 6 for
            // forward power. On the 1024-per-volt scale, an offset of -1024 stands for -1 V.
            data.SubCommand = 6;
            data.WriteUShort(destination);
            data.WriteShort(gain);
            data.WriteShort(offset);
            return Comm.Execute(data, true);
        }

    }
}
