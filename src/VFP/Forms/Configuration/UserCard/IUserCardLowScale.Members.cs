/*
 * Exposes the user card low scale as a UInt16; the getter fills an out parameter.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.UserCard
{
    public interface IUserCardLowScale
    {
        int GetUserCardLowScale(out UInt16 lowScale);
        int SetUserCardLowScale(UInt16 lowScale);
    }
}
