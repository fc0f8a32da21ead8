using System;

namespace FenroVio.Utilities
{
    /// <summary>
    /// Provides an attribute that can be applied to properties in a struct or class that is annotated with <see cref="BitFieldNumberOfBitsAttribute"/> to
    /// indicate the bits that the property will be mapped to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class BitFieldInfoAttribute : Attribute
    {
        /// <summary>
        /// Instantiates a new <see cref="BitFieldInfoAttribute"/> to indicate the bits that the property will be mapped to.
        /// </summary>
        /// <param name="offset">The offset in bits in a bit field for the start of the property.</param>
        /// <param name="length">The length in bits of the property in a bit field.</param>
        public BitFieldInfoAttribute(byte offset, byte length)
        {
            // Offset and length are not checked here; the extension methods only shift and mask
            // inside 16 bits, so offset plus length should stay at or below 16.
            Offset = offset;
            Length = length;
        }

        /// <summary>
        /// Gets the offset in bits in a bit field for the start of the property.
        /// </summary>
        /// <value>An <see cref="byte"/>.</value>
        public byte Offset { get; private set; }

        /// <summary>
        /// Gets the length in bits of the property in a bit field.
        /// </summary>
        /// <value>An <see cref="byte"/>.</value>
        public byte Length { get; private set; }
    }
}
