/*
 * Shows and edits three pulsing settings of a device: pulse mode, master/slave mode and memory
 * mode. Each setting is held in a VariableComplex that pairs the combo-box index with the device's
 * ushort code through Conversion and ReverseConversion delegates. Read pulls values from the
 * device into those holders, whose DeviceValueUpdatedAction sets the combo box and raises
 * ValuesUpdated. A combo change stores the user value and sends it at once, and Send does the same
 * for all three in one pass. The device's PulseArcModeChanged event enables the master/slave and
 * memory boxes only for pulse codes 1 or 3 and then re-reads everything, and OnHandleDestroyed
 * removes that subscription.
 */
using System;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
   /// <summary>
   /// Control used to Pulsing Mode.
   /// </summary>
   public partial class PulsingModeControl : UserControl, IConfigurationPageControl
   {
      #region Properties
      /// <summary>
      /// Null when the parameterless constructor is used; Read, Send and the handlers call it
      /// without a null check.
      /// </summary>
      protected IPulsingMode Device { get; set; }

      /// <summary>
      /// Indicates if UI has unsent user required changes.
      /// </summary>
      public virtual bool UserValuesDifferent
      {
         get
         {
            // && binds tighter than ||, so this is true when any one of the three holders differs
            // from the device and holds a valid user value.
            if (   PulseMode.Different && PulseMode.UserValueValid ||
                   MasterSlaveMode.Different && MasterSlaveMode.UserValueValid ||
                   MemoryMode.Different && MemoryMode.UserValueValid
               )
            {
               return true;
            }
            else
            {
               return false;
            }
         }
      }

      /// <summary>
      /// Always false for this control, which sends user changes to the device.
      /// </summary>
      public virtual bool ReadOnly
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// The int side is the combo-box SelectedIndex; the ushort side is the code passed to the
      /// device Get/Set calls.
      /// </summary>
      public VariableComplex<int, ushort> PulseMode { get; } = new VariableComplex<int, ushort>();
      public VariableComplex<int, ushort> MasterSlaveMode { get; } = new VariableComplex<int, ushort>();
      public VariableComplex<int, ushort> MemoryMode { get; } = new VariableComplex<int, ushort>();

      /// <summary>
      /// Notifies a parent that device values were updated.
      /// </summary>
      public event EventHandler ValuesUpdated;
      #endregion

      #region EventInvoker
      /// <summary>
      /// Notifies a parent that device values were updated.
      /// </summary>
      protected virtual void OnValuesUpdated()
      {
         ValuesUpdated?.Invoke(this, new EventArgs());
      }
      #endregion

      #region Constructor
      public PulsingModeControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The device event and all three conversion pairs are wired before the status check at the
      /// end, so the first Read already finds the actions and conversions in place.
      /// </summary>
      public PulsingModeControl(IPulsingMode device)
      {
         InitializeComponent();

         this.Device = device;

         // Event: Pulse Mode
         Device.PulseArcModeChanged += Device_PulseArcModeChanged;

         // Support Dual
         if (Device.Features.DualPulsing)
         {
            // Becomes index 2, which Conversion maps to device code 3.
            PulsingModeComboBox.Items.Add("Dual Pulsing");
         }

         PulseMode.DeviceValueUpdatedAction = delegate (int value)
         {
            PulsingModeComboBox.SelectedIndex = value;
            OnValuesUpdated();
         };
         // Builds the new font from the current one so only the style changes: bold while the
         // shown value differs from the device, regular otherwise.
         PulseMode.DifferenceCheckedAction = delegate (bool different)
         {
            PulsingModeComboBox.Font = different ? new System.Drawing.Font(PulsingModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PulsingModeComboBox.Font, System.Drawing.FontStyle.Regular);
         };
         // Index to device code: 0→0, 1→1, 2→3 (Dual Pulsing); any other index, including -1 for
         // no selection, throws.
         PulseMode.Conversion = delegate (int value)
         {
            switch (value)
            {
               case 0:
                  return (ushort)0;
               case 1:
                  return (ushort)1;
               case 2:
                  return (ushort)3;
               default:
                  throw new Exception();
            }
         };
         // Device code to index: 1→1, 3→2, and any other code falls back to index 0, so an unknown
         // code shows as Disabled.
         PulseMode.ReverseConversion = delegate (ushort value)
         {
            switch (value)
            {
               case 1:
                  return 1;
               case 3:
                  return 2;
               default:
                  return 0;
            }
         };

         MasterSlaveMode.DeviceValueUpdatedAction = delegate (int value)
         {
            MasterSlaveModeComboBox.SelectedIndex = value;
            OnValuesUpdated();
         };
         MasterSlaveMode.DifferenceCheckedAction = delegate (bool different)
         {
            MasterSlaveModeComboBox.Font = different ? new System.Drawing.Font(MasterSlaveModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(MasterSlaveModeComboBox.Font, System.Drawing.FontStyle.Regular);
         };
         // Index 0 (Master) becomes device code 1 and index 1 (Slave) becomes code 2.
         MasterSlaveMode.Conversion = delegate (int value)
         {
            return (ushort)((ushort)value + 1);
         };
         // Subtracts 1, so device code 2 gives index 1 (Slave).
         MasterSlaveMode.ReverseConversion = delegate (ushort value)
         {
            return (int)value - 1;
         };

         MemoryMode.DeviceValueUpdatedAction = delegate (int value)
         {
            MemoryModeComboBox.SelectedIndex = value;
            OnValuesUpdated();
         };
         MemoryMode.DifferenceCheckedAction = delegate (bool different)
         {
            MemoryModeComboBox.Font = different ? new System.Drawing.Font(MemoryModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(MemoryModeComboBox.Font, System.Drawing.FontStyle.Regular);
         };
         // RAM and NVRAM map directly to codes 0 and 1; Convert.ToUInt16 throws OverflowException
         // for a negative index.
         MemoryMode.Conversion = delegate (int value)
         {
            return Convert.ToUInt16(value);
         };
         MemoryMode.ReverseConversion = delegate (ushort value)
         {
            return value;
         };

         // Sets the initial enabled state of the dependent boxes from the device's current pulse
         // mode and, for code 1 or 3, loads all values.
         Device_PulseArcModeChanged(this, new EventArgs());
      }
      #endregion

      #region Interface Methods
      /// <summary>
      /// Read all values from the device and update UI.
      /// </summary>
      public virtual void Read()
      {
         ushort pulseModeDeviceValue;
         // A nonzero result leaves the holder unchanged, so each setting is read independently of
         // whether the others succeed.
         int deviceCommandResult = Device.GetPulseArcManagementMode(out pulseModeDeviceValue);
         if (deviceCommandResult == 0)
         {
            PulseMode.DeviceValueConverted = pulseModeDeviceValue;
         }

         ushort masterSlaveModeDeviceValue;
         deviceCommandResult = Device.GetPulseMasterSlaveMode(out masterSlaveModeDeviceValue);
         if (deviceCommandResult == 0)
         {
            MasterSlaveMode.DeviceValueConverted = masterSlaveModeDeviceValue;
         }

         ushort memoryModeDeviceValue;
         deviceCommandResult = Device.GetPulseMemoryMode(out memoryModeDeviceValue);
         if (deviceCommandResult == 0)
         {
            MemoryMode.DeviceValueConverted = memoryModeDeviceValue;
         }
      }

      /// <summary>
      /// Send all editable values to the device.
      /// </summary>
      public virtual void Send()
      {
         // Pulse Mode
         if (PulseMode.Different && PulseMode.UserValueValid)
         {
            // UserValueSent is called only when the device reports 0; otherwise the holder is left
            // as it was, so a later Send or selection can try again.
            int deviceCommandResult = Device.SetPulseArcManagementMode(PulseMode.UserValueConverted);
            if (deviceCommandResult == 0)
            {
               PulseMode.UserValueSent();
            }
         }

         // Master/Slave Mode
         if (MasterSlaveMode.Different && MasterSlaveMode.UserValueValid)
         {
            int deviceCommandResult = Device.SetPulseMasterSlaveMode(MasterSlaveMode.UserValueConverted);
            if (deviceCommandResult == 0)
            {
               MasterSlaveMode.UserValueSent();
            }
         }

         // Memory Mode
         if (MemoryMode.Different && MemoryMode.UserValueValid)
         {
            int deviceCommandResult = Device.SetPulseMemoryMode(MemoryMode.UserValueConverted);
            if (deviceCommandResult == 0)
            {
               MemoryMode.UserValueSent();
            }
         }
      }

      /// <summary>
      /// Indicates if UI has unsent user required changes.
      /// </summary>
      /// <returns></returns>
      public virtual bool ValuesAreDifferent()
      {
         return UserValuesDifferent;
      }
      #endregion

      #region Event Handlers
      protected virtual void PulsingComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Setting SelectedIndex inside DeviceValueUpdatedAction also raises this handler, so
         // device reads pass through here too; the write below happens only when the holder
         // reports Different and UserValueValid.
         PulseMode.UserValue = PulsingModeComboBox.SelectedIndex;

         if (PulseMode.Different && PulseMode.UserValueValid)
         {
            int deviceCommandResult = Device.SetPulseArcManagementMode(PulseMode.UserValueConverted);
            if (deviceCommandResult == 0)
            {
               PulseMode.UserValueSent();
            }
         }
      }

      protected virtual void MasterSlaveComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         MasterSlaveMode.UserValue = MasterSlaveModeComboBox.SelectedIndex;

         if (MasterSlaveMode.Different && MasterSlaveMode.UserValueValid)
         {
            int deviceCommandResult = Device.SetPulseMasterSlaveMode(MasterSlaveMode.UserValueConverted);
            if (deviceCommandResult == 0)
            {
               MasterSlaveMode.UserValueSent();
            }
         }
      }

      protected virtual void MemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         MemoryMode.UserValue = MemoryModeComboBox.SelectedIndex;

         if (MemoryMode.Different && MemoryMode.UserValueValid)
         {
            int deviceCommandResult = Device.SetPulseMemoryMode(MemoryMode.UserValueConverted);
            if (deviceCommandResult == 0)
            {
               MemoryMode.UserValueSent();
            }
         }
      }

      /// <summary>
      /// Codes 1 and 3 are the ones the pulse-mode conversion gives for Single and Dual Pulsing;
      /// only then are the master/slave and memory boxes enabled, and Read refreshes all three
      /// values including the pulse mode.
      /// </summary>
      protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
      {
         if (Device.PulseArcMode == 1 ||
             Device.PulseArcMode == 3
         )
         {
            MasterSlaveModeComboBox.Enabled = true;
            MemoryModeComboBox.Enabled = true;

            Read();
         }
         else
         {
            MasterSlaveModeComboBox.Enabled = false;
            MemoryModeComboBox.Enabled = false;
         }
      }
      #endregion

      /// <summary>
      /// Removes the handler added in the constructor so the device no longer calls into this
      /// control; Device is null after the parameterless constructor, hence the check.
      /// </summary>
      protected override void OnHandleDestroyed(EventArgs e)
      {
         if (Device != null)
         {
            // Event: Pulse Mode Changed
            Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
         }
         base.OnHandleDestroyed(e);
      }
   }
}
