/*
 * Provides the number of external feedback inputs, as a UInt32, for each UInt16 externalReg
 * selector.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.UserCard
{
    public interface IUserCardConfiguration
    {
        int SetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, UInt32 num);
        int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num);
    }
}
