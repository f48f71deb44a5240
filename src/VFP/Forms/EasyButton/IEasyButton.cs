/*
 * Declares an empty interface with no members, so implementing it asks nothing of a class.
 */
namespace VFP.Forms.EasyButton
{
    interface IEasyButton
    {
    }
}
