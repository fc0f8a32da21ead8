using System;

namespace FenroVio.Utilities
{
    /// <summary>
    /// Provides a way to indicate the size of a bit field in a custom class that defines a bit field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class BitFieldNumberOfBitsAttribute : Attribute
    {
        /// <summary>
        /// Instantiates a new <see cref="BitFieldNumberOfBitsAttribute"/> to indicate the size of a bit field.
        /// </summary>
        /// <param name="bitCount">The size of the bit field in bits.</param>
        /// <exception cref="ArgumentOutOfRangeException">bitCount</exception>
        public BitFieldNumberOfBitsAttribute(byte bitCount)
        {
            // Only the 1..64 range is checked; the 16-bit extension methods do not read this
            // value.
            if (bitCount < 1 || bitCount > 64) throw new ArgumentOutOfRangeException(nameof(bitCount), bitCount, "The number of bits must be between 1 and 64.");
            BitCount = bitCount;
        }

        /// <summary>
        /// Gets the size of the bit field in bits.
        /// </summary>
        /// <value>A <see cref="byte"/>.</value>
        public byte BitCount { get; private set; }
    }
}
