using VFP;


namespace VFP.Driver
{
    /// <summary>
    /// Selects the required operational mode of the Generator.
    /// </summary>
    public enum RFAppModeByte
    {
        /// <summary>
        /// The Generator Application software will disable the RF OUTPUT regardless of interlock state, faults or the state of the RF ENABLE bit.
        /// The output of the Generator will be set to the specified power level.
        /// </summary>
        Power = 0x00,

        /// <summary>
        /// During external load matching (using an impedance matching device or a fixed length coaxial cable), the Generator Application software will
        /// disable the RF OUTPUT regardless of interlock state, faults or the RF ENABLE bit.
        /// The generator’s forward power and reflected power is measured and is displayed where “Load” is Forward and “Source” is Reflected
        /// </summary>
        
        Test = 0x02,

        /// <summary>
        /// Cable length emulator mode. Cable length implemented internally.
        /// </summary>
        
        CableLength = 0x03,
    }

    /// <summary>
    /// CEX control bit values.
    /// </summary>
    public enum CexBit
    {
        /// <summary>
        /// 0x00.
        /// </summary>
        Disable = 0x00,

        /// <summary>
        /// 0x80.
        /// </summary>
        Enable = 0x80,
    }


    /// <summary>
    /// Desired setpoint regulation mode.
    /// </summary>
    public enum RegulationModeLong
    {
        /// <summary>
        /// Forward regulation.
        /// </summary>
        
        FORWARD = 0x00,

        /// <summary>
        /// Load regulation.
        /// </summary>
        
        LOAD = 0x02,
    }

    /// <summary>
    /// Control mode options.
    /// </summary>
    public enum ControlModeByte
    {
        /// <summary>
        /// Will not allow user to use front panel control.
        /// </summary>
        
        HOST = 0x02,

        /// <summary>
        /// Will only allow user to use front panel control.
        /// </summary>
        
        USER = 0x04,

        /// <summary>
        /// Available on DeviceNet or EtherCAT BIAS CANs.
        /// </summary>
        
        ANALOG = 0x08,

        /// <summary>
        /// Available only on DeviceNet BIAS CANs.
        /// </summary>
        
        DEVICE_NET = 0x10,

        /// <summary>
        /// Available only on EtherCAT BIAS CANs.
        /// </summary>
        
        ETHER_CAT = 0x20,
    }
}
