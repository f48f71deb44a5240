/*
 * Extends ISetpointDualLevelPulsing with a MaxCurrentLimit value and a matching change event.
 */
using System;

namespace VFP.Forms.Main.Input
{
    public interface ISetpointDualLevelPulsingCurrentRegulation : ISetpointDualLevelPulsing
    {
        uint MaxCurrentLimit { get; }
        
        event EventHandler MaxCurrentLimitChanged;
    }
}
