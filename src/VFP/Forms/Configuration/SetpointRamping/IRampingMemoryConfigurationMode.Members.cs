/*
 * Extends IRampingMemoryMode with a UInt16 ramping configuration mode set/get pair.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.SetpointRamping
{
    public interface IRampingMemoryConfigurationMode : IRampingMemoryMode
    {
        int SetRampingConfigurationMode(UInt16 mode);
        int GetRampingConfigurationMode(out UInt16 mode);
    }
}
