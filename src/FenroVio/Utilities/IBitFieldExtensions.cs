using System;
using System.Reflection;

namespace FenroVio.Utilities
{
    /// <summary>
    /// Provides some generic extension methods for structs or classes that derive from <see cref="IBitField"></see>.
    /// </summary>
    public static class IBitFieldExtensions
    {
        /// <summary>
        /// Generates a <see cref="UInt16"/> that represents the value of this bit field with all of this bit field's members updated with their current values.
        /// </summary>
        /// <param name="obj">The object to extend.</param>
        public static ushort ToUInt16(this IBitField obj)
        {
            // A null object packs to 0, and only properties that carry BitFieldInfo contribute
            // bits.
            ushort bitFieldInt = 0x0;
            if (obj == null)
                return bitFieldInt;
            foreach (var prop in obj.GetType().GetProperties())
            {
                var info = prop.GetCustomAttribute(typeof(BitFieldInfoAttribute)) as BitFieldInfoAttribute;
                if (info != null)
                {
                    ushort mask = 0x0;
                    for (byte i = 0; i < info.Length; i++)
                    {
                        mask |= (ushort)(1 << i);
                    }

                    UInt16 val;

                    try
                    {
                        // Negative signed values overflow here, so the fallback reinterprets them
                        // as two's complement; for example -1 becomes 0xFFFF, and the mask then
                        // trims it to the field width.
                        val = Convert.ToUInt16(prop.GetValue(obj));
                    }
                    catch (OverflowException)
                    {
                        val = (UInt16)Convert.ToInt16(prop.GetValue(obj));
                    }

                    // Fields are ORed in without clearing, so overlapping fields merge their bits.
                    bitFieldInt |= (ushort)((val & mask) << info.Offset);
                }
            }

            return bitFieldInt;
        }

        /// <summary>
        /// Updates all the members in this bit field object with values from <paramref name="value"/>,
        /// treating <paramref name="value"/> as an unsigned 16-bit number.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void UpdateFromUInt16(this IBitField obj, ushort value)
        {
            // Read-only properties are skipped; a masked value too big for the property type makes
            // ChangeType throw.
            foreach (var prop in obj.GetType().GetProperties())
            {
                var info = prop.GetCustomAttribute(typeof(BitFieldInfoAttribute)) as BitFieldInfoAttribute;
                if (info != null && prop.CanWrite)
                {
                    UInt16 mask = (UInt16) (Math.Pow(2, info.Length) - 1);
                    object propVal = Convert.ChangeType((value >> info.Offset) & mask, prop.PropertyType);
                    prop.SetValue(obj, propVal);
                }
            }
        }

        /// <summary>
        /// Updates all the members in this bit field object with values from <paramref name="value"/>,
        /// treating <paramref name="value"/> as a signed 16-bit number.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void UpdateFromInt16(this IBitField obj, short value)
        {
            foreach (var prop in obj.GetType().GetProperties())
            {
                var info = prop.GetCustomAttribute(typeof(BitFieldInfoAttribute)) as BitFieldInfoAttribute;
                if (info != null && prop.CanWrite)
                {
                    // The mask is positive, so the result is never negative and a signed field is
                    // not sign-extended; a 4-bit field holding 0xF yields 15, not -1.
                    UInt16 mask = (UInt16)(Math.Pow(2, info.Length) - 1);
                    object propVal = Convert.ChangeType((short)((value >> info.Offset) & mask), prop.PropertyType);
                    prop.SetValue(obj, propVal);
                }
            }
        }

        /// <summary>
        /// Convenience method that creates an instance of <typeparamref name="T"/> and initializes
        /// the values of its members to the values of <paramref name="value"/>.
        /// </summary>
        /// <typeparam name="T">The bit field type to instantiate.</typeparam>
        /// <param name="value">The packed representation of the new bit field.</param>
        public static T CreateBitField<T>(ushort value) where T : struct
        {
            // The struct is boxed into an object so SetValue changes this single copy; setting
            // properties on an unboxed T would only change temporary copies.
            object bitField = new T();

            foreach (var prop in bitField.GetType().GetProperties())
            {
                var info = prop.GetCustomAttribute(typeof(BitFieldInfoAttribute)) as BitFieldInfoAttribute;
                if (info != null && prop.CanWrite)
                {
                    ushort mask = (ushort)(Math.Pow(2, info.Length) - 1);
                    object propVal = Convert.ChangeType((value >> info.Offset) & mask, prop.PropertyType);
                    prop.SetValue(bitField, propVal);
                }
            }

            return (T)bitField;
        }
    }
}
