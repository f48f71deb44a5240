/*
 * Edits only the master/slave and memory pulsing settings of a device, with the same
 * VariableComplex holders and index-to-code conversions as the full pulsing control but no
 * pulse-mode selector. Read fills the holders from the device, and their DeviceValueUpdatedAction
 * sets each combo box and raises ValuesUpdated. A combo change or Send writes changed, valid user
 * values back. The constructor neither reads the device nor subscribes to any device event, so
 * nothing is shown until Read is called and both boxes stay enabled whatever the pulse mode.
 */
using System;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
   /// <summary>
   /// Control used to Pulsing Mode.
   /// </summary>
   public partial class PulsingModeMinimalControl : UserControl, IConfigurationPageControl
   {
      #region Properties
      /// <summary>
      /// Null after the parameterless constructor; Read, Send and the selection handlers use it
      /// without a check.
      /// </summary>
      private IPulsingModeMinimal Device { get; set; }

      /// <summary>
      /// Indicates if UI has unsent user required changes.
      /// </summary>
      public virtual bool UserValuesDifferent
      {
         get
         {
            // True when either holder differs from the device and holds a valid user value.
            if (MasterSlaveMode.Different && MasterSlaveMode.UserValueValid ||
                MemoryMode.Different && MemoryMode.UserValueValid)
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
      /// Reported as true here, unlike the full pulsing control, which reports false.
      /// </summary>
      public virtual bool ReadOnly
      {
         get
         {
            return true;
         }
      }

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
      public PulsingModeMinimalControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Only configures the two holders; the designer gives both boxes DropDownList style, so the
      /// user can pick only listed items.
      /// </summary>
      public PulsingModeMinimalControl(IPulsingModeMinimal device)
      {
         InitializeComponent();

         Device = device;

         MasterSlaveMode.DeviceValueUpdatedAction = delegate (int value)
         {
            MasterSlaveModeComboBox.SelectedIndex = value;
            OnValuesUpdated();
         };
         MasterSlaveMode.DifferenceCheckedAction = delegate (bool different)
         {
            MasterSlaveModeComboBox.Font = different ? new System.Drawing.Font(MasterSlaveModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(MasterSlaveModeComboBox.Font, System.Drawing.FontStyle.Regular);
         };
         // Index 0 (Master) becomes device code 1 and index 1 (Slave) becomes code 2; the reverse
         // subtracts 1.
         MasterSlaveMode.Conversion = delegate (int value)
         {
            return (ushort)((ushort)value + 1);
         };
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
         // Index equals code (RAM 0, NVRAM 1); a negative index makes Convert.ToUInt16 throw
         // OverflowException.
         MemoryMode.Conversion = delegate (int value)
         {
            return Convert.ToUInt16(value);
         };
         MemoryMode.ReverseConversion = delegate (ushort value)
         {
            return value;
         };
      }
      #endregion

      #region Interface Methods
      /// <summary>
      /// Read all values from the device and update UI.
      /// </summary>
      public virtual void Read()
      {
         ushort masterSlaveModeDeviceValue;
         // Each Get is checked on its own; a nonzero result leaves that holder untouched.
         int deviceCommandResult = Device.GetPulseMasterSlaveMode(out masterSlaveModeDeviceValue);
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
         // Master/Slave Mode
         if (MasterSlaveMode.Different && MasterSlaveMode.UserValueValid)
         {
            // UserValueSent is called only on a 0 result, so a failed write leaves the holder as
            // it was for a later attempt.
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
      protected virtual void MasterSlaveComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Device reads that set SelectedIndex also land here; writing back depends on Different
         // and UserValueValid.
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
      #endregion
   }
}
