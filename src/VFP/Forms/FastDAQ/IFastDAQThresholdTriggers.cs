/*
 * Extends IFastDAQ with read-only access to the components used for multiple triggers.
 */
namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggers : IFastDAQ
    {
        MultipleTriggerComponents MultipleTriggerComponents { get; } 
    }
}
