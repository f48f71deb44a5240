/*
 * Extends the A00 device with fast-ignition support. While enabling features, it probes the unit
 * by reading the fast-ignition sweep time, and only if that read succeeds does it add a "Fast"
 * ignition mode and a Fast Ignition frequency tab. The feature flag is consulted later by
 * SetupIgnitionModes and GetFrequencyTabControl, so it must already be set when those run for the
 * fast options to appear. Sweep and ramp times are written with command 0x76 and read with 0xF8,
 * both using subcommands 0x3E and 0x3F.
 */
using System;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
    public class Device_7434660_B00 : Device_7434660_A00, IFastIgnition
    {
        public Device_7434660_B00(AEBusComm _comm, VFP.Communication.CommunicationParams _commParams)
            : base(_comm, _commParams)
        {

        }

        protected override void GetEnabledFeatures()
        {
            // Base features are gathered first, and the fast-ignition probe is then added on top
            // of them.
            base.GetEnabledFeatures();

            // Check for supported features
            ushort TempVal = 0;
            // The value read is discarded. Any non-zero status, including a unit that rejects
            // subcommand 0x3E, leaves Features.FastIgnition unchanged.
            if (GetFastIgnitionSweepTime(ref TempVal) == 0)
            {
                Features.FastIgnition = true;
            }
        }

        // If any of the frequency features are different in this generator, overide this method.
        protected override System.Windows.Forms.Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl TabControl = new ConfigurationSubTabControl();

            TabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);

            if (Features.Tuning == true)
            {
                TabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);

                // Nested inside the Tuning check, so the Fast Ignition tab needs both Tuning and
                // FastIgnition to be enabled.
                if (Features.FastIgnition == true)
                {
                    TabControl.AddTab("Fast Ignition", new FastIgnitionControl(this), false);
                }
            }

            return TabControl;
        }

        // If the setup of any variables needs to be changed for any reason, override this method
        protected override void SetupConfigurationVariables()
        {
            base.SetupConfigurationVariables();

            // Runs after the base setup so that the mode list built here replaces the one the base
            // set up.
            SetupIgnitionModes();       
        }
        
        // If setup of the Ignition Modes needs to be changed
        protected virtual void SetupIgnitionModes()
        {
            // Clearing first discards any entries added earlier, so repeated calls rebuild the
            // same list instead of adding to it.
            IgnitionModes.Clear();

            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition == true)
            {
                IgnitionModes.Add(3, "Fast");
            }

        }

        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            // Writes the raw sweep time with no range check and returns the Execute status
            // unchanged; GetFastIgnitionSweepTime reads the same value back.
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0x76);
            CmdData.SubCommand = 0x3E;
            CmdData.WriteUShort(SweepTime);

            return Comm.Execute(CmdData, true);
        }

        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0x76);
            CmdData.SubCommand = 0x3F;
            CmdData.WriteUShort(RampTime);

            return Comm.Execute(CmdData, true);
        }

        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x3E;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            CurrentSweepTime = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }

        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData CmdData = new AECommLibrary.AEBusCmdData(0xF8);
            CmdData.SubCommand = 0x3F;

            int iResult = Comm.Execute(CmdData, true);
            if (iResult != 0)
            {
                return iResult;
            }

            CurrentRampTime = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            return iResult;
        }
    }
}
