using System;

namespace VFP.Driver
{
    /// <summary>
    /// Ramping Memory Configuration Modes.
    /// </summary>
    public enum RampingMemoryConfigurationMode
    {
        /// <summary>
        /// Factory Defaults.
        /// </summary>
        FactoryDefaults = 0,

        /// <summary>
        /// No ramping, all GPO instances map into RAM only.
        /// </summary>
        NoRampingAllMapToRamOnly = 1,

        /// <summary>
        /// No ramping, all GPO instances map into NV only.
        /// </summary>
        NoRampingAllMapToNvOnly = 2,

        /// <summary>
        /// No ramping, all GPO instances map into RAM or NV.
        /// </summary>
        NoRampingAllMapToRamOrNv = 3,

        /// <summary>
        /// Implement the forward edge ramping.
        /// </summary>
        ImplementFowardEdgeRamping = 4,

        /// <summary>
        /// Implement falling edge ramping.
        /// </summary>
        ImplementFallingEdgeRamping = 5,

        /// <summary>
        /// Edge ramping with only GPO 2.
        /// </summary>
        EdgeRampingWithOnlyGpo2 = 6,

        /// <summary>
        /// Edge ramping with only GPO 3.
        /// </summary>
        EdgeRampingWithOnlyGpo3 = 7,

        /// <summary>
        /// GPO 2 only RAM, GPO 3 only NV.
        /// </summary>
        Gpo2OnlyRamGpo3OnlyNv = 8,

        /// <summary>
        /// Edge ramping with only GPO 2, GPO 3 only NV.
        /// </summary>
        EdgeRampingWithOnlyGpo2Gpo3OnlyNv = 9,
    }
}
