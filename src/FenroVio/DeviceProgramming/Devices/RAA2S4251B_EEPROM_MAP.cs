/*
 * Keeps an in-memory image of 58 sixteen-bit application configuration words, one slot per word in
 * RegisterMap, and exposes each word through a typed struct whose attributes give every field's
 * lowest bit and width. Most words map to exactly one struct. Several raw GenericField slots are
 * shared by two to four views whose getters and setters shift and mask the word by hand, so
 * writing one view replaces the bits of the others. toArray16bit and toArray8bit serialise the
 * slots in index order as big-endian word pairs, setFromArray8bit loads them back, and
 * GetFreeMemory and SetFreeMemory move nine user words as a block. UpdateSignature derives a
 * checksum from the first fifteen words and keeps it outside RegisterMap, so it must be called
 * after those registers are final and is never part of the serialised arrays.
 */
using System;
using System.Linq;
using System.Text;
using FenroVio.Utilities;

namespace FenroVio.DeviceProgramming.Devices
{
    public class RAA2S4251B_EEPROM_MAP
    {
        /// <summary>
        /// Number of slots in RegisterMap, 0x3A = 58, which makes a full byte image 116 bytes; slot
        /// indices run from 0x00 to 0x39 and the checksum word is not among them.
        /// </summary>
        public const int NumApplicationConfigRegisters = 0x3A;

        /// <summary>
        /// Raw whole-word register used for slots 0x22 to 0x26 and 0x29, whose contents several
        /// differently typed views decode with their own shifts and masks.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct GenericField : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt16 Value { get; set; }
        }

        /// <summary>
        /// In every struct the first BitFieldInfo number is the field's lowest bit and the second
        /// its width, as the hand-written getters for shared words confirm; here 4+5+1+3+3 bits
        /// fill the word from bit 15 down to bit 0.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct RefAdj_t : IBitField
        {
            /// <summary>
            /// C# code outside the struct cannot assign fields with a private setter, so a caller
            /// changing only OscFreqSel keeps whatever trim values were loaded into the word.
            /// </summary>
            [BitFieldInfo(12, 4)]
            public UInt32 AfebgAdj { get; private set; }

            [BitFieldInfo(7, 5)]
            public UInt32 OscAdj { get; private set; }

            [BitFieldInfo(6, 1)]
            public UInt32 OscFreqSel { get; set; }

            [BitFieldInfo(3, 3)]
            public UInt32 BiasTcAd { get; private set; }

            [BitFieldInfo(0, 3)]
            public UInt32 BiasAdj { get; private set; }
        }

        /// <summary>
        /// Nine fields cover all 16 bits; the two lowest enable bits have private setters and keep
        /// their loaded values.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct ApplCfg_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 BrsSupCfg { get; set; }

            [BitFieldInfo(11, 3)]
            public UInt32 AdcLsbClkDivSel { get; set; }

            [BitFieldInfo(8, 3)]
            public UInt32 AdcMsbClkDivSel { get; set; }

            [BitFieldInfo(6, 2)]
            public UInt32 OutbufCurLimGndAdj { get; set; }

            [BitFieldInfo(4, 2)]
            public UInt32 OutbufCurLimVddeAdj { get; set; }

            [BitFieldInfo(3, 1)]
            public UInt32 OscSsMd { get; set; }

            [BitFieldInfo(2, 1)]
            public UInt32 OscSsEna { get; set; }

            [BitFieldInfo(1, 1)]
            public UInt32 AfebgOcEna { get; private set; }

            [BitFieldInfo(0, 1)]
            public UInt32 PgaOcEna { get; private set; }
        }

        /// <summary>
        /// Two identical byte layouts: the Ts2 fields occupy bits 8 to 15 and the Ts1 fields bits 0
        /// to 7, each split into four 2-bit fields.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct TsCfg_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 Ts2SupSel { get; set; }

            [BitFieldInfo(12, 2)]
            public UInt32 Ts2RpAdj { get; set; }

            [BitFieldInfo(10, 2)]
            public UInt32 Ts2CurAdj { get; set; }

            [BitFieldInfo(8, 2)]
            public UInt32 Ts2Md { get; set; }

            [BitFieldInfo(6, 2)]
            public UInt32 Ts1SupSel { get; set; }

            [BitFieldInfo(4, 2)]
            public UInt32 Ts1RpAdj { get; set; }

            [BitFieldInfo(2, 2)]
            public UInt32 Ts1CurAdj { get; set; }

            [BitFieldInfo(0, 2)]
            public UInt32 Ts1Md { get; set; }
        }

        /// <summary>
        /// Bit 9 and bits 3 to 7 are reserved; as private get-only properties they offer no public
        /// way to read or set those bits.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct MeasCyclCfg_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 MainMeasRepRate { get; set; }

            [BitFieldInfo(12, 2)]
            public UInt32 BrscMeasAdcLsbRslExt { get; set; }

            [BitFieldInfo(11, 1)]
            public UInt32 DiagGroupEna { get; set; }

            [BitFieldInfo(10, 1)]
            public UInt32 TGroupEna { get; set; }

            [BitFieldInfo(9, 1)]
            private UInt32 Reserved2 { get; }

            [BitFieldInfo(8, 1)]
            public UInt32 BrsAzMeasTimeSetToAuxMeasTime { get; set; }

            [BitFieldInfo(3, 5)]
            private UInt32 Reserved1 { get; }

            [BitFieldInfo(2, 1)]
            public UInt32 BrscMeasEna { get; set; }

            [BitFieldInfo(1, 1)]
            public UInt32 PtatMeasEna { get; set; }

            [BitFieldInfo(0, 1)]
            public UInt32 TMeasEna { get; set; }
        }

        /// <summary>
        /// Bit 0 is reserved; the PGA chop frequency takes bits 1 and 2 and the three resolution
        /// fields fill bits 8 to 15.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsMeas_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 BrsMeasAdcLsb2Rsl { get; set; }

            [BitFieldInfo(11, 3)]
            public UInt32 BrsMeasAdcLsbRsl { get; set; }

            [BitFieldInfo(8, 3)]
            public UInt32 BrsMeasAdcMsbRsl { get; set; }

            [BitFieldInfo(6, 2)]
            public UInt32 BrsMeasAdcMsbPreLen { get; set; }

            [BitFieldInfo(4, 2)]
            public UInt32 BrsMeasAdcRngShSel { get; set; }

            [BitFieldInfo(3, 1)]
            public UInt32 BrsMeasPgaChopBrkLen { get; set; }

            [BitFieldInfo(1, 2)]
            public UInt32 BrsMeasPgaChopFreq { get; set; }

            [BitFieldInfo(0, 1)]
            private UInt32 Reserved { get; }
        }

        /// <summary>
        /// Uses every bit: a 7-bit select at bits 9 to 15 (0 to 127), a 5-bit gain select at bits 1
        /// to 5 (0 to 31) and single bits at 8 and 0.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsMeas2_t : IBitField
        {
            [BitFieldInfo(9, 7)]
            public UInt32 BrsMeasPgaXsocSel { get; set; }

            [BitFieldInfo(8, 1)]
            public UInt32 BrsMeasPgaXsocEna { get; set; }

            [BitFieldInfo(6, 2)]
            public UInt32 BrsMeasAdcRefSel { get; set; }

            [BitFieldInfo(1, 5)]
            public UInt32 BrsMeasPgaGainSel { get; set; }

            [BitFieldInfo(0, 1)]
            public UInt32 BrsMeasInPol { get; set; }
        }

        /// <summary>
        /// Bit 7 is reserved; the remaining fields cover the other fifteen bits.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct TMeas_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 TMeasAdcLsb2Rsl { get; set; }

            [BitFieldInfo(11, 3)]
            public UInt32 TMeasAdcLsbRsl { get; set; }

            [BitFieldInfo(8, 3)]
            public UInt32 TMeasAdcMsbRsl { get; set; }

            [BitFieldInfo(7, 1)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(6, 1)]
            public UInt32 TMeasAfebgBufCmSel { get; set; }

            [BitFieldInfo(5, 1)]
            public UInt32 TMeasAfebgBufGainSel { get; set; }

            [BitFieldInfo(4, 1)]
            public UInt32 TMeasAdcCvdNEna { get; set; }

            [BitFieldInfo(2, 2)]
            public UInt32 TMeasAdcRngShSel { get; set; }

            [BitFieldInfo(0, 2)]
            public UInt32 TMeasAdcRefSel { get; set; }
        }

        /// <summary>
        /// Four selectors fill the word: 3 bits at bit 13, 5 bits at bit 8 and two 4-bit
        /// multiplexer selects at bits 4 and 0.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct TMeas2_t : IBitField
        {
            [BitFieldInfo(13, 3)]
            public UInt32 TMeasAfedacSel { get; set; }

            [BitFieldInfo(8, 5)]
            public UInt32 TMeasPgaGainSel { get; set; }

            [BitFieldInfo(4, 4)]
            public UInt32 TMeasAfemuxPSel { get; set; }

            [BitFieldInfo(0, 4)]
            public UInt32 TMeasAfemuxNSel { get; set; }
        }

        /// <summary>
        /// Bits 6, 7 and 0 are reserved; the chop and pre-length fields use bits 1 to 5.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct AuxMeas_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 AuxMeasAdcLsb2Rsl { get; set; }

            [BitFieldInfo(11, 3)]
            public UInt32 AuxMeasAdcLsbRsl { get; set; }

            [BitFieldInfo(8, 3)]
            public UInt32 AuxMeasAdcMsbRsl { get; set; }

            [BitFieldInfo(6, 2)]
            private UInt32 Reserved2 { get; }

            [BitFieldInfo(4, 2)]
            public UInt32 AuxTMeasAdcMsbPreLen { get; set; }

            [BitFieldInfo(3, 1)]
            public UInt32 AuxTMeasPgaChopBrkLen { get; set; }

            [BitFieldInfo(1, 2)]
            public UInt32 AuxTMeasPgaChopFreq { get; set; }

            [BitFieldInfo(0, 1)]
            private UInt32 Reserved { get; }
        }

        /// <summary>
        /// Two 4-bit thresholds in the upper byte, two 2-bit load fields in bits 4 to 7, and a
        /// 4-bit gain select in the low nibble.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrscMeas_t : IBitField
        {
            [BitFieldInfo(12, 4)]
            public UInt32 BrscUppThldAdj { get; set; }

            [BitFieldInfo(8, 4)]
            public UInt32 BrscLowThldAdj { get; set; }

            [BitFieldInfo(6, 2)]
            public UInt32 BrscLoadAdj { get; set; }

            [BitFieldInfo(4, 2)]
            public UInt32 BrscLoadMd { get; set; }

            [BitFieldInfo(0, 4)]
            public UInt32 BrscMeasPgaGainSel { get; set; }
        }

        /// <summary>
        /// Bits 5 to 8 are reserved; BrsMeasZoom takes the top nibble and BrsOutScaleSel bits 9 to
        /// 11.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsCond_t : IBitField
        {
            [BitFieldInfo(12, 4)]
            public UInt32 BrsMeasZoom { get; set; }

            [BitFieldInfo(9, 3)]
            public UInt32 BrsOutScaleSel { get; set; }

            [BitFieldInfo(5, 4)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(4, 1)]
            public UInt32 BrsExtrapolEna { get; set; }

            [BitFieldInfo(1, 3)]
            public UInt32 BrsFiltSel { get; set; }

            [BitFieldInfo(0, 1)]
            public UInt32 BrsCondTSel { get; set; }
        }

        /// <summary>
        /// Four 4-bit weights numbered from the low nibble: BrsOffsWght0 is bits 0 to 3 and
        /// BrsOffsWght3 bits 12 to 15, each holding 0 to 15.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsOffsWght_t : IBitField
        {
            [BitFieldInfo(12, 4)]
            public UInt32 BrsOffsWght3 { get; set; }

            [BitFieldInfo(8, 4)]
            public UInt32 BrsOffsWght2 { get; set; }

            [BitFieldInfo(4, 4)]
            public UInt32 BrsOffsWght1 { get; set; }

            [BitFieldInfo(0, 4)]
            public UInt32 BrsOffsWght0 { get; set; }
        }

        /// <summary>
        /// Whole word read as a signed Int16; setFromArray8bit sends the slot holding this type
        /// through UpdateFromInt16, so stored bytes 0xFF, 0xFF load as -1.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsOffsCoeff3_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsOffsCoeff2_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsOffsCoeff1_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsOffsCoeff0_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Same nibble layout as BrsOffsWght_t, with weight 0 in the low nibble.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsGainWght_t : IBitField
        {
            [BitFieldInfo(12, 4)]
            public UInt32 BrsGainWght3 { get; set; }

            [BitFieldInfo(8, 4)]
            public UInt32 BrsGainWght2 { get; set; }

            [BitFieldInfo(4, 4)]
            public UInt32 BrsGainWght1 { get; set; }

            [BitFieldInfo(0, 4)]
            public UInt32 BrsGainWght0 { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsGainCoeff3_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsGainCoeff2_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsGainCoeff1_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsGainCoeff0_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Same nibble layout as the offset and gain weight words.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsNonlinWght_t : IBitField
        {
            [BitFieldInfo(12, 4)]
            public UInt32 BrsNonlinWght3 { get; set; }

            [BitFieldInfo(8, 4)]
            public UInt32 BrsNonlinWght2 { get; set; }

            [BitFieldInfo(4, 4)]
            public UInt32 BrsNonlinWght1 { get; set; }

            [BitFieldInfo(0, 4)]
            public UInt32 BrsNonlinWght0 { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsNonlinCoeff3_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsNonlinCoeff2_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsNonlinCoeff1_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsNonlinCoeff0_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Signed like the coefficient words above, and listed with them in setFromArray8bit so it
        /// is loaded through the signed path.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrscCoeffOffs_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrscCoeffT_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Unsigned whole-word user data in slot 0x1E; this word and UserData21 in slot 0x1F lie
        /// outside the nine words that GetFreeMemory and SetFreeMemory move.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct UserData20_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData21_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData22_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData23_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        /// <summary>
        /// Decoded only from the low 3 bits (0 to 7) of shared slot 0x22; no slot holds this type,
        /// so serialisation uses the GenericField in that slot rather than this struct's layout.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsFiltAvg_t : IBitField
        {
            [BitFieldInfo(3, 13)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(0, 3)]
            public UInt32 Value { get; set; }
        }

        /// <summary>
        /// Reads the same low 3 bits of slot 0x22 as BrsFiltAvg_t, so the two views always return
        /// the same value.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsNlnfCoeff_t : IBitField
        {
            [BitFieldInfo(3, 13)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(0, 3)]
            public UInt32 Value { get; set; }
        }

        /// <summary>
        /// Signed whole-word view of shared slot 0x22; it is absent from the signed list in
        /// setFromArray8bit because that slot holds a GenericField, and its getter reinterprets the
        /// bits instead.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsIirCoeffB1_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// 12-bit value in bits 3 to 14 of slot 0x22, range 0 to 4095, with bits 0 to 2 and bit 15
        /// reserved.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct SwitchThld0_t : IBitField
        {
            [BitFieldInfo(15, 1)]
            private UInt32 Reserved1 { get; }

            [BitFieldInfo(3, 12)]
            public UInt32 Value { get; set; }

            [BitFieldInfo(0, 3)]
            private UInt32 Reserved { get; }
        }

        /// <summary>
        /// Low 3 bits of shared slot 0x23, which also carries BrsIirCoeffB0 and SwitchThld1.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsFiltDiff_t : IBitField
        {
            [BitFieldInfo(3, 13)]
            private UInt32 Reserved1 { get; }

            [BitFieldInfo(0, 3)]
            public UInt32 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsIirCoeffB0_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// View of slot 0x23 whose getter returns bits 3 to 14, shifting and masking the same way
        /// as SwitchThld0.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct SwitchThld1_t : IBitField
        {
            [BitFieldInfo(15, 1)]
            private UInt32 Reserved1 { get; }

            [BitFieldInfo(3, 13)]
            public UInt32 Value { get; set; }

            [BitFieldInfo(0, 3)]
            private UInt32 Reserved { get; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsIirCoeffA3_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Packed into shared slot 0x24: an 8-bit hysteresis in the low byte, and two 4-bit delay
        /// selects at bits 8 to 11 and 12 to 15.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct SwitchHys_t : IBitField
        {
            [BitFieldInfo(12, 4)]
            public UInt32 SwitchDly1Sel { get; set; }

            [BitFieldInfo(8, 4)]
            public UInt32 SwitchDly0Sel { get; set; }

            [BitFieldInfo(0, 8)]
            public UInt32 SwitchHys { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsIirCoeffA2_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Unsigned whole-word view of slot 0x25, the same word that BrsIirCoeffA2 reads as signed.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct UserData2_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsIirCoeffA1_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData1_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData0_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        /// <summary>
        /// Every bit except bit 7 is a field; bit 7 is reserved.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct OutCfg_t : IBitField
        {
            [BitFieldInfo(15, 1)]
            public UInt32 I2cSlvCrcEna { get; set; }

            [BitFieldInfo(14, 1)]
            public UInt32 OwiWinMd { get; set; }

            [BitFieldInfo(13, 1)]
            public UInt32 OwiSlvPpTxEna { get; set; }

            [BitFieldInfo(12, 1)]
            public UInt32 OwiSlvAddrToCrc { get; set; }

            [BitFieldInfo(11, 1)]
            public UInt32 OwiSlvCrcEna { get; set; }

            /// <summary>
            /// 3-bit address, 0 to 7.
            /// </summary>
            [BitFieldInfo(8, 3)]
            public UInt32 OwiSlvAddr { get; set; }

            [BitFieldInfo(7, 1)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(5, 2)]
            public UInt32 AovTimeSel { get; set; }

            [BitFieldInfo(4, 1)]
            public UInt32 OutdacSyncdToAuxEna { get; set; }

            [BitFieldInfo(3, 1)]
            public UInt32 OutdacSyncdToMainEna { get; set; }

            [BitFieldInfo(2, 1)]
            public UInt32 SwitchMd { get; set; }

            [BitFieldInfo(1, 1)]
            public UInt32 AnaMd { get; set; }

            [BitFieldInfo(0, 1)]
            public UInt32 OutMd { get; set; }
        }

        /// <summary>
        /// Two 8-bit limits packed into shared slot 0x29, upper limit in the high byte.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct OutdacLim_t : IBitField
        {
            [BitFieldInfo(8, 8)]
            public UInt32 OutdacUppLim { get; set; }

            [BitFieldInfo(0, 8)]
            public UInt32 OutdacLowLim { get; set; }
        }

        /// <summary>
        /// Same byte layout as OutdacLim_t on the same slot 0x29, so SwitchOut1 and OutdacUppLim
        /// are the same bits, as are SwitchOut0 and OutdacLowLim.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct SwitchOut_t : IBitField
        {
            [BitFieldInfo(8, 8)]
            public UInt32 SwitchOut1 { get; set; }

            [BitFieldInfo(0, 8)]
            public UInt32 SwitchOut0 { get; set; }
        }

        /// <summary>
        /// Plain whole-word register in slot 0x2A; UpdateSignature writes only ApplCfgCrc and
        /// leaves this one as set.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct CycCrc_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public UInt32 Value { get; set; }
        }

        /// <summary>
        /// WdogSegSize is 11 bits (0 to 2047), with one resolution bit above it, a 3-bit window
        /// size and a reset-disable flag in bit 15.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct WdogCfg_t : IBitField
        {
            [BitFieldInfo(15, 1)]
            public UInt32 WdogRstDis { get; set; }

            [BitFieldInfo(12, 3)]
            public UInt32 WdogWinSize { get; set; }

            [BitFieldInfo(11, 1)]
            public UInt32 WdogSegSizeRsl { get; set; }

            [BitFieldInfo(0, 11)]
            public UInt32 WdogSegSize { get; set; }
        }

        /// <summary>
        /// Bits 6 and 12 are reserved; every other field is a single flag except WdogRstDlySel, a
        /// 2-bit select at bits 13 and 14.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct FsCfg_t : IBitField
        {
            [BitFieldInfo(15, 1)]
            public UInt32 NvmWrLock { get; set; }

            [BitFieldInfo(13, 2)]
            public UInt32 WdogRstDlySel { get; set; }

            [BitFieldInfo(12, 1)]
            private UInt32 Reserved1 { get; }

            [BitFieldInfo(11, 1)]
            public UInt32 CompChkEna { get; set; }

            [BitFieldInfo(10, 1)]
            public UInt32 AdcRngShChkEna { get; set; }

            [BitFieldInfo(9, 1)]
            public UInt32 InitFaultToTempDmEna { get; set; }

            [BitFieldInfo(8, 1)]
            public UInt32 CsatChkEna { get; set; }

            [BitFieldInfo(7, 1)]
            public UInt32 CycCrcEna { get; set; }

            [BitFieldInfo(6, 1)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(5, 1)]
            public UInt32 BccToTempDmEna { get; set; }

            [BitFieldInfo(4, 1)]
            public UInt32 BccToStaticDmEna { get; set; }

            [BitFieldInfo(3, 1)]
            public UInt32 BrscComparatorMd { get; set; }

            [BitFieldInfo(2, 1)]
            public UInt32 BrscComparatorEna { get; set; }

            [BitFieldInfo(1, 1)]
            public UInt32 TRawRngChkEna { get; set; }

            [BitFieldInfo(0, 1)]
            public UInt32 BrsRawRngChkEna { get; set; }
        }

        /// <summary>
        /// Two identical byte layouts of four 2-bit fields each, counter 2 in the high byte and
        /// counter 1 in the low byte, each field ranging 0 to 3.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct FailcntCfg_t : IBitField
        {
            [BitFieldInfo(14, 2)]
            public UInt32 Failcnt2Dec { get; set; }

            [BitFieldInfo(12, 2)]
            public UInt32 Failcnt2Max { get; set; }

            [BitFieldInfo(10, 2)]
            public UInt32 Failcnt2Thld { get; set; }

            [BitFieldInfo(8, 2)]
            public UInt32 Failcnt2Inc { get; set; }

            [BitFieldInfo(6, 2)]
            public UInt32 Failcnt1Dec { get; set; }

            [BitFieldInfo(4, 2)]
            public UInt32 Failcnt1Max { get; set; }

            [BitFieldInfo(2, 2)]
            public UInt32 Failcnt1Thld { get; set; }

            [BitFieldInfo(0, 2)]
            public UInt32 Failcnt1Inc { get; set; }
        }

        /// <summary>
        /// Bits 5, 6 and 9 to 11 are reserved; all other bits are single select flags.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct FailcntSel_t : IBitField
        {
            [BitFieldInfo(15, 1)]
            public UInt32 CompFailcntSel { get; set; }

            [BitFieldInfo(14, 1)]
            public UInt32 ChippFailcntSel { get; set; }

            [BitFieldInfo(13, 1)]
            public UInt32 CsatFailCntSel { get; set; }

            [BitFieldInfo(12, 1)]
            public UInt32 AdcRngShFailCntSel { get; set; }

            [BitFieldInfo(9, 3)]
            private UInt32 Reserved1 { get; }

            [BitFieldInfo(8, 1)]
            public UInt32 Brsc2FailcntSel { get; set; }

            [BitFieldInfo(7, 1)]
            public UInt32 BrscFailcntSel { get; set; }

            [BitFieldInfo(5, 2)]
            private UInt32 Reserved { get; }

            [BitFieldInfo(4, 1)]
            public UInt32 PtatRngFailcntSel { get; set; }

            [BitFieldInfo(3, 1)]
            public UInt32 TRngFailcntSel { get; set; }

            [BitFieldInfo(2, 1)]
            public UInt32 TRawRngFailcntSel { get; set; }

            [BitFieldInfo(1, 1)]
            public UInt32 BrsRngFailcntSel { get; set; }

            [BitFieldInfo(0, 1)]
            public UInt32 BrsRawRngFailcntSel { get; set; }
        }

        /// <summary>
        /// Signed whole word, loaded through the signed path together with BrsLimMax_t.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct BrsLimMin_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrsLimMax_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public Int16 Value { get; set; }
        }

        /// <summary>
        /// Two unsigned 8-bit limits, maximum in the high byte and minimum in the low byte;
        /// PtatLim_t and BrscLim_t use the same layout.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct TLim_t : IBitField
        {
            [BitFieldInfo(8, 8)]
            public byte TLimMax { get; set; }

            [BitFieldInfo(0, 8)]
            public byte TLimMin { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct PtatLim_t : IBitField
        {
            [BitFieldInfo(8, 8)]
            public byte PtatLimMax { get; set; }

            [BitFieldInfo(0, 8)]
            public byte PtatLimMin { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct BrscLim_t : IBitField
        {
            [BitFieldInfo(8, 8)]
            public byte BrscLimMax { get; set; }

            [BitFieldInfo(0, 8)]
            public byte BrscLimMin { get; set; }
        }

        /// <summary>
        /// Whole-word user data typed as int; slots 0x34 to 0x39, holding UserData10 to UserData15,
        /// are the last six entries of the free-memory block.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct UserData10_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData11_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData12_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData13_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]
        public struct UserData14_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        [BitFieldNumberOfBits(16)]            
        public struct UserData15_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        /// <summary>
        /// Checksum word produced by UpdateSignature; it lives in applCfgCrc rather than in
        /// RegisterMap.
        /// </summary>
        [BitFieldNumberOfBits(16)]
        public struct ApplCfgCrc_t : IBitField
        {
            [BitFieldInfo(0, 16)]
            public int Value { get; set; }
        }

        /// <summary>
        /// Slot i holds the boxed register for word i; slots 9 and 10 stay null, every other slot
        /// is filled by the constructor, and the property setters only ever replace them with boxed
        /// structs, which cannot be null.
        /// </summary>
        private IBitField[] RegisterMap = new IBitField[NumApplicationConfigRegisters];

        /// <summary>
        /// Backing store for ApplCfgCrc, kept apart from RegisterMap so serialisation and the
        /// free-memory calls never touch it.
        /// </summary>
        private ApplCfgCrc_t applCfgCrc;
        /// <summary>
        /// Each typed property unboxes a copy, so changing one field takes read, modify, write
        /// back: var r = map.RefAdj; r.OscFreqSel = 1; map.RefAdj = r. The cast throws
        /// InvalidCastException if the slot holds another type, which the setters avoid by storing
        /// the same type.
        /// </summary>
        public RefAdj_t RefAdj
        {
            get { return (RefAdj_t)RegisterMap[0x00]; }
            set { RegisterMap[0x00] = value; }
        }

        public ApplCfg_t ApplCfg
        {
            get { return (ApplCfg_t)RegisterMap[0x01]; }
            set { RegisterMap[0x01] = value; }
        }
        public TsCfg_t TsCfg
        {
            get { return (TsCfg_t)RegisterMap[0x02]; }
            set { RegisterMap[0x02] = value; }
        }
        public MeasCyclCfg_t MeasCyclCfg
        {
            get { return (MeasCyclCfg_t)RegisterMap[0x03]; }
            set { RegisterMap[0x03] = value; }
        }
        public BrsMeas_t BrsMeas
        {
            get { return (BrsMeas_t)RegisterMap[0x04]; }
            set { RegisterMap[0x04] = value; }
        }
        public BrsMeas2_t BrsMeas2
        {
            get { return (BrsMeas2_t)RegisterMap[0x05]; }
            set { RegisterMap[0x05] = value; }
        }
        public TMeas_t TMeas
        {
            get { return (TMeas_t)RegisterMap[0x06]; }
            set { RegisterMap[0x06] = value; }
        }
        public TMeas2_t TMeas2
        {
            get { return (TMeas2_t)RegisterMap[0x07]; }
            set { RegisterMap[0x07] = value; }
        }
        public AuxMeas_t AuxMeas
        {
            get { return (AuxMeas_t)RegisterMap[0x08]; }
            set { RegisterMap[0x08] = value; }
        }
        public BrscMeas_t BrscMeas
        {
            get { return (BrscMeas_t)RegisterMap[0x0B]; }
            set { RegisterMap[0x0B] = value; }
        }

        public BrsCond_t BrsCond
        {
            get { return (BrsCond_t)RegisterMap[0x0C]; }
            set { RegisterMap[0x0C] = value; }
        }

        public BrsOffsWght_t BrsOffsWght
        {
            get { return (BrsOffsWght_t)RegisterMap[0x0D]; }
            set { RegisterMap[0x0D] = value; }
        }

        public BrsOffsCoeff3_t BrsOffsCoeff3
        {
            get { return (BrsOffsCoeff3_t)RegisterMap[0x0E]; }
            set { RegisterMap[0x0E] = value; }
        }

        public BrsOffsCoeff2_t BrsOffsCoeff2
        {
            get { return (BrsOffsCoeff2_t)RegisterMap[0x0F]; }
            set { RegisterMap[0x0F] = value; }
        }

        public BrsOffsCoeff1_t BrsOffsCoeff1
        {
            get { return (BrsOffsCoeff1_t)RegisterMap[0x10]; }
            set { RegisterMap[0x10] = value; }
        }

        public BrsOffsCoeff0_t BrsOffsCoeff0
        {
            get { return (BrsOffsCoeff0_t)RegisterMap[0x11]; }
            set { RegisterMap[0x11] = value; }
        }

        public BrsGainWght_t BrsGainWght
        {
            get { return (BrsGainWght_t)RegisterMap[0x12]; }
            set { RegisterMap[0x12] = value; }
        }

        public BrsGainCoeff3_t BrsGainCoeff3
        {
            get { return (BrsGainCoeff3_t)RegisterMap[0x13]; }
            set { RegisterMap[0x13] = value; }
        }

        public BrsGainCoeff2_t BrsGainCoeff2
        {
            get { return (BrsGainCoeff2_t)RegisterMap[0x14]; }
            set { RegisterMap[0x14] = value; }
        }

        public BrsGainCoeff1_t BrsGainCoeff1
        {
            get { return (BrsGainCoeff1_t)RegisterMap[0x15]; }
            set { RegisterMap[0x15] = value; }
        }

        public BrsGainCoeff0_t BrsGainCoeff0
        {
            get { return (BrsGainCoeff0_t)RegisterMap[0x16]; }
            set { RegisterMap[0x16] = value; }
        }

        public BrsNonlinWght_t BrsNonlinWght
        {
            get { return (BrsNonlinWght_t)RegisterMap[0x17]; }
            set { RegisterMap[0x17] = value; }
        }

        public BrsNonlinCoeff3_t BrsNonlinCoeff3
        {
            get { return (BrsNonlinCoeff3_t)RegisterMap[0x18]; }
            set { RegisterMap[0x18] = value; }
        }

        public BrsNonlinCoeff2_t BrsNonlinCoeff2
        {
            get { return (BrsNonlinCoeff2_t)RegisterMap[0x19]; }
            set { RegisterMap[0x19] = value; }
        }

        public BrsNonlinCoeff1_t BrsNonlinCoeff1
        {
            get { return (BrsNonlinCoeff1_t)RegisterMap[0x1A]; }
            set { RegisterMap[0x1A] = value; }
        }

        public BrsNonlinCoeff0_t BrsNonlinCoeff0
        {
            get { return (BrsNonlinCoeff0_t)RegisterMap[0x1B]; }
            set { RegisterMap[0x1B] = value; }
        }

        public BrscCoeffOffs_t BrscCoeffOffs
        {
            get { return (BrscCoeffOffs_t)RegisterMap[0x1C]; }
            set { RegisterMap[0x1C] = value; }
        }

        public BrscCoeffT_t BrscCoeffT
        {
            get { return (BrscCoeffT_t)RegisterMap[0x1D]; }
            set { RegisterMap[0x1D] = value; }
        }

        public UserData20_t UserData20
        {
            get { return (UserData20_t)RegisterMap[0x1E]; }
            set { RegisterMap[0x1E] = value; }
        }

        public UserData21_t UserData21
        {
            get { return (UserData21_t)RegisterMap[0x1F]; }
            set { RegisterMap[0x1F] = value; }
        }

        public UserData22_t UserData22
        {
            get { return (UserData22_t)RegisterMap[0x20]; }
            set { RegisterMap[0x20] = value; }
        }

        public UserData23_t UserData23
        {
            get { return (UserData23_t)RegisterMap[0x21]; }
            set { RegisterMap[0x21] = value; }
        }

        /// <summary>
        /// The getter keeps only the low 3 bits of slot 0x22, so a word of 0x918B reads as 3; the
        /// setter stores value.Value as the whole word, replacing whatever SwitchThld0 or
        /// BrsIirCoeffB1 had put there.
        /// </summary>
        public BrsFiltAvg_t BrsFiltAvg
        {
            get { return new BrsFiltAvg_t() { Value = ((GenericField)RegisterMap[0x22]).Value & 7u }; }
            set { RegisterMap[0x22] = new GenericField() { Value = (ushort)value.Value }; }
        }

        /// <summary>
        /// Identical to BrsFiltAvg: same slot, same 3-bit mask, same whole-word write.
        /// </summary>
        public BrsNlnfCoeff_t BrsNlnfCoeff
        {
            get { return new BrsNlnfCoeff_t() { Value = ((GenericField)RegisterMap[0x22]).Value & 7u }; }
            set { RegisterMap[0x22] = new GenericField() { Value = (ushort)value.Value }; }
        }

        /// <summary>
        /// Signed view of the full slot 0x22 word; writing it overwrites the filter and threshold
        /// bits held in the same word.
        /// </summary>
        public BrsIirCoeffB1_t BrsIirCoeffB1
        {
            // Masking with 0xFFFF keeps all 16 bits and the cast to short reinterprets them, so in
            // the default unchecked context 0xFFFE reads as -2; the setter's cast to ushort turns
            // -2 back into 0xFFFE.
            get { return new BrsIirCoeffB1_t() { Value = (short)((((GenericField)RegisterMap[0x22]).Value) & 0xFFFF) }; }
            set { RegisterMap[0x22] = new GenericField() { Value = (ushort)value.Value }; }
        }

        public SwitchThld0_t SwitchThld0
        {
            // Shift right by 3, then keep 12 bits: a stored 0x0918 gives 0x123.
            get { return new SwitchThld0_t() { Value = (uint)((((GenericField)RegisterMap[0x22]).Value >> 3) & 0xFFF) }; }
            // Shifts the value up by 3 and writes it as the whole word, so bits 0 to 2 end up
            // zero: 0x123 is stored as 0x0918. In the default unchecked context the cast to ushort
            // drops anything shifted past bit 15.
            set { RegisterMap[0x22] = new GenericField() { Value = (ushort)((value.Value) << 3) }; }
        }

        /// <summary>
        /// Low 3 bits of slot 0x23; the setter writes value.Value as the whole word, clearing the
        /// threshold bits held there.
        /// </summary>
        public BrsFiltDiff_t BrsFiltDiff
        {
            get { return new BrsFiltDiff_t() { Value = ((GenericField)RegisterMap[0x23]).Value & 7u }; }
            set { RegisterMap[0x23] = new GenericField() { Value = (ushort)value.Value }; }
        }

        public BrsIirCoeffB0_t BrsIirCoeffB0
        {
            get { return new BrsIirCoeffB0_t() { Value = (short)((((GenericField)RegisterMap[0x23]).Value) & 0xFFFF) }; }
            set { RegisterMap[0x23] = new GenericField() { Value = (ushort)value.Value }; }
        }

        /// <summary>
        /// Same shift-by-3 scheme as SwitchThld0, but on slot 0x23; the getter keeps 12 bits, bits
        /// 3 to 14.
        /// </summary>
        public SwitchThld1_t SwitchThld1
        {
            get { return new SwitchThld1_t() { Value = (uint)((((GenericField)RegisterMap[0x23]).Value >> 3) & 0xFFF) }; }
            set { RegisterMap[0x23] = new GenericField() { Value = (ushort)((value.Value) << 3) }; }
        }

        /// <summary>
        /// Signed full-word view of slot 0x24, sharing the word with SwitchHys; writing either one
        /// replaces the other's bits.
        /// </summary>
        public BrsIirCoeffA3_t BrsIirCoeffA3
        {
            get { return new BrsIirCoeffA3_t() { Value = (short)((((GenericField)RegisterMap[0x24]).Value) & 0xFFFF) }; }
            set { RegisterMap[0x24] = new GenericField() { Value = (ushort)value.Value }; }
        }

        public SwitchHys_t SwitchHys
        {
            // Splits slot 0x24 into its low byte and the two nibbles above it: 0x5340 reads as
            // SwitchHys 0x40, SwitchDly0Sel 3 and SwitchDly1Sel 5.
            get { return new SwitchHys_t() { SwitchHys = ((((GenericField)RegisterMap[0x24]).Value) & 0xFFu), SwitchDly0Sel = (uint)((((GenericField)RegisterMap[0x24]).Value>> 8) & 0xF), SwitchDly1Sel = (uint)(((((GenericField)RegisterMap[0x24]).Value) >> 12) & 0xF) }; }
            // ORs the three fields back into one word without masking, so each must already fit
            // its width of 8, 4 and 4 bits; a SwitchHys of 0x140 would set bit 8 and change
            // SwitchDly0Sel.
            set { RegisterMap[0x24] = new GenericField() { Value = (ushort)((value.SwitchHys) | (value.SwitchDly0Sel << 8) | (value.SwitchDly1Sel << 12))  }; }
        }

        /// <summary>
        /// Slot 0x25 is read here as signed and through UserData2 as unsigned; both write the whole
        /// word.
        /// </summary>
        public BrsIirCoeffA2_t BrsIirCoeffA2
        {
            get { return new BrsIirCoeffA2_t() { Value = (short)((((GenericField)RegisterMap[0x25]).Value) & 0xFFFF) }; }
            set { RegisterMap[0x25] = new GenericField() { Value = (ushort)value.Value }; }
        }

        public UserData2_t UserData2
        {
            // Mask 0xFFFF keeps the full unsigned word, so 0xFFFE reads as 65534 here, where
            // BrsIirCoeffA2 gives -2.
            get { return new UserData2_t() { Value = (((GenericField)RegisterMap[0x25]).Value & 0xFFFFu) }; }
            set { RegisterMap[0x25] = new GenericField() { Value = (ushort)value.Value }; }
        }

        /// <summary>
        /// Slot 0x26 is shared the same way with UserData1, signed here and unsigned there.
        /// </summary>
        public BrsIirCoeffA1_t BrsIirCoeffA1
        {
            get { return new BrsIirCoeffA1_t() { Value = (short)((((GenericField)RegisterMap[0x26]).Value) & 0xFFFF) }; }
            set { RegisterMap[0x26] = new GenericField() { Value = (ushort)value.Value }; }
        }

        public UserData1_t UserData1
        {
            get { return new UserData1_t() { Value = (((GenericField)RegisterMap[0x26]).Value & 0xFFFFu) }; }
            set { RegisterMap[0x26] = new GenericField() { Value = (ushort)value.Value }; }
        }

        /// <summary>
        /// Slot 0x27 is the third word of the free-memory block used by GetFreeMemory and
        /// SetFreeMemory.
        /// </summary>
        public UserData0_t UserData0
        {
            get { return (UserData0_t)RegisterMap[0x27]; }
            set { RegisterMap[0x27] = value; }
        }

        public OutCfg_t OutCfg
        {
            get { return (OutCfg_t)RegisterMap[0x28]; }
            set { RegisterMap[0x28] = value; }
        }
        public OutdacLim_t OutdacLim
        {
            // Upper limit comes from the high byte and lower limit from the low byte.
            get { return new OutdacLim_t() { OutdacUppLim = (uint)((((GenericField)RegisterMap[0x29]).Value >> 8) & 0xFF), OutdacLowLim = (((((GenericField)RegisterMap[0x29]).Value)) & 0xFFu) }; }
            // Packs the upper limit into bits 8 to 15 and the lower limit into bits 0 to 7, so
            // OutdacUppLim 0xC0 and OutdacLowLim 0x20 store 0xC020; with no masking, each limit
            // must fit in 8 bits.
            set { RegisterMap[0x29] = new GenericField() { Value = (ushort)((value.OutdacUppLim << 8) | (value.OutdacLowLim)) }; }
        }
        public SwitchOut_t SwitchOut
        {
            // Decodes the same slot 0x29 as OutdacLim, so after OutdacLim stores 0xC020 this view
            // returns SwitchOut1 0xC0 and SwitchOut0 0x20.
            get { return new SwitchOut_t() { SwitchOut1 = (uint)((((GenericField)RegisterMap[0x29]).Value >> 8) & 0xFF), SwitchOut0 = (((GenericField)RegisterMap[0x29]).Value) & 0xFFu }; }
            set { RegisterMap[0x29] = new GenericField() { Value = (ushort)((value.SwitchOut1 << 8) | (value.SwitchOut0)) }; }
        }

        public CycCrc_t CycCrc
        {
            get { return (CycCrc_t)RegisterMap[0x2A]; }
            set { RegisterMap[0x2A] = value; }
        }

        public WdogCfg_t WdogCfg
        {
            get { return (WdogCfg_t)RegisterMap[0x2B]; }
            set { RegisterMap[0x2B] = value; }
        }

        public FsCfg_t FsCfg
        {
            get { return (FsCfg_t)RegisterMap[0x2C]; }
            set { RegisterMap[0x2C] = value; }
        }

        public FailcntCfg_t FailcntCfg
        {
            get { return (FailcntCfg_t)RegisterMap[0x2D]; }
            set { RegisterMap[0x2D] = value; }
        }

        public FailcntSel_t FailcntSel
        {
            get { return (FailcntSel_t)RegisterMap[0x2E]; }
            set { RegisterMap[0x2E] = value; }
        }

        public BrsLimMin_t BrsLimMin
        {
            get { return (BrsLimMin_t)RegisterMap[0x2F]; }
            set { RegisterMap[0x2F] = value; }
        }

        public BrsLimMax_t BrsLimMax
        {
            get { return (BrsLimMax_t)RegisterMap[0x30]; }
            set { RegisterMap[0x30] = value; }
        }

        public TLim_t TLim
        {
            get { return (TLim_t)RegisterMap[0x31]; }
            set { RegisterMap[0x31] = value; }
        }

        public PtatLim_t PtatLim
        {
            get { return (PtatLim_t)RegisterMap[0x32]; }
            set { RegisterMap[0x32] = value; }
        }

        public BrscLim_t BrscLim
        {
            get { return (BrscLim_t)RegisterMap[0x33]; }
            set { RegisterMap[0x33] = value; }
        }

        public UserData10_t UserData10
        {
            get { return (UserData10_t)RegisterMap[0x34]; }
            set { RegisterMap[0x34] = value; }
        }

        public UserData11_t UserData11
        {
            get { return (UserData11_t)RegisterMap[0x35]; }
            set { RegisterMap[0x35] = value; }
        }

        public UserData12_t UserData12
        {
            get { return (UserData12_t)RegisterMap[0x36]; }
            set { RegisterMap[0x36] = value; }
        }

        public UserData13_t UserData13
        {
            get { return (UserData13_t)RegisterMap[0x37]; }
            set { RegisterMap[0x37] = value; }
        }

        public UserData14_t UserData14
        {
            get { return (UserData14_t)RegisterMap[0x38]; }
            set { RegisterMap[0x38] = value; }
        }

        public UserData15_t UserData15
        {
            get { return (UserData15_t)RegisterMap[0x39]; }
            set { RegisterMap[0x39] = value; }
        }

        /// <summary>
        /// Plain field access; the value changes only when set here or when UpdateSignature
        /// recomputes it.
        /// </summary>
        public ApplCfgCrc_t ApplCfgCrc { get => applCfgCrc; set => applCfgCrc = value; }

        /// <summary>
        /// Puts a default-valued register of the matching type in every slot, so the typed getters
        /// can unbox them and the serialisers can call ToUInt16 on every slot other than 9 and 10.
        /// </summary>
        public RAA2S4251B_EEPROM_MAP()
        {
            this.RegisterMap[0x00] = new RefAdj_t();
            this.RegisterMap[0x01] = new ApplCfg_t();
            this.RegisterMap[0x02] = new TsCfg_t();
            this.RegisterMap[0x03] = new MeasCyclCfg_t();
            this.RegisterMap[0x04] = new BrsMeas_t();
            this.RegisterMap[0x05] = new BrsMeas2_t();
            this.RegisterMap[0x06] = new TMeas_t();
            this.RegisterMap[0x07] = new TMeas2_t();
            this.RegisterMap[0x08] = new AuxMeas_t();
            // Slots 9 and 10 have no register; toArray16bit and setFromArray8bit skip them by
            // index, and no property reads them.
            this.RegisterMap[0x09] = null;
            this.RegisterMap[0x0a] = null;
            this.RegisterMap[0x0B] = new BrscMeas_t();
            this.RegisterMap[0x0C] = new BrsCond_t();
            this.RegisterMap[0x0D] = new BrsOffsWght_t();
            this.RegisterMap[0x0E] = new BrsOffsCoeff3_t();
            this.RegisterMap[0x0F] = new BrsOffsCoeff2_t();
            this.RegisterMap[0x10] = new BrsOffsCoeff1_t();
            this.RegisterMap[0x11] = new BrsOffsCoeff0_t();
            this.RegisterMap[0x12] = new BrsGainWght_t();
            this.RegisterMap[0x13] = new BrsGainCoeff3_t();
            this.RegisterMap[0x14] = new BrsGainCoeff2_t();
            this.RegisterMap[0x15] = new BrsGainCoeff1_t();
            this.RegisterMap[0x16] = new BrsGainCoeff0_t();
            this.RegisterMap[0x17] = new BrsNonlinWght_t();
            this.RegisterMap[0x18] = new BrsNonlinCoeff3_t();
            this.RegisterMap[0x19] = new BrsNonlinCoeff2_t();
            this.RegisterMap[0x1A] = new BrsNonlinCoeff1_t();
            this.RegisterMap[0x1B] = new BrsNonlinCoeff0_t();
            this.RegisterMap[0x1C] = new BrscCoeffOffs_t();
            this.RegisterMap[0x1D] = new BrscCoeffT_t();
            this.RegisterMap[0x1E] = new UserData20_t();
            this.RegisterMap[0x1F] = new UserData21_t();
            this.RegisterMap[0x20] = new UserData22_t();
            this.RegisterMap[0x21] = new UserData23_t();
            // The shared slots start as GenericField, the type that every view of these words
            // casts to.
            this.RegisterMap[0x22] = new GenericField();
            this.RegisterMap[0x23] = new GenericField();
            this.RegisterMap[0x24] = new GenericField();
            this.RegisterMap[0x25] = new GenericField();
            this.RegisterMap[0x26] = new GenericField();
            this.RegisterMap[0x27] = new UserData0_t();
            this.RegisterMap[0x28] = new OutCfg_t();
            this.RegisterMap[0x29] = new GenericField();
            this.RegisterMap[0x2A] = new CycCrc_t();
            this.RegisterMap[0x2B] = new WdogCfg_t();
            this.RegisterMap[0x2C] = new FsCfg_t();
            this.RegisterMap[0x2D] = new FailcntCfg_t();
            this.RegisterMap[0x2E] = new FailcntSel_t();
            this.RegisterMap[0x2F] = new BrsLimMin_t();
            this.RegisterMap[0x30] = new BrsLimMax_t();
            this.RegisterMap[0x31] = new TLim_t();
            this.RegisterMap[0x32] = new PtatLim_t();
            this.RegisterMap[0x33] = new BrscLim_t();
            this.RegisterMap[0x34] = new UserData10_t();
            this.RegisterMap[0x35] = new UserData11_t();
            this.RegisterMap[0x36] = new UserData12_t();
            this.RegisterMap[0x37] = new UserData13_t();
            this.RegisterMap[0x38] = new UserData14_t();
            this.RegisterMap[0x39] = new UserData15_t();
        }

        /// <summary>
        /// Builds the 58-word image in slot order by asking each register for its 16-bit value.
        /// </summary>
        public UInt16[] toArray16bit()
        {
            UInt16[] arr = new UInt16[NumApplicationConfigRegisters];
            // Slots 9 and 10 are passed over, leaving those entries at the array's default 0, so
            // the image always has zeros at words 9 and 10.
            for (int i = 0; i < NumApplicationConfigRegisters; i++)  
            if (i==9  || i == 10)
            {

            }
            else
                arr[i] = this.RegisterMap[i].ToUInt16();

            return arr;
        }
        /// <summary>
        /// Turns the 58-word image into 116 bytes, each word written high byte first.
        /// </summary>
        public byte[] toArray8bit()
        {
            UInt16[] arr = toArray16bit();
            byte[] ret = new byte[0];
            for (int i = 0; i < arr.Length; i++)
            {
                // BitConverter gives bytes in the host's order, so on a little-endian host the two
                // are swapped; 0x1234 becomes 0x12, 0x34 on either kind of host.
                byte[] cur = BitConverter.GetBytes(arr[i]);
                if (BitConverter.IsLittleEndian)
                {
                    byte[] cur2 = new byte[2];
                    cur2[0] = cur[1];
                    cur2[1] = cur[0];
                    // Each Concat and ToArray builds a new array holding everything so far plus
                    // the two new bytes.
                    ret = ret.Concat(cur2).ToArray();
                }
                else
                {
                    ret = ret.Concat(cur).ToArray();
                }
            }
            return ret;

        }

        /// <summary>
        /// Loads every register except slots 9 and 10 from a big-endian byte image in the layout
        /// toArray8bit writes; the checksum is not read and keeps its previous value.
        /// </summary>
        public void setFromArray8bit(byte[] arr)
        {
            // A null array or one shorter than 116 bytes throws ArgumentException; longer arrays
            // are accepted and bytes past 116 are ignored.
            if (arr == null || arr.Length < NumApplicationConfigRegisters*2)
            {
                throw new ArgumentException("Array null or wrong length");
            }
            // Slot i reads byte 2i as the high byte and 2i+1 as the low byte; bytes 18 to 21
            // belong to the skipped slots 9 and 10.
            for (int i = 0; i < NumApplicationConfigRegisters; i++)
                if (i == 9  || i == 10)
                {

                }
                else
                {
                    // Both readings of the same two bytes are made, and the register's type below
                    // decides which one is used; bytes 0xFF, 0xFE give val 65534 and val2 -2.
                    ushort val;
                    short val2;
                    // Swapping into a temporary array makes BitConverter read the big-endian pair
                    // on a little-endian host; on a big-endian host the bytes are read in place.
                    if (BitConverter.IsLittleEndian)
                    {
                        byte[] cur2 = new byte[2];
                        cur2[0] = arr[i * 2 + 1];
                        cur2[1] = arr[i * 2 + 0];
                        val = BitConverter.ToUInt16(cur2, 0);
                        val2 = BitConverter.ToInt16(cur2, 0);
                    }
                    else
                    {
                        val = BitConverter.ToUInt16(arr, i* 2);
                        val2 = BitConverter.ToInt16(arr, i*2);
                    }

                    // These types declare a signed Int16 Value, so they receive the signed
                    // reading; the IIR coefficient views are also signed, but their slots hold
                    // GenericField, so they take the unsigned path and convert in their getters.
                    if (RegisterMap[i] is BrsOffsCoeff0_t
                        || RegisterMap[i] is BrsOffsCoeff1_t
                        || RegisterMap[i] is BrsOffsCoeff2_t
                        || RegisterMap[i] is BrsOffsCoeff3_t
                        || RegisterMap[i] is BrsGainCoeff0_t
                        || RegisterMap[i] is BrsGainCoeff1_t
                        || RegisterMap[i] is BrsGainCoeff2_t
                        || RegisterMap[i] is BrsGainCoeff3_t
                        || RegisterMap[i] is BrsNonlinCoeff0_t
                        || RegisterMap[i] is BrsNonlinCoeff1_t
                        || RegisterMap[i] is BrsNonlinCoeff2_t
                        || RegisterMap[i] is BrsNonlinCoeff3_t
                        || RegisterMap[i] is BrscCoeffOffs_t
                        || RegisterMap[i] is BrscCoeffT_t
                        || RegisterMap[i] is BrsLimMin_t
                        || RegisterMap[i] is BrsLimMax_t
                        )
                    {
                        // Nothing is assigned back to the slot, so the load depends on this call
                        // acting on the register boxed in RegisterMap itself.
                        RegisterMap[i].UpdateFromInt16(val2);
                    }
                    else
                    {
                        // All other registers, including the GenericField slots shared by several
                        // views, take the unsigned word.
                        RegisterMap[i].UpdateFromUInt16(val);
                    }
                   
                }
        }

        /// <summary>
        /// Writes nine user words in a fixed order: element 0 to slot 0x20, element 1 to 0x21,
        /// element 2 to 0x27, and elements 3 to 8 to slots 0x34 to 0x39.
        /// </summary>
        public void SetFreeMemory(UInt16[] freeMemory)
        {
            // Any other length throws ArgumentException before any slot is changed; a null array
            // fails on the Length read with NullReferenceException.
            if (freeMemory.Length != 9) throw new ArgumentException("Length of freeMemory must be 9");
            RegisterMap[0x20].UpdateFromUInt16(freeMemory[0]);
            RegisterMap[0x21].UpdateFromUInt16(freeMemory[1]);
            RegisterMap[0x27].UpdateFromUInt16(freeMemory[2]);

            // freeMemory[3 + i] goes to slot 0x34 + i, so element 8 lands in slot 0x39,
            // UserData15.
            for (int i = 0; i < 6; i++)
            {
                RegisterMap[0x34 + i].UpdateFromUInt16(freeMemory[3 + i]);
            }
        }

        /// <summary>
        /// Reads the same nine slots in the same order that SetFreeMemory writes them, so the two
        /// calls use matching positions.
        /// </summary>
        public UInt16[] GetFreeMemory()
        {
            UInt16[] freeMemory = new UInt16[9];

            freeMemory[0] = this.RegisterMap[0x20].ToUInt16();
            freeMemory[1] = this.RegisterMap[0x21].ToUInt16();
            freeMemory[2] = this.RegisterMap[0x27].ToUInt16();


            for (int i = 0; i < 6; i++)
            {
                freeMemory[3 + i] = this.RegisterMap[0x34 + i].ToUInt16();
            }
            return freeMemory;
        }

        /// <summary>
        /// Computes a checksum over words 0x00 to 0x0E of the current image and stores its ones'
        /// complement in ApplCfgCrc; call it after the covered registers are final, because later
        /// changes do not update it.
        /// </summary>
        public void UpdateSignature()
        {
            // Number of words covered: indices 0 to 14, RefAdj through BrsOffsCoeff3; changes to
            // later registers leave the checksum unchanged.
            UInt16 dataToBeChecked = 15;

            // toArray16bit supplies the words, so the covered slots 9 and 10 always count as zero.
            UInt16[] data = this.toArray16bit();
            int tempCrc = 0;
            // Tap mask with bits 15, 13, 2 and 0 set.
            int tempPoly = 0xA005;
            int cur;
            int crc;

            for (int i = 0; i < dataToBeChecked; i++)
            {
                // Each word is XORed into the running register before its feedback bit is
                // computed.
                tempCrc ^= data[i];
                crc = 0;
                // Only the tap bits take part; since the mask fits in 16 bits, any bits that
                // shifting has pushed above bit 15 are ignored here.
                cur = tempCrc & tempPoly;
                // XOR-folding 16 shifted copies leaves the parity of the tapped bits in bit 0 of
                // crc: 0x0005 has two set bits, so it folds to 0, while 0x0001 folds to 1.
                for (int j = 0; j < 16; j++)
                {
                    crc ^= cur;
                    cur >>= 1;
                }
                // The register moves up one bit per word and the parity bit enters at bit 0; with
                // data[0] = 1 the first step gives (1 << 1) + 1 = 3.
                tempCrc <<= 1;
                tempCrc += (crc & 1);
            }

            // Boxing the struct gives UpdateFromUInt16 an object to change; the boxed result is
            // then unboxed back into the property.
            IBitField crcField = this.ApplCfgCrc;
            // Complements the low 16 bits, so fifteen zero words, which leave tempCrc at 0,
            // produce 0xFFFF; the mask keeps the value within UInt16 range for Convert.ToUInt16.
            crcField.UpdateFromUInt16(Convert.ToUInt16(~tempCrc & 0xFFFF));
            this.ApplCfgCrc = (ApplCfgCrc_t)crcField;

        }
    }
}
