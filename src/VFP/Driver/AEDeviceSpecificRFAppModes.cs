using System;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        
        /// <summary>
        /// These are raw bytes. The enums above give their encodings, for example Enable is 0x80
        /// for the CEX bit.
        /// </summary>
        public abstract byte RFAppMode { get; set; }         
        
        public abstract Boolean CexEnabled { get; set; }     
        
        public abstract Decimal CexFrequency { get; set; }   
        
        public abstract byte RegulationMode { get; set; }    
        /// <summary>
        /// This holds a ControlModeByte value, which is a single bit such as HOST 0x02 or USER
        /// 0x04, not a sequential index.
        /// </summary>
        public abstract byte ControlMode { get; set; }       
    }
}
