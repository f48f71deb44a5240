/*
 * Adds tuning delay event settings, customer internal data logging and a fault log to the base
 * device, and builds the frequency and data logging screens that show them. Each screen control
 * gets this device instance, and the command methods here send AEBus commands through
 * Comm.Execute. Every setter builds command 118 and every getter builds command 248. The
 * subcommand picks the feature, and a leading ushort picks the item within it. The two log readers
 * request numbered pages until the reported page count is reached, join the payload bytes into one
 * buffer, and then split that buffer into entries.
 */
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.DataLogging;
using VFP.Forms;
using System.Collections.Generic;
using System;
using VFP.Communication;
using AECommLibrary;
using System.Windows.Forms;


namespace VFP.Devices
{
    internal class Device_7434684_C00 : Device_7434684_B00,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        ITuningDelayEvent,
        ICustomerInternalDataLogging,
        IInternalLoggingWithStatus
    {
        /// <summary>
        /// Code and label pairs for the tuning delay mode choices. The protected setter lets a
        /// subclass replace the whole list.
        /// </summary>
        public List<Tuple<UInt16, string>> TuningDelayModes { get; protected set; } = new List<Tuple<UInt16, string>>()
        {
            new Tuple<UInt16, string>(0, "Post-Ignition"),
            new Tuple<UInt16, string>(1, "Pre-Ignition"),
            new Tuple<UInt16, string>(2, "Event Driven")
        };
        /// <summary>
        /// The list is ordered by duration, not by code: codes 5 and 6 (20 and 50 mS) sit between
        /// codes 0 and 1. A value must be matched against Item1, never against its position in the
        /// list.
        /// </summary>
        public override List<Tuple<byte, string>> TimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "10 mS"),
            new Tuple<byte, string>(5, "20 mS"),
            new Tuple<byte, string>(6, "50 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };
        /// <summary>
        /// The same pairs as TimeBases in the same order, except code 0 (10 mS), which this list
        /// leaves out.
        /// </summary>
        public List<Tuple<byte, string>> CustomerTimeBases { get; protected set; } = new List<Tuple<byte, string>>()
        {            
            new Tuple<byte, string>(5, "20 mS"),
            new Tuple<byte, string>(6, "50 mS"),
            new Tuple<byte, string>(1, "100 mS"),
            new Tuple<byte, string>(2, "200 mS"),
            new Tuple<byte, string>(3, "500 mS"),
            new Tuple<byte, string>(4, "1000 mS")
        };

        public Device_7434684_C00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }


        /// <summary>
        /// The customer logging form is appended after whatever the base class returns, so it
        /// appears last among the standard tool forms.
        /// </summary>
        public override List<ElvoZo> GetStandardToolForms()
        {
            var forms = base.GetStandardToolForms();
            forms.Add(GetCustomerDataLoggingForm());
            return (forms);
        }

        /// <summary>
        /// Builds a new form bound to this device on each call.
        /// </summary>
        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            return (new CustomerInternalDataLoggingForm(this));
        }

        /// <summary>
        /// The Basic tab is always added. Every other tab depends on Features.Tuning. Within that,
        /// Fast Ignition and Model Based each need their own feature flag, while Tuning Delay Event
        /// is added whenever tuning is enabled.
        /// </summary>
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl subTabControlFreq = new ConfigurationSubTabControl();
            subTabControlFreq.AddTab("Basic", GetBasicFrequencySubTab(), false);

            if (Features.Tuning)
            {
                subTabControlFreq.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);

                if (Features.FastIgnition)
                {
                    FastIgnitionTuningControl tuningForm = new FastIgnitionTuningControl(this);
                    subTabControlFreq.AddTab("Fast Ignition", tuningForm, true);
                }

                if (Features.TuningAlgorithm8)
                {
                    subTabControlFreq.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
                subTabControlFreq.AddTab("Tuning Delay Event", GetTuningDelayEventControl(), false);
            }

            return (subTabControlFreq);
        }

        /// <summary>
        /// Both branches add the same eight controls in the same order, with a flow break after the
        /// fifth. Only the container differs: the dual-pulse state-dependent layout when
        /// Features.DualPulsing is set, a plain page flow layout otherwise. A change to the control
        /// set has to be made in both branches.
        /// </summary>
        protected override Control GetAdvancedFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                var layout = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };
                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                layout.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqStep = new FrequencyStepMultiLevelPulsingControl(this);
                layout.AddControl(freqStep, WidthAdjust.HalfWidth);

                FrequencyStepGainControl freqMod = new FrequencyStepGainControl(this);
                layout.AddControl(freqMod, WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl tuneMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                layout.AddControl(tuneMode, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl tuneMask = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                layout.AddControl(tuneMask, WidthAdjust.HalfWidth);

                // The break ends the first run of the top-down flow, so the sweep, skip and tune
                // delay mode controls start a new run.
                layout.AddFlowBreakDummy();

                SweepParametersMultiLevelPulsingControl freqSweep = new SweepParametersMultiLevelPulsingControl(this);
                layout.AddControl(freqSweep, WidthAdjust.HalfWidth);

                FrequencySkipControl freqSkip = new FrequencySkipControl(this);
                layout.AddControl(freqSkip, WidthAdjust.HalfWidth);

                ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl TuneDelayModesCtrl
                    = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                layout.AddControl(TuneDelayModesCtrl, WidthAdjust.HalfWidth);

                return layout;
            }
            else
            {
                ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
                layout.FlowDirection = FlowDirection.TopDown;

                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                layout.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqStep = new FrequencyStepMultiLevelPulsingControl(this);
                layout.AddControl(freqStep, WidthAdjust.HalfWidth);

                FrequencyStepGainControl freqMod = new FrequencyStepGainControl(this);
                layout.AddControl(freqMod, WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl tuneMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                layout.AddControl(tuneMode, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl tuneMask = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                layout.AddControl(tuneMask, WidthAdjust.HalfWidth);
                layout.AddFlowBreakDummy();

                SweepParametersMultiLevelPulsingControl freqSweep = new SweepParametersMultiLevelPulsingControl(this);
                layout.AddControl(freqSweep, WidthAdjust.HalfWidth);

                FrequencySkipControl freqSkip = new FrequencySkipControl(this);
                layout.AddControl(freqSkip, WidthAdjust.HalfWidth);

                ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl TuneDelayModesCtrl
                    = new ConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsingControl(this);
                layout.AddControl(TuneDelayModesCtrl, WidthAdjust.HalfWidth);

                return layout;
            }
        }
        /// <summary>
        /// Wraps the single tuning delay event control in a centered dual-pulse layout at its
        /// natural width. It is virtual so a subclass can replace the tab content.
        /// </summary>
        protected virtual Control GetTuningDelayEventControl()
        {            
            ConfigurationDualPulseStateDependentFlowLayoutBase layout = new ConfigurationDualPulseStateDependentFlowLayoutBase()
            {
                Alignment = PanelAlignment.Center
            };

            var formTuningDelayEvent = new TuningDelayEventControl(this);
            layout.AddControl(formTuningDelayEvent, WidthAdjust.None);
            return layout;
        }


        /// <summary>
        /// Overrides the base form so the internal log area uses the control that also shows
        /// logging status, paired with the communication log control.
        /// </summary>
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm frm = new DataLoggingForm(this);
            InternalDataLoggingWithStatusControl internalCtrl = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl commCtrl = new CommunicationDataLoggingControl(this);
            frm.SetInternalLogControl(internalCtrl);
            frm.SetCommunicationLogControl(commCtrl);
            return (frm);
        }

        /// <summary>
        /// The payload is 10 bytes in this order: state narrowed to 16 bits, workingState,
        /// eventType, then the 32-bit eventValue. GetTuningDelayEvent reads the last three fields
        /// back in the same order. The return value is the Comm.Execute result.
        /// </summary>
        public virtual int SetTuningDelayEvent(int state, ushort workingState, ushort eventType, uint eventValue)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 116;
            data.WriteUShort((ushort)state);
            data.WriteUShort(workingState);
            data.WriteUShort(eventType);
            data.WriteUInt(eventValue);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Routes the interface member to the customer variant, so both names send the same
        /// command.
        /// </summary>
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }

        /// <summary>
        /// Under subcommand 120 the first ushort selects the item. 0 is capture mode, 1 is time
        /// base and 2 is reset, and GetDataLoggingStatus reads item 10.
        /// </summary>
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 120;
            data.WriteUShort(0);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The value written here is a timeBase code, the Item1 of a TimeBases or CustomerTimeBases
        /// entry.
        /// </summary>
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 120;
            data.WriteUShort(1);
            data.WriteUInt(timeBase);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// A zero value word follows selector 2, so the payload keeps the same six-byte shape as
        /// the other subcommand 120 setters.
        /// </summary>
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 120;
            data.WriteUShort(2);
            data.WriteUInt(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The fault log reset sends only the two-byte selector, with no value word.
        /// </summary>
        public virtual int ResetFaultLog()
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 123;
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }


        /// <summary>
        /// Only the state goes out. If Execute returns non-zero, the ref outputs are left untouched
        /// and that code is returned. The reply layout is bytes 0 to 1 working state, 2 to 3 event
        /// type and 4 to 7 event value, decoded by BitConverter in host byte order.
        /// </summary>
        public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
        {
            AEBusCmdData data = new AEBusCmdData(248);
            data.SubCommand = 116;
            data.WriteUShort((ushort)state);
            int retVal = Comm.Execute(data, true);

            if (retVal != 0)
            {
                return retVal;
            }
            workingState = BitConverter.ToUInt16(data.ReceivedData, 0);
            eventType = BitConverter.ToUInt16(data.ReceivedData, 2);
            eventValue = BitConverter.ToUInt32(data.ReceivedData, 4);
            return retVal;
        }


        /// <summary>
        /// Delegates to the customer variant, matching SetInternalLoggingCaptureMode.
        /// </summary>
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }

        /// <summary>
        /// Sends item 0 and, on success, takes the mode from the first four reply bytes. On
        /// failure, mode keeps its incoming value.
        /// </summary>
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(248);
            data.SubCommand = 120;
            data.WriteUShort(0);
            int retVal = Comm.Execute(data, true);
            if (retVal != 0)
            {
                return retVal;
            }
            mode = BitConverter.ToUInt32(data.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Sends item 1 and, on success, takes the time base code from the first four reply bytes.
        /// </summary>
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData data = new AEBusCmdData(248);
            data.SubCommand = 120;
            data.WriteUShort(1);
            int retVal = Comm.Execute(data, true);
            if (retVal != 0)
            {
                return retVal;
            }
            timeBase = BitConverter.ToUInt32(data.ReceivedData, 0);
            return retVal;
        }

        /// <summary>
        /// Only the low four bits of reply byte 0 are used and higher bits are ignored. For
        /// example, 0x05 gives enabled and triggered true, and armed and dataAvailable false.
        /// </summary>
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData data = new AEBusCmdData(248);
            data.SubCommand = 120;
            data.WriteUShort(10);
            int retVal = Comm.Execute(data, true);
            if (retVal != 0)
            {
                return retVal;
            }

            byte value = data.ReceivedData[0];
            enabled = ((value & 0x01) == 0x01);
            armed = ((value & 0x02) == 0x02);
            triggered = ((value & 0x04) == 0x04);
            dataAvailable = ((value & 0x08) == 0x08);
            return retVal;
        }

        /// <summary>
        /// Page requests send a zero word and the page index. In each reply, bytes 2 to 3 hold
        /// totalEntries and the bytes from offset 6 on are log data. The loop runs while index
        /// &lt;= totalEntries, so a count of 3 fetches pages 0 through 3. A failed page returns its
        /// error code with logEntries already cleared, and bytes gathered so far are discarded.
        /// </summary>
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            ushort index = 0;
            ushort totalEntries = 0;
            logEntries.Clear();

            List<byte> logContents = new List<byte>();
            do
            {
                AEBusCmdData data = new AEBusCmdData(248);
                data.SubCommand = 121;
                data.WriteUShort(0x0000);
                data.WriteUShort(index);
                int retVal = Comm.Execute(data, true);
                if (retVal != 0)
                {
                    return (retVal);
                }
                // The count is read again from every reply, so the loop bound always follows the
                // most recent page.
                totalEntries = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (int i = 6; i < data.ReceivedDataLength; i++)
                {
                    logContents.Add(data.ReceivedData[i]);
                }
                index++;
            } while (index <= totalEntries);

            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();
            // An empty buffer returns success with no entries, which keeps the splitting loop
            // below from running on empty input.
            if (logContents.Count == 0)
            {
                return 0;
            }
            // Byte 255 marks where an entry starts, and each entry runs up to the next marker. The
            // search begins at startIndex + 1 so the marker at the current start is not found
            // again. IndexOf returns -1 when no marker remains, and that case takes the rest of
            // the buffer as the last entry. For example, [255, 1, 2, 255, 3] gives entries at
            // offset 0 with length 3 and at offset 3 with length 2. The first entry always starts
            // at offset 0, whatever byte is there.
            while (true)
            {
                endIndex = logContents.IndexOf(255, startIndex + 1);
                if (endIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(logContents, startIndex, endIndex - startIndex));
                }
                else
                {
                    logEntries.Add(new DataLogEntry(logContents, startIndex, logContents.Count - startIndex));
                    break;
                }
                startIndex = endIndex;
            }

            return 0;
        }

        /// <summary>
        /// Uses the same paging scheme as the data log but with subcommand 122. The joined buffer
        /// is cut into fixed 14-byte entries instead of being split on markers.
        /// </summary>
        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            ushort index = 0;
            ushort totalEntries = 0;
            logEntries.Clear();

            List<byte> logContents = new List<byte>();
            do
            {
                AEBusCmdData data = new AEBusCmdData(248);
                data.SubCommand = 122;
                data.WriteUShort(0x0000);
                data.WriteUShort(index);
                int retVal = Comm.Execute(data, true);
                if (retVal != 0)
                {
                    return (retVal);
                }
                totalEntries = BitConverter.ToUInt16(data.ReceivedData, 2);

                for (int i = 6; i < data.ReceivedDataLength; i++)
                {
                    logContents.Add(data.ReceivedData[i]);
                }
                index++;
            } while (index <= totalEntries);

            int startIndex = 0;
            logEntries.Clear();
            while (true)
            {
                // The loop stops once fewer than 14 bytes remain after startIndex, and any
                // trailing partial entry is dropped. For example, with 30 bytes, entries are read
                // at offsets 0 and 14, then 28 > 16 ends the loop.
                if (startIndex > logContents.Count - 14)
                {
                    //no more room for complete entries
                    break;
                }
                // An entry whose constructor throws is skipped without a report. The offset still
                // advances by 14, so the entries after it stay aligned.
                try
                {
                    FaultLogEntry entry = new FaultLogEntry(logContents, startIndex);
                    logEntries.Add(entry);
                }
                catch
                {
                }

                startIndex += 14;
            }

            return 0;
        }

    }
}
