using System;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Recipe regulation mode.
        /// </summary>
        
        public abstract byte RecipeRegulationMode { get; set; }

        /// <summary>
        /// Recipe control mode.
        /// </summary>
        
        public abstract byte RecipeControlMode { get; set; }

        /// <summary>
        /// Forward DAC value.
        /// </summary>
        
        public abstract UInt16 RecipeDACA { get; set; }

        /// <summary>
        /// Reflected DAC value.
        /// </summary>
        
        public abstract UInt16 RecipeDACB { get; set; }

        /// <summary>
        /// DC supply voltage.
        /// </summary>
        
        public abstract UInt16 RecipeVoltage { get; set; }

        /// <summary>
        /// DC supply current.
        /// </summary>
        
        public abstract UInt16 RecipeCurrent { get; set; }

        /// <summary>
        /// Reverts to the DACs of the specified recipe no.
        /// </summary>
        
        public abstract UInt16 RecipeDefaultDACsByte { set; }
    }
}
