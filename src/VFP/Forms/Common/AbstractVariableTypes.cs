/*
 * Pairs a value last known on the device with a value the user is editing, and on each set runs
 * optional callbacks, including one told whether the two now differ. VariableComplex adds two-way
 * conversion to TConvert, so either value can be read or written in that type. Its default
 * validity check is whether Conversion accepts the user value without throwing.
 */
using System;

namespace VFP.Forms.Common
{
    public class VariableComplex<T, TConvert> : Variable<T>
    {
        public TConvert DeviceValueConverted
        {
            get
            {
                return Conversion(DeviceValue);
            }
            set
            {
                DeviceValue = ReverseConversion(value);
            }
        }

        public TConvert UserValueConverted
        {
            get
            {
                return Conversion(UserValue);
            }
            set
            {
                UserValue = ReverseConversion(value);
            }
        }

        public Func<T, TConvert> Conversion { get; set; }

        public Func<TConvert, T> ReverseConversion { get; set; }

        /// <summary>
        /// A null Conversion also ends in the catch, so UserValueValid reads false until Conversion
        /// is assigned.
        /// </summary>
        public VariableComplex()
        {
            ValidCheck = delegate(T value)
            {
                try
                {
                    Conversion(value);
                }
                catch
                {
                    return false;
                }

                return true;
            };
        }
    }

    public class Variable<T>
    {
        T deviceValue;
        public T DeviceValue {get { return deviceValue; }
            // The field is stored before the callbacks run, so DifferenceCheckedAction receives
            // Different computed from the new value.
            set
            {
                deviceValue = value;

                if (DeviceValueUpdatedAction != null)
                    DeviceValueUpdatedAction(value);

                if (DifferenceCheckedAction != null)
                    DifferenceCheckedAction(Different);
            }
        }

        T userValue;
        public T UserValue {get { return userValue; }
            set
            {
                userValue = value;

                if (UserValueChangedAction != null)
                    UserValueChangedAction(value);

                if (DifferenceCheckedAction != null)
                    DifferenceCheckedAction(Different);
            }
        }

        public Action<T> DeviceValueUpdatedAction { get; set; }
        public Action<T> UserValueChangedAction { get; set; }
        public Action<bool> DifferenceCheckedAction { get; set; }
        public Func<T, bool> ValidCheck { get; set; }

        /// <summary>
        /// Calls Equals on deviceValue, so for a reference T the device value must be non-null
        /// whenever this is read.
        /// </summary>
        public bool Different { get { return !deviceValue.Equals(userValue); } }
        public bool UserValueValid { get { return ValidCheck(userValue); } }

        /// <summary>
        /// Goes through the DeviceValue setter, so DeviceValueUpdatedAction fires and
        /// DifferenceCheckedAction receives Different for the now-equal pair.
        /// </summary>
        public void UserValueSent()
        {
            DeviceValue = UserValue;
        }
    }
}
