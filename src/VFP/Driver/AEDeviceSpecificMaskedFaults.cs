using System;


namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Control configuration manager bits.
        /// </summary>
        
        public abstract UInt16 nv_maskedfaults_setup { get; set; }
    }
}
