/*
 * Extends the B00 device with a D00 variant that adds four PIN entries, rebuilds several
 * configuration, status and statistics pages from dual-pulsing and user-card controls, and exposes
 * typed set and get wrappers for device parameters. Each page builder creates WinForms controls,
 * hands each one this device instance, and adds them to a flow-layout host in a fixed order. Each
 * setter sends AEBus command 0x76 with a sub-command and a short payload. Each getter sends
 * command 0xF8 with a sub-command, matching its setter's where one exists, and decodes
 * ReceivedData. Every wrapper returns the status from Comm.Execute, and getters decode the reply
 * only when that status is SC_OK.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
    internal partial class Device_7434666_D00 : Device_7434666_B00,
                                IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                IPulseWarningErrorThreshold,
                                IPulseWarningFaultStatus,
                                IUserReadbackFilterConfig,
                                IUserCardLowScale,
                                IStatisticsParametersDualPulsingTimeWindow,
                                IPowerLimitsCorrectionCoeff
    {
        /// <summary>
        /// The base constructor runs before this body, so SetupPINEntries writes into PINEntries
        /// after whatever setup the base performs.
        /// </summary>
        public Device_7434666_D00(AEBusComm _comm, CommunicationParams _commParams) :
                                        base(_comm, _commParams)
        {
            // Because SetupPINEntries is virtual, an override in a subclass runs here, before that
            // subclass's own constructor body has executed.
            SetupPINEntries();
        }

        /// <summary>
        /// Fills slots 24 to 27 with on/off options, each mapping character '0' to Disabled and '1'
        /// to Enabled; assigning by index replaces anything already stored in those slots.
        /// </summary>
        protected virtual void SetupPINEntries()
        {
            PINEntries[24] = new PINEntry("Fast Ignition", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } });
            PINEntries[25] = new PINEntry("Statistics", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } });
            PINEntries[26] = new PINEntry("FastDAQ", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } });
            PINEntries[27] = new PINEntry("Hidden Faults", true, new Dictionary<char, string> { { '0', "Disabled" }, { '1', "Enabled" } });
        }

        /// <summary>
        /// Takes the form built by the base class, which must be a ConfigurationForm or the cast
        /// throws InvalidCastException, and appends a User Card tab built by GetUserCardTabControl.
        /// </summary>
        protected override ElvoZo GetConfigurationForm()
        {
            ConfigurationForm configForm = (ConfigurationForm)base.GetConfigurationForm();

            configForm.AddTab("User Card", GetUserCardTabControl(), true);

            return configForm;
        }

        protected override Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // With dual pulsing, a state-dependent host holds one frequency control per pulse
                // state, each at half width.
                ConfigurationDualPulseStateDependentFlowLayoutBase controlHost = new()
                {
                    Flow = FlowDirection.LeftToRight
                };

                FrequencyBasicAndMemoryModeMultiLevelPulsingControl controlState1 =
                    new(this)
                    {
                        State = 1
                    };

                FrequencyBasicAndMemoryModeMultiLevelPulsingControl controlState0 =
                    new(this)
                    {
                        State = 0
                    };

                // State 1 is added before state 0, so it comes first in the left-to-right flow.
                controlHost.AddControl(controlState1, WidthAdjust.HalfWidth);
                controlHost.AddControl(controlState0, WidthAdjust.HalfWidth);

                // Unlike the single-state branch below, no flow break is inserted here, so the
                // tuning and gamma controls follow directly after the two state controls.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuningCtrl = new(this);
                    controlHost.AddControl(tuningCtrl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gammaThresCtrl = new(this);
                    controlHost.AddControl(gammaThresCtrl, WidthAdjust.HalfWidth);
                }

                return controlHost;
            }
            else
            {
                ConfigurationPageFlowLayout controlHost = new();
                controlHost.FlowDirection = FlowDirection.LeftToRight;

                // No State is assigned in this branch, so the control keeps its default State.
                FrequencyBasicAndMemoryModeMultiLevelPulsingControl control = new(this);
                controlHost.AddControl(control, WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    // Separates the frequency control from the tuning and gamma controls that
                    // follow it.
                    controlHost.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl tuningCtrl = new(this);
                    controlHost.AddControl(tuningCtrl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gammaThresCtrl = new(this);
                    controlHost.AddControl(gammaThresCtrl, WidthAdjust.HalfWidth);
                }

                return controlHost;
            }
        }

        /// <summary>
        /// Stacks six pulsing controls top to bottom at half width; the order of the AddControl
        /// calls is the order they appear on the page.
        /// </summary>
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout controlHost = new()
            {
                FlowDirection = FlowDirection.TopDown
            };

            PulsingModeControl pulsingModeCtrl = new(this);
            controlHost.AddControl(pulsingModeCtrl, WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParamsCtrl = new(this);
            controlHost.AddControl(pulsingParamsCtrl, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelayCtrl = new(this);
            controlHost.AddControl(syncDelayCtrl, WidthAdjust.HalfWidth);

            SlaveDualPulsingControl slaveDualPulsingCtrl = new(this);
            controlHost.AddControl(slaveDualPulsingCtrl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputCtrl = new(this);
            controlHost.AddControl(pulsingOutputCtrl, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl pulseMeasurementDelaysCtrl = new(this);
            controlHost.AddControl(pulseMeasurementDelaysCtrl, WidthAdjust.HalfWidth);

            return controlHost;
        }

        protected override Control GetPulsingStatusSubTabControl()
        {
            // This page uses ConfigurationAutoRefreshFlowLayoutBase, the only host of that kind
            // built in this class.
            var controlHost = new ConfigurationAutoRefreshFlowLayoutBase
            {
                Flow = FlowDirection.TopDown
            };

            controlHost.AddControl(
                new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);

            controlHost.AddControl(
                new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);

            // Splits the four controls into two pairs: thresholds with measured parameters, then
            // fault status with capabilities.
            controlHost.AddFlowBreakDummy();

            controlHost.AddControl(
                new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);

            controlHost.AddControl(
                new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);

            return controlHost;
        }

        protected override Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout tabPage = new()
            {
                FlowDirection = FlowDirection.TopDown
            };

            UserReadbackFilterConfigControl readbackCtrl = new(this);
            // Both user-card controls use WidthAdjust.None, unlike the half-width controls on the
            // other pages.
            tabPage.AddControl(readbackCtrl, WidthAdjust.None);

            UserCardLowScaleControl lowScaleCtrl = new(this);
            tabPage.AddControl(lowScaleCtrl, WidthAdjust.None);

            return tabPage;
        }

        protected override Control GetPowerLimitsTabControl()
        {
            // Returns a single correction-coefficient control directly rather than wrapping it in
            // a flow-layout host.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override ElvoZo GetStatisticsForm()
        {
            // Pairs the dual-pulsing statistics display with the time-window parameters control in
            // one StatisticsForm.
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this),
                                                    new StatisticsParametersDualPulsingTimeWindowControl(this));
        }

        /// <summary>
        /// Sends the signed coefficient under sub-command 0x2D; GetUserPowerCorrectionCoefficient
        /// reads the same sub-command back through command 0xF8.
        /// </summary>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x2D;
            setData.WriteShort(coeff);
            return Comm.Execute(setData);
        }
        /// <summary>
        /// The mode is written as a 16-bit unsigned value, matching the two bytes
        /// GetFixedFrequencyMemoryMode decodes.
        /// </summary>
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x33;
            setData.WriteUShort(mode);
            return Comm.Execute(setData);
        }
        /// <summary>
        /// Payload is one byte followed by a four-byte uint, five bytes in total, the same layout
        /// the getter decodes from the reply.
        /// </summary>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x35;
            setData.WriteByte(UserReadbackDAC);
            setData.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(setData);
        }
        /// <summary>
        /// Sub-command 0x45 is shared with the duty-cycle threshold; the first word, 1, selects the
        /// frequency threshold and the value follows it.
        /// </summary>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x45;
            setData.WriteUShort(1);
            setData.WriteUShort(threshold);
            return Comm.Execute(setData);
        }
        /// <summary>
        /// Same sub-command as the frequency threshold, with selector 2 choosing the duty-cycle
        /// threshold.
        /// </summary>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x45;
            setData.WriteUShort(2);
            setData.WriteUShort(threshold);
            return Comm.Execute(setData);
        }
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x48;
            setData.WriteUShort(UserCardLowScale);
            return Comm.Execute(setData);
        }
        /// <summary>
        /// Any state other than 1 is treated as the OFF mask: state 1 writes selector 1, while 0 or
        /// any other value writes selector 2, followed by the time. The getters use other selectors
        /// for these masks (1 and 3 for requested, 2 and 4 for actual), so the numbers do not carry
        /// over between set and get.
        /// </summary>
        public virtual int SetStatisticsPulseMaskTime(int state, ushort time)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x49;
            if (state == 1) // ON mask
            {
                setData.WriteUShort(1);
            }
            else // Assume OFF mask
            {
                setData.WriteUShort(2);
            }
            setData.WriteUShort(time);
            return Comm.Execute(setData);
        }
        /// <summary>
        /// Sub-commands 0x4A and 0x4B both send a leading word of 1 before the value, and their
        /// getters send the same leading 1.
        /// </summary>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x4A;
            setData.WriteUShort(1);
            setData.WriteUShort(rate);
            return Comm.Execute(setData);
        }
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData setData = new(0x76);
            setData.SubCommand = 0x4B;
            setData.WriteUShort(1);
            setData.WriteUShort(count);
            return Comm.Execute(setData);
        }

        /// <summary>
        /// On any status other than SC_OK this returns that status and leaves coeff as the caller
        /// passed it; on success the first two reply bytes are decoded as a signed 16-bit value in
        /// BitConverter's platform byte order.
        /// </summary>
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x2D;

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            coeff = BitConverter.ToInt16(getData.ReceivedData, 0);

            return status;
        }
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x33;

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC,
                                out uint UserFilterTimeConstant)
        {
            // Both outputs are zeroed first because out parameters must be assigned on every path,
            // including the early failure return, so callers see 0 and 0 when the command fails.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x35;

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            // Byte 0 is the DAC byte and bytes 1 to 4 the time constant; a reply shorter than five
            // bytes makes BitConverter throw.
            UserReadbackDAC = getData.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(getData.ReceivedData, 1);

            return status;
        }
        /// <summary>
        /// Requests threshold selector 1 under sub-command 0x45; on failure threshold stays 0.
        /// </summary>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x45;
            getData.WriteUShort(1);

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            threshold = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x45;
            getData.WriteUShort(2);

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            threshold = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        /// <summary>
        /// Decodes a nine-byte status block requested with selector 1 under sub-command 0x46, which
        /// has no matching setter in this class.
        /// </summary>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError,
            out ushort dutyError, out byte freqWarning, out byte dutyWarning,
            out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x46;
            getData.WriteUShort(1);

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            // Bytes 0-1 hold the frequency error and 2-3 the duty error; for example, reply bytes
            // 0x10 0x00 give freqError 16 on a little-endian host.
            freqError = BitConverter.ToUInt16(getData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(getData.ReceivedData, 2);

            // Offsets 4 to 8 hold one byte each: frequency warning, duty warning, frequency fault,
            // duty fault and high-power fault.
            freqWarning = getData.ReceivedData[4];
            dutyWarning = getData.ReceivedData[5];
            freqFault = getData.ReceivedData[6];
            dutyFault = getData.ReceivedData[7];

            hiPowerFault = getData.ReceivedData[8];

            return status;
        }
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x48;

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            lowScale = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        /// <summary>
        /// Requested mask times use selector 1 for ON and 3 for any other state; for example, state
        /// 0 sends 3 and reads the time from reply bytes 0 and 1. On failure, time is left
        /// unchanged.
        /// </summary>
        public virtual int GetRequestedStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x49;
            if (state == 1) // ON mask
            {
                getData.WriteUShort(0x01);
            }
            else // Assume OFF mask
            {
                getData.WriteUShort(0x03);
            }

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            time = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        /// <summary>
        /// Actual mask times use selector 2 for ON and 4 otherwise, alongside the requested-time
        /// selectors 1 and 3.
        /// </summary>
        public virtual int GetActualStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x49;
            if (state == 1) // ON mask
            {
                getData.WriteUShort(0x02);
            }
            else // Assume OFF mask
            {
                getData.WriteUShort(0x04);
            }

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            time = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        /// <summary>
        /// Like its setter, this sends a leading word of 1, then decodes the rate from the first
        /// two reply bytes; rate is untouched on failure.
        /// </summary>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x4A;
            getData.WriteUShort(1);

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            rate = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
        /// <summary>
        /// Same pattern as GetStatisticsSampleRate, under sub-command 0x4B.
        /// </summary>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData getData = new(0xF8);
            getData.SubCommand = 0x4B;
            getData.WriteUShort(1);

            int status = Comm.Execute(getData);

            if (status != StatusCode.SC_OK)
            {
                return status;
            }

            count = BitConverter.ToUInt16(getData.ReceivedData, 0);

            return status;
        }
    }
}
