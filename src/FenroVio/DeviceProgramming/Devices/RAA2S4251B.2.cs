using FenroVio.Utilities;
using System;
using System.Diagnostics;

namespace FenroVio.DeviceProgramming.Devices
{
    /// <summary>
    /// Structure used for reactive devices such as RAA2S4251B. When there is a SPI read operation, the RAA2S4251B DUT responds with the following values.
    /// </summary>
    public struct RAA2S4251B_OutputMemory
    {
        /// <summary>
        /// Expects at least 64 bytes, laid out as big-endian 16-bit words; a shorter array makes
        /// Array.Copy throw ArgumentException. Offsets 18-27 and 46-61 are not decoded.
        /// </summary>
        public RAA2S4251B_OutputMemory(byte[] bytes)
        {
            Int16 value;
            // One 2-byte scratch buffer is reused for every word. The converter swaps it in place,
            // so it must be refilled from the source before each conversion.
            byte[] dataBytes = new byte[2];

            Array.Copy(bytes, 0, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            // Bytes 0-1 hold the low word of the averaged BrS value; bytes 2-3 hold the high word.
            // They are kept as two separate signed words and are not combined here.
            measAvgBrsLsw = value;

            Array.Copy(bytes, 2, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measAvgBrsMsw = value;

            Array.Copy(bytes, 4, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measAvgT = value;

            Array.Copy(bytes, 6, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measAvgPtat = value;

            Array.Copy(bytes, 8, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measAvgBrsc = value;           
            
            Array.Copy(bytes, 10, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            condRsltBrsGain = value;              
            
            Array.Copy(bytes, 12, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            condRsltBrsOffs = value;              
            
            Array.Copy(bytes, 14, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            condRsltBrsLinear = value;             
            
            Array.Copy(bytes, 16, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            condRsltBrsc = value;              
            
            // The next block starts at offset 28, so the words at 18 through 27 are skipped.
            Array.Copy(bytes, 28, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltBrsLsw = value;

            Array.Copy(bytes, 30, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltBrsMsw = value;

            Array.Copy(bytes, 32, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltBrsAzLsw = value;

            Array.Copy(bytes, 34, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltBrsAzMsw = value;

            Array.Copy(bytes, 36, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltTAz = value;

            Array.Copy(bytes, 38, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltT = value;

            Array.Copy(bytes, 40, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltPtatAz = value;

            Array.Copy(bytes, 42, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltPtat = value;

            Array.Copy(bytes, 44, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            measRsltBrsc = value;

            // Offset 62 is the last word of the 64-byte block and carries the failure-status
            // bitfield.
            Array.Copy(bytes, 62, dataBytes, 0, 2);
            ConvertBigEndianBytesToInt16(dataBytes, out value);
            // A struct constructor must assign every readonly field before it returns, so the
            // status field is set to its default first.
            failureStatus = default;
            // The signed word is reinterpreted as unsigned so that bit 15 maps to CompStatus. For
            // example, -32768 becomes 0x8000.
            FailureStatus.UpdateFromUInt16((UInt16)value);

        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measAvgBrsLsw;
        /// <summary>
        /// The averaged sense output data of the BrS front-end subsystem (LSW bits 15-0).
        /// </summary>
        public Int16 MeasAvgBrsLsw => measAvgBrsLsw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measAvgBrsMsw;
        /// <summary>
        /// The averaged sense output data of the BrS front-end subsystem (MSW bits 31-16).
        /// </summary>
        public Int16 MeasAvgBrsMsw => measAvgBrsMsw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Int16 measAvgT;
        /// <summary>
        /// The averaged sense output data of the temperature Tp front-end subsystem.
        /// </summary>
        public Int16 MeasAvgT => measAvgT;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measAvgPtat;
        /// <summary>
        /// The averaged sense output data of the temperature PTAT front-end subsystem.
        /// </summary>
        public Int16 MeasAvgPtat => measAvgPtat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measAvgBrsc;
        /// <summary>
        /// The averaged sense output data of BrSc front-end subsystem
        /// </summary>
        public Int16 MeasAvgBrsc => measAvgBrsc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 condRsltBrsGain;
        /// <summary>
        /// The calculated conditional result for the BrS front-end gain coefficient (GDBG).
        /// </summary>
        public Int16 CondRsltBrsGain => condRsltBrsGain;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 condRsltBrsOffs;
        /// <summary>
        /// The calculated conditional result for the BrS front-end offset coefficient (DDBG).
        /// </summary>
        public Int16 CondRsltBrsOffs => condRsltBrsOffs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 condRsltBrsLinear;
        /// <summary>
        /// The calculated conditional result for the BrS front-end linear gain output coefficient (GLIN_BRG).
        /// </summary>
        public Int16 CondRsltBrsLinear => condRsltBrsLinear;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 condRsltBrsc;
        /// <summary>
        /// The calculated conditional result for the BrSc gain output coefficient (GDBG_c).
        /// </summary>
        public Int16 CondRsltBrsc => condRsltBrsc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltBrsLsw;
        /// <summary>
        /// Primary data BrS (LSW bits 15 - 0).
        /// </summary>
        public Int16 MeasRsltBrsLsw => measRsltBrsLsw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltBrsMsw;
        /// <summary>
        /// Primary data BrS (MSW bits 31 - 16).
        /// </summary>
        public Int16 MeasRsltBrsMsw => measRsltBrsMsw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltBrsAzLsw;
        /// <summary>
        /// Auto zero correction value of BrS for each measuring cycle (LSW bits 15-0).
        /// </summary>
        public Int16 MeasRsltBrsAzLsw => measRsltBrsAzLsw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltBrsAzMsw;
        /// <summary>
        /// Auto zero correction value of BrS for each measuring cycle (MSW bits 31-16).
        /// </summary>
        public Int16 MeasRsltBrsAzMsw => measRsltBrsAzMsw;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltTAz;
        /// <summary>
        /// Auto zero correction value of Tp for each measuring cycle.
        /// </summary>
        public Int16 MeasRsltTAz => measRsltTAz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltT;
        /// <summary>
        /// Digital output value of the temperature Tp front-end subsystem.
        /// </summary>
        public Int16 MeasRsltT => measRsltT;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltPtatAz;
        /// <summary>
        /// Auto zero correction value of PTAT for each measuring cycle.
        /// </summary>
        public Int16 MeasRsltPtatAz => measRsltPtatAz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltPtat;
        /// <summary>
        /// Digital output value of the temperature PTAT front-end subsystem.
        /// </summary>
        public Int16 MeasRsltPtat => measRsltPtat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Int16 measRsltBrsc;
        /// <summary>
        /// Digital output value of the BrSc front-end subsystem.
        /// </summary>
        public Int16 MeasRsltBrsc => measRsltBrsc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly FailureStatus_t failureStatus;
        /// <summary>
        /// ASIC failure status flags.
        /// </summary>
        public FailureStatus_t FailureStatus => failureStatus;

        /// <summary>
        /// Turns two big-endian bytes into a signed 16-bit value whatever the host byte order. For
        /// example, 0x12,0x34 gives 4660, and 0xFF,0xFE gives -2. Only bytes[0] and bytes[1] are
        /// read, and the caller's array is reordered in place.
        /// </summary>
        private static void ConvertBigEndianBytesToInt16(byte[] bytes, out Int16 value)
        {
            // BitConverter reads in host order, so on little-endian hosts the bytes are swapped
            // first to keep the big-endian reading.
            if (BitConverter.IsLittleEndian)
            {
                byte b = bytes[0];
                byte b2 = bytes[1];
                bytes[0] = b2;
                bytes[1] = b;
            }
            value = BitConverter.ToInt16(bytes, 0);
        }
    }


    /// <summary>
    /// Contains D0-D5 IfcFailureStatus address = 0Fh bitfield.
    /// </summary>
    [BitFieldNumberOfBits(16)]
    public struct FailureStatus_t : IBitField
    {
        /// <summary>
        /// ADC Compensation subsystem RRSP
        /// </summary>
        [BitFieldInfo(15, 1)]
        public Boolean CompStatus { get; private set; }

        /// <summary>
        /// CHop Clock subsystem RRSP
        /// </summary>
        [BitFieldInfo(14, 1)]
        public Boolean ChippStatus { get; private set; }

        /// <summary>
        /// Coefficient Saturation subsystem RRSP
        /// </summary>
        [BitFieldInfo(13, 1)]
        public Boolean CsatStatus { get; private set; }

        /// <summary>
        /// ADC Range and Sample-and-Hold subsystem RRSP.
        /// </summary>
        [BitFieldInfo(12, 1)]
        public Boolean AdcRngShStatus { get; private set; }

        /// <summary>
        /// Brsc Second Channel front-end subsystem RRSP.
        /// </summary>
        [BitFieldInfo(8, 1)]
        public Boolean Brsc2Status { get; private set; }

        /// <summary>
        /// Brsc front-end subsystem RRSP.
        /// </summary>
        [BitFieldInfo(7, 1)]
        public Boolean BrscStatus { get; private set; }

        /// <summary>
        /// Tptat Range coefficient process / data check.
        /// </summary>
        [BitFieldInfo(4, 1)]
        public Boolean PtatRngStatus { get; private set; }

        /// <summary>
        /// Tp Range coefficient process / data check.
        /// </summary>
        [BitFieldInfo(3, 1)]
        public Boolean TRngStatus { get; private set; }

        /// <summary>
        /// Tp Raw Range coefficient process / data check
        /// </summary>
        [BitFieldInfo(2, 1)]
        public Boolean TRawRngStatus { get; private set; }

        /// <summary>
        /// Brs Range coefficient process / data check
        /// </summary>
        [BitFieldInfo(1, 1)]
        public Boolean BrsRngStatus { get; private set; }

        /// <summary>
        /// Brs Raw Range coefficient process / data check
        /// </summary>
        [BitFieldInfo(0, 1)]
        public Boolean BrsRawRngStatus { get; private set; }
    }
}
