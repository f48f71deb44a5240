/*
 * Declares an interface with no members; implementing it adds nothing a class must provide.
 */
namespace VFP.Forms.SweepLog
{
    interface ISweepLog
    {
        
    }
}
