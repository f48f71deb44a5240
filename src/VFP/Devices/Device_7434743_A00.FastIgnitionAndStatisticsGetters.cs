/*
 * Reads fast-ignition, edge-ramp, pulsing-measurement, statistics, ignition-tuning, pulse-boost
 * and model-based settings from the device. Every getter builds a fresh command in the
 * FastIgnition command set, sets a sub-command and sometimes one or two selector words or bytes,
 * then sends it through the shared Comm object. ReceivedData is decoded only when the status
 * returned by Comm.Execute equals MSTATUS_OK, and that status is always returned to the caller,
 * who must check it before trusting any output. Methods with out parameters zero them first, while
 * methods with ref parameters leave the caller's value untouched on any other status. Multi-byte
 * fields are read at fixed offsets by BitConverter, in the machine's byte order.
 */
using System;
using AECommLibrary;

namespace VFP
{
    namespace Devices
    {
        internal partial class Device_7434743_A00 : AEDevice
        {
            #region Fast Ignition
            
            /// <summary>
            /// Sends sub-command 62, given as a literal, with a one-word state selector.
            /// FastIgnitionStates.ON writes 0 and every other state writes 1, so an unrecognised
            /// state value is queried as if it were off. On success the first two bytes of the
            /// reply become CurrentSweepTime; otherwise the ref argument keeps the value the caller
            /// passed in.
            /// </summary>
            public virtual int GetFastIgnitionSweepTime(int state, ref UInt16 CurrentSweepTime)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = 62;
                if (state == (int)VeritySE.FastIgnitionStates.ON)
                {
                    Cmd.WriteUShort(0);
                }
                else
                {
                    Cmd.WriteUShort(1);
                }

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    CurrentSweepTime = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Sends GetRampTime with an empty request body and reads a 16-bit value at offset 0.
            /// It differs from the overload below only in writing no state selector.
            /// </summary>
            public virtual int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetRampTime;

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    CurrentRampTime = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Sends the same GetRampTime request as the overload above, plus a state selector
            /// word: ON sends 0 and any other state sends 1. The 16-bit result goes into the ref
            /// argument only when the status is OK.
            /// </summary>
            public virtual int GetFastIgnitionRampTime(int state, ref UInt16 CurrentSweepTime)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetRampTime;

                if (state == (int)VeritySE.FastIgnitionStates.ON)
                {
                    Cmd.WriteUShort(0);		// set [0] for on 
                }
                else
                {
                    Cmd.WriteUShort(1);		// set [1] for off
                }

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    CurrentSweepTime = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }
            #endregion

            #region Edge Ramping
            
            /// <summary>
            /// Sends a single selector byte of 1 with GetEdgeRampTime. Most selectors here are
            /// written as words, but WriteByte makes this request body one byte long. The reply
            /// holds two 16-bit times back to back: offset 0 is returned as state1Time and offset 2
            /// as state0Time. A failed call yields 0 and 0.
            /// </summary>
            public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
            {
                state1Time = 0;
                state0Time = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetEdgeRampTime;
                Cmd.WriteByte(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    state1Time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                    state0Time = BitConverter.ToUInt16(Cmd.ReceivedData, 2);
                }

                return status;
            }

            #endregion

            #region Pulsing Measurements

          
            /// <summary>
            /// The three frequency/duty getters share one request shape: a source word (0 here, 1
            /// for RF output, 2 for burst) followed by a second word of 2. The reply is decoded as
            /// a 32-bit frequency at offset 0 followed by a 16-bit duty cycle at offset 4, six
            /// bytes in all. Both outputs stay zero when the status is not OK.
            /// </summary>
            public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
            {
                frequency = 0;
                dutyCycle = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingMeasuredParameters;
                Cmd.WriteUShort(0);
                Cmd.WriteUShort(2);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    frequency = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                    dutyCycle = BitConverter.ToUInt16(Cmd.ReceivedData, 4);
                }

                return status;
            }

            
            /// <summary>
            /// Identical to the PSync-in query except that the source word is 1; the same 4+2 byte
            /// layout is decoded.
            /// </summary>
            public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
            {
                frequency = 0;
                dutyCycle = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingMeasuredParameters;
                Cmd.WriteUShort(1);
                Cmd.WriteUShort(2);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    frequency = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                    dutyCycle = BitConverter.ToUInt16(Cmd.ReceivedData, 4);
                }

                return status;
            }

            
            /// <summary>
            /// Source word 2, with the same trailing word of 2 and the same frequency-then-duty
            /// reply layout.
            /// </summary>
            public virtual int GetMeasuredPulsingParametersPSyncInBurst(out UInt32 frequency, out UInt16 dutyCycle)
            {
                frequency = 0;
                dutyCycle = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingMeasuredParameters;
                Cmd.WriteUShort(2);
                Cmd.WriteUShort(2);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    frequency = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                    dutyCycle = BitConverter.ToUInt16(Cmd.ReceivedData, 4);
                }

                return status;
            }

            
            /// <summary>
            /// Reuses GetPulsingMeasuredParameters with source word 3 and no second word. It reads
            /// two 16-bit delays at offsets 0 and 2, with state 1 first and then state 0.
            /// </summary>
            public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out UInt16 state1Delay, out UInt16 state0Delay)
            {
                state1Delay = 0;
                state0Delay = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingMeasuredParameters;
                Cmd.WriteUShort(3);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    state1Delay = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                    state0Delay = BitConverter.ToUInt16(Cmd.ReceivedData, 2);
                }

                return status;
            }

            /// <summary>
            /// The float overload sends the same source word 3, followed by a second word of 1. It
            /// reads the reply as two 4-byte single-precision values at offsets 0 and 4, state 1
            /// first. On the wire the two overloads differ only by this extra word, and on the
            /// reply side by field width (2 bytes versus 4). The compiler picks the overload from
            /// the type of the out variables passed.
            /// </summary>
            public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
            {
                state1Delay = 0f;
                state0Delay = 0f;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingMeasuredParameters;
                Cmd.WriteUShort(3);
                Cmd.WriteUShort(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    state1Delay = BitConverter.ToSingle(Cmd.ReceivedData, 0);
                    state0Delay = BitConverter.ToSingle(Cmd.ReceivedData, 4);
                }

                return status;
            }
            #endregion

            #region Statistics
            /// <summary>
            /// Reads the statistics time window as one 16-bit value and sends no selector. On
            /// failure the ref argument keeps the caller's value.
            /// </summary>
            public virtual int GetStatisticsTimeWindow(ref UInt16 window)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsTimeWindow;

                int status = Comm.Execute(Cmd);

                if( status == (int)FormMain.Statuses.MSTATUS_OK )
                {
                    window = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }            

           
            /// <summary>
            /// GetPulsingWarningErrorThreshold takes a selector word: this method sends 1 and the
            /// duty-cycle getter below sends 2. Each reply is a 16-bit value at offset 0, and the
            /// threshold is 0 if the status is not OK.
            /// </summary>
            public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
            {
                threshold = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingWarningErrorThreshold;
                Cmd.WriteUShort(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    threshold = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }



            
            /// <summary>
            /// Sends the same request as the frequency threshold getter but with selector word 2,
            /// and decodes the same 16-bit field at offset 0.
            /// </summary>
            public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
            {
                threshold = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingWarningErrorThreshold;
                Cmd.WriteUShort(2);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    threshold = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            
            /// <summary>
            /// Reads a packed status block with GetPulsingStatusInfo and selector word 1. All seven
            /// outputs are zeroed first, so a failed call yields zeros everywhere; only the
            /// returned status tells the caller the read failed.
            /// </summary>
            public virtual int GetPulsingMeasurementErrorsAndWarnings(out UInt16 freqError, out UInt16 dutyError, out Byte freqWarning, out Byte dutyWarning, out Byte freqFault, out Byte dutyFault, out Byte hiPowerFault)
            {
                freqError = 0;
                dutyError = 0;
                freqWarning = 0;
                dutyWarning = 0;
                freqFault = 0;
                dutyFault = 0;
                hiPowerFault = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingStatusInfo;
                Cmd.WriteUShort(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    // Offsets 0 and 2 hold the two 16-bit values. The single-byte flags follow at
                    // offsets 4 through 8 with no padding, in this order: frequency warning, duty
                    // warning, frequency fault, duty fault, high-power fault. That makes nine
                    // bytes in total.
                    freqError = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                    dutyError = BitConverter.ToUInt16(Cmd.ReceivedData, 2);
                    freqWarning = Cmd.ReceivedData[4];
                    dutyWarning = Cmd.ReceivedData[5];
                    freqFault = Cmd.ReceivedData[6];
                    dutyFault = Cmd.ReceivedData[7];
                    hiPowerFault = Cmd.ReceivedData[8];
                }

                return status;
            }

            
            /// <summary>
            /// Sends GetStatisticsSampleCount with no payload. The other two count getters below
            /// use literal sub-command 75 with a selector word, so these "sample count" reads go to
            /// different sub-commands.
            /// </summary>
            public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsSampleCount;

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    count = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Sub-command 72 is written as a literal rather than through the FastIgnition enum. No
            /// selector is sent, and a 16-bit value at offset 0 is returned, or 0 on failure.
            /// </summary>
            public virtual int GetUserCardLowScale(out UInt16 lowScale)
            {
                lowScale = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = 72;

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    lowScale = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            
            /// <summary>
            /// GetStatisticsMaskTime also serves as the mask-mode query: selector word 0 returns
            /// the mode, while the two mask-time getters below use selectors 1 to 8.
            /// </summary>
            public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsMaskTime;
                Cmd.WriteUShort(0);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    mode = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Maps the (state, mode) pair to a selector word: STATE_1 with TIME sends 1, STATE_1
            /// with any other mode sends 5, any other state with TIME sends 3, and any other state
            /// with another mode sends 7. For example, STATE_0 with a non-TIME mode falls through
            /// to the final else and sends 7. Every state that is not STATE_1 is handled like
            /// STATE_0.
            /// </summary>
            public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsMaskTime;

                if (state == (int)MultiLevelPulsing.States.STATE_1)
                {
                    if (mode == (int)VeritySE.MultiLevelPulsingEdgeRampingModes.TIME)
                    {
                        Cmd.WriteUShort(1);
                    }
                    else
                    {
                        Cmd.WriteUShort(5);
                    }
                }
                else if (mode == (int)VeritySE.MultiLevelPulsingEdgeRampingModes.TIME)
                {
                    Cmd.WriteUShort(3);
                }
                else
                {
                    Cmd.WriteUShort(7);
                }

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Uses the same decision tree as the requested-time getter, but each selector is one
            /// higher (2, 6, 4, 8). The requested and actual values for a (state, mode) pair are
            /// therefore adjacent selectors. For example, STATE_1 with TIME asks for 1 when
            /// requested and 2 when actual.
            /// </summary>
            public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, int state, int mode)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsMaskTime;

                if (state == (int)MultiLevelPulsing.States.STATE_1)
                {
                    if (mode == (int)VeritySE.MultiLevelPulsingEdgeRampingModes.TIME)
                    {
                        Cmd.WriteUShort(2);
                    }
                    else
                    {
                        Cmd.WriteUShort(6);
                    }
                }
                else if (mode == (int)VeritySE.MultiLevelPulsingEdgeRampingModes.TIME)
                {
                    Cmd.WriteUShort(4);
                }
                else
                {
                    Cmd.WriteUShort(8);
                }

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Sends GetStatisticsInfo with selector word 1 and returns the 16-bit value at offset
            /// 0. The caller's value is kept unless the status is OK.
            /// </summary>
            public virtual int GetStatisticsSampleRate(ref UInt16 rate)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsInfo;
                Cmd.WriteUShort(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    rate = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Uses literal sub-command 75 with selector word 1. The pulsing variant below sends
            /// the same sub-command with selector 2, and both read a 16-bit count at offset 0.
            /// </summary>
            public virtual int GetStatisticsSampleCount(ref UInt16 count)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = 75;
                Cmd.WriteUShort(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    count = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Identical to GetStatisticsSampleCount except that the selector word is 2.
            /// </summary>
            public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = 75;
                Cmd.WriteUShort(2);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    count = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return status;
            }
            #endregion

            #region Special Frequency Functions
            
            /// <summary>
            /// GetIgnitionModeTuningBounds is driven by a selector word. In this file the stateless
            /// getters use words 1 to 5, and the ON-state overloads use 6 and 7. Each reply is read
            /// as an unsigned 32-bit value at offset 0, which is why this group takes UInt32
            /// arguments.
            /// </summary>
            public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;
                Cmd.WriteUShort(1);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    delay = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            
            
            /// <summary>
            /// With FastIgnitionStates.ON the selector is 6. Any other state sends 1, which is
            /// exactly the request the stateless overload makes, so both overloads read the same
            /// value for a non-ON state.
            /// </summary>
            public virtual int GetFastIgnitionStartDelay(int state, ref UInt32 delay)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;

                if (state == (int)VeritySE.FastIgnitionStates.ON)
                {
                    Cmd.WriteUShort(6);
                }
                else
                {
                    Cmd.WriteUShort(1);
                }

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    delay = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            
            /// <summary>
            /// Sends selector word 2 and reads the 32-bit count from offset 0. The caller's value
            /// is kept on failure.
            /// </summary>
            public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;
                Cmd.WriteUShort(2);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    count = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Sends selector word 3, the same request the state overload below makes for any
            /// non-ON state.
            /// </summary>
            public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;
                Cmd.WriteUShort(3);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    time = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// ON sends selector 7 and any other state sends 3, matching the stateless overload.
            /// This mirrors the 6/1 split of the start-delay pair.
            /// </summary>
            public virtual int GetFastIgnitionTuningStepTime(int state, ref UInt32 time)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;

                if (state == (int)VeritySE.FastIgnitionStates.ON)
                {
                    Cmd.WriteUShort(7);
                }
                else
                {
                    Cmd.WriteUShort(3);
                }

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    time = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            /// <summary>
            /// Sends selector word 4; the result is an unsigned 32-bit value at offset 0.
            /// </summary>
            public virtual int GetFastIgnitionStepMinimum(ref UInt32 minimum)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;
                Cmd.WriteUShort(4);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    minimum = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            
            /// <summary>
            /// Sends selector word 5, the highest stateless selector used for
            /// GetIgnitionModeTuningBounds in this file.
            /// </summary>
            public virtual int GetFastIgnitionStepMaximum(ref UInt32 maximum)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetIgnitionModeTuningBounds;
                Cmd.WriteUShort(5);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    maximum = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
                }

                return status;
            }

            
            /// <summary>
            /// Writes the caller's mode as the selector word unchanged, with no mapping in this
            /// method. The reply is three 16-bit values at offsets 0, 2 and 4, read as minimum,
            /// maximum and inflection. All three stay zero if the status is not OK.
            /// </summary>
            public virtual int GetPulsingMeasurementDelays(UInt16 mode, out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
            {
                minimum = 0;
                maximum = 0;
                inflection = 0;

                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulsingMeasurementParameters;
                Cmd.WriteUShort(mode);

                int status = Comm.Execute(Cmd);

                if (status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    minimum = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                    maximum = BitConverter.ToUInt16(Cmd.ReceivedData, 2);
                    inflection = BitConverter.ToUInt16(Cmd.ReceivedData, 4);
                }

                return status;                
            }
            #endregion

            #region Model Based
            
            /// <summary>
            /// Sends GetGammaAverageMaskTime with no selector and returns the first 16-bit value of
            /// the reply as the mode. The ref argument is left alone on failure.
            /// </summary>
            public virtual int GetGammaAverageMaskMode(ref UInt16 mode)
            {
                AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
                Cmd.SubCommand = (int)Frequency.FastIgnition.GetGammaAverageMaskTime;

                int Status = Comm.Execute(Cmd);

                if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                {
                    mode = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
                }

                return Status;
            }

            #endregion
            /// <summary>
            /// Sends GetStatisticsConfigInfo with no payload. The 16-bit value at offset 0 becomes
            /// the acquisition mode; without an OK status the caller's value is kept.
            /// </summary>
            public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
            {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetStatisticsConfigInfo;

                int Status = Comm.Execute(Cmd);

                if (Status ==(int)FormMain.Statuses.MSTATUS_OK)
                    mode = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

                return Status;
            }

        /// <summary>
        /// GetPulseBoostConfigValues takes a selector word: this method sends 0 and the voltage
        /// getter sends 1. Each reply is a 16-bit value at offset 0.
        /// </summary>
        public virtual int GetPulseBoostTime(ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulseBoostConfigValues;
            Cmd.WriteUShort(0);

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Status;
        }

        /// <summary>
        /// Sends selector word 1 of GetPulseBoostConfigValues; the voltage is updated only on an OK
        /// status.
        /// </summary>
        public virtual int GetPulseBoostVoltage(ref UInt16 voltage)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetPulseBoostConfigValues;
            Cmd.WriteUShort(1);

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                voltage = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Status;
        }

        
        /// <summary>
        /// GetModelBasedValues requests are two single bytes. The first picks the value, as used by
        /// the getters here: 0 mode, 1 reference angle, 2 loop coefficient, 3 detune angle, 4
        /// initial gamma threshold, 5 steady-state threshold, 6 its timeout, 10 gamma reference
        /// point. The second picks the state: STATE_0 is sent as 2 and every other state as 0. For
        /// example, STATE_0 sends bytes 0, 2, while STATE_1 or any unexpected value sends 0, 0.
        /// </summary>
        public virtual int GetModelBasedTuningMode(int state, ref UInt32 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(0);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            // The reply is read as a 4-byte unsigned value; mode keeps the caller's value unless
            // the status is OK.
            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                mode = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }

        /// <summary>
        /// Sends value byte 1 with the shared state byte (2 for STATE_0, otherwise 0) and decodes
        /// an unsigned 32-bit angle.
        /// </summary>
        public virtual int GetModelBasedReferenceAngle(int state, ref UInt32 angle)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(1);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                angle = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }
        
        /// <summary>
        /// Sends value byte 2 and decodes the reply as an unsigned 32-bit coefficient at offset 0.
        /// </summary>
        public virtual int GetModelBasedLoopCoefficient(int state, ref UInt32 coefficient)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(2);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                coefficient = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }

        
        /// <summary>
        /// Sends value byte 3. Unlike its siblings, this reply is decoded with ToInt32, so the
        /// detune angle can come back negative.
        /// </summary>
        public virtual int GetModelBasedDetuneAngle(int state, ref Int32 angle)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(3);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                angle = BitConverter.ToInt32(Cmd.ReceivedData, 0);

            return Status;
        }
        
        /// <summary>
        /// Sends value byte 4 with the shared state byte and decodes an unsigned 32-bit result.
        /// </summary>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(4);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                threshold = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }

        
        /// <summary>
        /// Sends value byte 5. It pairs with the timeout getter below, which sends byte 6 with the
        /// same state encoding.
        /// </summary>
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(5);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                threshold = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }
        
        /// <summary>
        /// Sends value byte 6; the timeout is read as an unsigned 32-bit value at offset 0.
        /// </summary>
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref UInt32 timeout)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(6);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                timeout = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }
        
        /// <summary>
        /// Sends value byte 10, the only model-based selector here outside 0 to 6. The state byte
        /// follows the same rule, so STATE_1 sends the bytes 10, 0 and STATE_0 sends 10, 2.
        /// </summary>
        public virtual int GetGammaReferencePoint(int state, ref UInt32 point)
        {
            AEBusCmdData Cmd = new AEBusCmdData((byte)CommandSet.FastIgnition);
            Cmd.SubCommand = (int)Frequency.FastIgnition.GetModelBasedValues;

            Cmd.WriteByte(10);

            if (state == (int)MultiLevelPulsing.States.STATE_0)
            {
                Cmd.WriteByte(2);
            }
            else
            {
                Cmd.WriteByte(0);
            }

            int Status = Comm.Execute(Cmd);

            if (Status == (int)FormMain.Statuses.MSTATUS_OK)
                point = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Status;
        }
    }
    }
}
