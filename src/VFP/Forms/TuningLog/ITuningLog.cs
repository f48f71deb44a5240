/*
 * Declares a memberless interface; implementers need to provide nothing for it.
 */
namespace VFP.Forms.TuningLog
{
    interface ITuningLog
    {
        
    }
}
