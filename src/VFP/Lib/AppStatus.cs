/*
 * Static mutable fields hold the VFPMode, which is None until set, and a UI ISynchronizeInvoke.
 */
using System.ComponentModel;

namespace VFP.Lib
{
    public enum VFPMode { None, Customer, AE, Monitor }

    public static class AppStatus
    {
        public static VFPMode VFP_MODE;
        public static ISynchronizeInvoke UI;
    }
}
