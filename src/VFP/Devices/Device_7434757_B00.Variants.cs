/*
 * Declares the hardware variants of the 7434757 device as thin subclasses. Each constructor only
 * forwards the bus communication object and parameters to its base, and Device_7434757_B00 is the
 * only variant that changes behavior, by overriding GetDualPulsingTabControl. B30 derives from B00
 * and B40 from B30, so both inherit that override. B10 and B20 derive straight from A00 and keep
 * its version.
 */
using System.Windows.Forms;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Dual Pulsing 
    /// Extended Sweep
    /// </summary>
    class Device_7434757_B00 : Device_7434757_A00
    {
        /// <summary>
        /// Passes both arguments to the A00 constructor unchanged, and no extra state is set up for
        /// this variant.
        /// </summary>
        public Device_7434757_B00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        #region  Configuration GUI
        /// <summary>
        /// Returns the same control type as the A00 method it overrides. B30 and B40 get this
        /// override through inheritance.
        /// </summary>
        protected override Control GetDualPulsingTabControl() { return new DualPulsingParamConsolidatedControl(this); }
        #endregion
    }
    /// <summary>
    /// Extended Sweep 
    /// No Dual Pulsing
    /// </summary>
    class Device_7434757_B10 : Device_7434757_A00
    {
        /// <summary>
        /// B10 adds nothing to A00, so every GUI method comes from the base class.
        /// </summary>
        public Device_7434757_B10(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }
    }
    /// <summary>
    /// 1000 W > 1200 W
    /// No Dual Pulsing
    /// </summary>
    class Device_7434757_B20 : Device_7434757_A00
    {
        /// <summary>
        /// Like B10, B20 only forwards its constructor arguments.
        /// </summary>
        public Device_7434757_B20(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }
    }
    /// <summary>
    /// 2500 W > 3150 W
    /// Dual Pulsing
    /// Extended Sweep
    /// 1000 W > 5000 W GUI Measurement
    /// Penning Sputter Power
    /// </summary>
    class Device_7434757_B30 : Device_7434757_B00
    {
        /// <summary>
        /// Derives from B00 rather than A00, so it uses B00's GetDualPulsingTabControl override.
        /// </summary>
        public Device_7434757_B30(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }
    }
    /// <summary>
    /// 3150 W > 3300 W
    /// Dual Pulsing
    /// Extended Sweep
    /// 1000 W > 5000 W GUI Measurement
    /// Penning Sputter Power
    /// </summary>
    class Device_7434757_B40 : Device_7434757_B30
    {
        /// <summary>
        /// Derives from B30 and, through it, inherits the B00 override.
        /// </summary>
        public Device_7434757_B40(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }
    }
}
