/*
 * Exposes the AEBusComm object plus an event raised under the name CommObjectChanged.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Forms.Main
{
    public interface IMainVFP
    {
        AEBusComm Comm { get; }

        event EventHandler CommObjectChanged;
    }
}
