/*
 * Holds the ZSC31050 EEPROM image as 32 16-bit properties and converts it between named fields, a
 * word array and a big-endian byte array. toArray16bit, toArray8bit and setFromArray8bit share one
 * fixed field order, so word i sits at bytes 2i and 2i+1. A byte array produced by toArray8bit
 * therefore loads back unchanged through setFromArray8bit. UpdateSignature reads the first 29
 * words through toArray16bit and writes a checksum into Signature, so it must run after the other
 * fields are set and before the image is serialised. ToString lists every property with its hex
 * form, then decodes the bit fields of the configuration words into readable labels.
 */
using System;

namespace FenroVio.DeviceProgramming.Devices
{
    /// <summary>
    /// Zentralen ZSC31050 EEPROM Memory Map Class
    /// </summary>
    public class ZSC31050_EEPROMMAP_Class
    {
        /// <summary>
        /// Bridge Offset Address 0x0F8C
        /// </summary>
        public UInt16 Offset { get; set; }

        /// <summary>
        /// Bridge Gain Address 0x0F90
        /// </summary>
        public UInt16 Gain { get; set; }

        /// <summary>
        /// 2nd Order Non Linearity Address 0x0F94
        /// </summary>
        public UInt16 NonLinearity2ndOrder { get; set; }

        /// <summary>
        /// 3nd Order Non Linearity Address 0x0F98
        /// </summary>
        public UInt16 NonLinearity3rdOrder { get; set; }

        /// <summary>
        /// 1st Order Bridge Temp Coefficient Address 0x0F9C
        /// </summary>
        public UInt16 TemperatureCoefficientBridgeOffset1stOrder { get; set; }

        /// <summary>
        /// 2nd Order Bridge Temp Coefficient Address 0x0FA0
        /// </summary>
        public UInt16 TemperatureCoefficientBridgeOffset2ndOrder { get; set; }

        /// <summary>
        /// 1st Order Gain Temp Coefficient Address 0x0FA4
        /// </summary>
        public UInt16 TemperatureCoefficientGain1stOrder { get; set; }

        /// <summary>
        /// 2nd Order Gain Temp Coefficient Address 0x0FA8
        /// </summary>
        public UInt16 TemperatureCoefficientGain2ndOrder { get; set; }

        /// <summary>
        /// Lmin Address 0x0FAC
        /// </summary>
        public UInt16 Lmin { get; set; }

        /// <summary>
        /// Lmax Address 0x0FB0
        /// </summary>
        public UInt16 Lmax { get; set; }

        /// <summary>
        /// Offset Calibration at Tcal1 0x0FB4
        /// </summary>
        public UInt16 OffsetTemperature1 { get; set; }

        /// <summary>
        /// Gain Calibration at Tcal1 0x0FB8
        /// </summary>
        public UInt16 GainTemperature1 { get; set; }

        /// <summary>
        /// 2nd Order NonLinearity at Tcal1 0x0FBC
        /// </summary>
        public UInt16 NonLinearity2ndOrderTemperature1 { get; set; }


        /// <summary>
        /// Offset Calibration at Tcal2 0x0FC0
        /// </summary>
        public UInt16 OffsetTemperature2 { get; set; }

        /// <summary>
        /// Gain Calibration at Tcal2 0x0FC4
        /// </summary>
        public UInt16 GainTemperature2 { get; set; }

        /// <summary>
        /// 2nd Order NonLinearity at Tcal2 0x0FC8
        /// </summary>
        public UInt16 NonLinearity2ndOrderTemperature2 { get; set; }

        /// <summary>
        /// Alarm 1 Threshold Address 0x0FCC
        /// </summary>
        public UInt16 Alarm1Threshold { get; set; }

        /// <summary>
        /// Alarm 1 Hysteresis Address 0x0FD0
        /// </summary>
        public UInt16 Alarm1Hysteresis { get; set; }

        /// <summary>
        /// Alarm 1 OnOffDelay Address 0x0FD4
        /// </summary>
        public UInt16 Alarm1OnOffDelay { get; set; }

        /// <summary>
        /// Alarm 2 Threshold Address 0x0FD8
        /// </summary>
        public UInt16 Alarm2Threshold { get; set; }

        /// <summary>
        /// Alarm 2 Hysteresis Address 0x0FDC
        /// </summary>
        public UInt16 Alarm2Hysteresis { get; set; }

        /// <summary>
        /// Alarm 2 OnOffDelay Address 0x0FE0
        /// </summary>
        public UInt16 Alarm2OnOffDelay { get; set; }

        /// <summary>
        /// Configuration Cycle Register Address 0x0FE4
        /// </summary>
        public UInt16 CFGCYC { get; set; }

        /// <summary>
        /// Serial Interface Configuration Register Address 0x0FE8
        /// </summary>
        public UInt16 CFGSIF { get; set; }

        /// <summary>
        /// Power/ Host Interface Configuration Register Address 0x0FEC
        /// </summary>
        public UInt16 CFGAPP { get; set; }

        /// <summary>
        /// Analog Front End Configuration Register Address 0x0FF0
        /// </summary>
        public UInt16 CFGAFE { get; set; }

        /// <summary>
        /// Temperature Configuration Register Address 0x0FF4
        /// </summary>
        public UInt16 CFGTMP { get; set; }

        /// <summary>
        /// Output Configuration Register Address 0x0FF8
        /// </summary>
        public UInt16 CFGOUT { get; set; }

        /// <summary>
        /// Measurement Adjust Register Address 0x0FFC
        /// </summary>
        public UInt16 ADJREF { get; set; }

        /// <summary>
        /// EEPROM Signature Address 0x0FFE
        /// </summary>
        public UInt16 Signature { get; set; }

        /// <summary>
        /// FREE Memory 1 Address 0x1000
        /// </summary>
        public UInt16 FreeMem1 { get; set; }

        /// <summary>
        /// FREE Memory 2 Address 0x1002
        /// </summary>
        public UInt16 FreeMem2 { get; set; }

        /// <summary>
        /// Retruns the current Value of all Propeties as a 16 bit arrray.
        /// One value per Propertie.
        /// </summary>
        public UInt16[] toArray16bit()
        {
            // The array length and each index follow the property declaration order. Index 29 is
            // Signature, and UpdateSignature depends on this because it checksums only indices 0
            // to 28. Adding or moving a field means changing this method, toArray8bit,
            // setFromArray8bit and the word count in UpdateSignature together.
            UInt16[] ret = new UInt16[32];
            ret[0] = this.Offset;
            ret[1] = this.Gain;
            ret[2] = this.NonLinearity2ndOrder;
            ret[3] = this.NonLinearity3rdOrder;
            ret[4] = this.TemperatureCoefficientBridgeOffset1stOrder;
            ret[5] = this.TemperatureCoefficientBridgeOffset2ndOrder;
            ret[6] = this.TemperatureCoefficientGain1stOrder;
            ret[7] = this.TemperatureCoefficientGain2ndOrder;
            ret[8] = this.Lmin;
            ret[9] = this.Lmax;
            ret[10] = this.OffsetTemperature1;
            ret[11] = this.GainTemperature1;
            ret[12] = this.NonLinearity2ndOrderTemperature1;
            ret[13] = this.OffsetTemperature2;
            ret[14] = this.GainTemperature2;
            ret[15] = this.NonLinearity2ndOrderTemperature2;
            ret[16] = this.Alarm1Threshold;
            ret[17] = this.Alarm1Hysteresis;
            ret[18] = this.Alarm1OnOffDelay;
            ret[19] = this.Alarm2Threshold;
            ret[20] = this.Alarm2Hysteresis;
            ret[21] = this.Alarm2OnOffDelay;
            ret[22] = this.CFGCYC;
            ret[23] = this.CFGSIF;
            ret[24] = this.CFGAPP;
            ret[25] = this.CFGAFE;
            ret[26] = this.CFGTMP;
            ret[27] = this.CFGOUT;
            ret[28] = this.ADJREF;
            ret[29] = this.Signature;
            ret[30] = this.FreeMem1;
            ret[31] = this.FreeMem2;

            // A new array is built on each call, so callers can change its entries without
            // touching the properties.
            return ret;
        }

        /// <summary>
        /// Retruns the current Value of all Propeties as a byte arrray.
        /// 2 byte per value like: 0x00 | 0x00 per Propertie.
        /// </summary>
        public byte[] toArray8bit()
        {

            // Each word becomes two bytes, high byte first, at offsets 2i and 2i+1, where i is the
            // word's index in toArray16bit. For example, Offset = 0xABCD gives ret[0] = 0xAB and
            // ret[1] = 0xCD.
            byte[] ret = new byte[64];

            // Shifting right by 8 brings the high byte down to bit 0, and the mask with the cast
            // keeps just those 8 bits.
            ret[0] = (byte)((this.Offset >> 8) & 0xFF);
            // The low byte needs no shift; the byte cast alone would already drop the upper bits,
            // and the mask only states that intent.
            ret[1] = (byte)(this.Offset & 0xFF);

            ret[2] = (byte)((this.Gain >> 8) & 0xFF);
            ret[3] = (byte)(this.Gain & 0xFF);

            ret[4] = (byte)((this.NonLinearity2ndOrder >> 8) & 0xFF);
            ret[5] = (byte)(this.NonLinearity2ndOrder & 0xFF);

            ret[6] = (byte)((this.NonLinearity3rdOrder >> 8) & 0xFF);
            ret[7] = (byte)(this.NonLinearity3rdOrder & 0xFF);

            ret[8] = (byte)((this.TemperatureCoefficientBridgeOffset1stOrder >> 8) & 0xFF);
            ret[9] = (byte)((this.TemperatureCoefficientBridgeOffset1stOrder) & 0xFF);

            ret[10] = (byte)((this.TemperatureCoefficientBridgeOffset2ndOrder >> 8) & 0xFF);
            ret[11] = (byte)(this.TemperatureCoefficientBridgeOffset2ndOrder & 0xFF);

            ret[12] = (byte)((this.TemperatureCoefficientGain1stOrder >> 8) & 0xFF);
            ret[13] = (byte)(this.TemperatureCoefficientGain1stOrder & 0xFF);

            ret[14] = (byte)((this.TemperatureCoefficientGain2ndOrder >> 8) & 0xFF);
            ret[15] = (byte)(this.TemperatureCoefficientGain2ndOrder & 0xFF);

            ret[16] = (byte)((this.Lmin >> 8) & 0xFF);
            ret[17] = (byte)(this.Lmin & 0xFF);

            ret[18] = (byte)((this.Lmax >> 8) & 0xFF);
            ret[19] = (byte)(this.Lmax & 0xFF);

            ret[20] = (byte)((this.OffsetTemperature1 >> 8) & 0xFF);
            ret[21] = (byte)(this.OffsetTemperature1 & 0xFF);

            ret[22] = (byte)((this.GainTemperature1 >> 8) & 0xFF);
            ret[23] = (byte)(this.GainTemperature1 & 0xFF);

            ret[24] = (byte)((this.NonLinearity2ndOrderTemperature1 >> 8) & 0xFF);
            ret[25] = (byte)(this.NonLinearity2ndOrderTemperature1 & 0xFF);

            ret[26] = (byte)((this.OffsetTemperature2 >> 8) & 0xFF);
            ret[27] = (byte)(this.OffsetTemperature2 & 0xFF);

            ret[28] = (byte)((this.GainTemperature2 >> 8) & 0xFF);
            ret[29] = (byte)(this.GainTemperature2 & 0xFF);

            ret[30] = (byte)((this.NonLinearity2ndOrderTemperature2 >> 8) & 0xFF);
            ret[31] = (byte)(this.NonLinearity2ndOrderTemperature2 & 0xFF);

            ret[32] = (byte)((this.Alarm1Threshold >> 8) & 0xFF);
            ret[33] = (byte)(this.Alarm1Threshold & 0xFF);

            ret[34] = (byte)((this.Alarm1Hysteresis >> 8) & 0xFF);
            ret[35] = (byte)(this.Alarm1Hysteresis & 0xFF);

            ret[36] = (byte)((this.Alarm1OnOffDelay >> 8) & 0xFF);
            ret[37] = (byte)(this.Alarm1OnOffDelay & 0xFF);

            ret[38] = (byte)((this.Alarm2Threshold >> 8) & 0xFF);
            ret[39] = (byte)(this.Alarm2Threshold & 0xFF);

            ret[40] = (byte)((this.Alarm2Hysteresis >> 8) & 0xFF);
            ret[41] = (byte)(this.Alarm2Hysteresis & 0xFF);

            ret[42] = (byte)((this.Alarm2OnOffDelay >> 8) & 0xFF);
            ret[43] = (byte)(this.Alarm2OnOffDelay & 0xFF);

            ret[44] = (byte)((this.CFGCYC >> 8) & 0xFF);
            ret[45] = (byte)(this.CFGCYC & 0xFF);

            ret[46] = (byte)((this.CFGSIF >> 8) & 0xFF);
            ret[47] = (byte)(this.CFGSIF & 0xFF);

            ret[48] = (byte)((this.CFGAPP >> 8) & 0xFF);
            ret[49] = (byte)(this.CFGAPP & 0xFF);

            ret[50] = (byte)((this.CFGAFE >> 8) & 0xFF);
            ret[51] = (byte)(this.CFGAFE & 0xFF);

            ret[52] = (byte)((this.CFGTMP >> 8) & 0xFF);
            ret[53] = (byte)(this.CFGTMP & 0xFF);

            ret[54] = (byte)((this.CFGOUT >> 8) & 0xFF);
            ret[55] = (byte)(this.CFGOUT & 0xFF);

            ret[56] = (byte)((this.ADJREF >> 8) & 0xFF);
            ret[57] = (byte)(this.ADJREF & 0xFF);

            ret[58] = (byte)((this.Signature >> 8) & 0xFF);
            ret[59] = (byte)(this.Signature & 0xFF);

            ret[60] = (byte)((this.FreeMem1 >> 8) & 0xFF);
            ret[61] = (byte)(this.FreeMem1 & 0xFF);

            ret[62] = (byte)((this.FreeMem2 >> 8) & 0xFF);
            ret[63] = (byte)(this.FreeMem2 & 0xFF);

            return ret;
        }

        /// <summary>
        /// Takes a 8 bit byte array and maps it to the corresponding properties.
        /// </summary>
        /// <param name="arr">byte8[64]</param>
        public void setFromArray8bit(byte[] arr)
        {
            // Reads big-endian pairs in the order toArray8bit writes them; for example, arr[0] =
            // 0x12 and arr[1] = 0x34 set Offset to 0x1234. Shift binds tighter than &, and &
            // tighter than |, so each expression is (high << 8) | low. The array needs at least 64
            // entries. A shorter one throws IndexOutOfRangeException, possibly after earlier
            // properties were already overwritten. Bytes past index 63 are ignored.
            this.Offset = (UInt16)((arr[0] & 0xFF) << 8 | arr[1] & 0xFF);
            this.Gain = (UInt16)((arr[2] & 0xFF) << 8 | arr[3] & 0xFF);
            this.NonLinearity2ndOrder = (UInt16)((arr[4] & 0xFF) << 8 | arr[5] & 0xFF);
            this.NonLinearity3rdOrder = (UInt16)((arr[6] & 0xFF) << 8 | arr[7] & 0xFF);
            this.TemperatureCoefficientBridgeOffset1stOrder = (UInt16)((arr[8] & 0xFF) << 8 | arr[9] & 0xFF);
            this.TemperatureCoefficientBridgeOffset2ndOrder = (UInt16)((arr[10] & 0xFF) << 8 | arr[11] & 0xFF);
            this.TemperatureCoefficientGain1stOrder = (UInt16)((arr[12] & 0xFF) << 8 | arr[13] & 0xFF);
            this.TemperatureCoefficientGain2ndOrder = (UInt16)((arr[14] & 0xFF) << 8 | arr[15] & 0xFF);
            this.Lmin = (UInt16)((arr[16] & 0xFF) << 8 | arr[17] & 0xFF);
            this.Lmax = (UInt16)((arr[18] & 0xFF) << 8 | arr[19] & 0xFF);
            this.OffsetTemperature1 = (UInt16)((arr[20] & 0xFF) << 8 | arr[21] & 0xFF);
            this.GainTemperature1 = (UInt16)((arr[22] & 0xFF) << 8 | arr[23] & 0xFF);
            this.NonLinearity2ndOrderTemperature1 = (UInt16)((arr[24] & 0xFF) << 8 | arr[25] & 0xFF);
            this.OffsetTemperature2 = (UInt16)((arr[26] & 0xFF) << 8 | arr[27] & 0xFF);
            this.GainTemperature2 = (UInt16)((arr[28] & 0xFF) << 8 | arr[29] & 0xFF);
            this.NonLinearity2ndOrderTemperature2 = (UInt16)((arr[30] & 0xFF) << 8 | arr[31] & 0xFF);
            this.Alarm1Threshold = (UInt16)((arr[32] & 0xFF) << 8 | arr[33] & 0xFF);
            this.Alarm1Hysteresis = (UInt16)((arr[34] & 0xFF) << 8 | arr[35] & 0xFF);
            this.Alarm1OnOffDelay = (UInt16)((arr[36] & 0xFF) << 8 | arr[37] & 0xFF);
            this.Alarm2Threshold = (UInt16)((arr[38] & 0xFF) << 8 | arr[39] & 0xFF);
            this.Alarm2Hysteresis = (UInt16)((arr[40] & 0xFF) << 8 | arr[41] & 0xFF);
            this.Alarm2OnOffDelay = (UInt16)((arr[42] & 0xFF) << 8 | arr[43] & 0xFF);
            this.CFGCYC = (UInt16)((arr[44] & 0xFF) << 8 | arr[45] & 0xFF);
            this.CFGSIF = (UInt16)((arr[46] & 0xFF) << 8 | arr[47] & 0xFF);
            this.CFGAPP = (UInt16)((arr[48] & 0xFF) << 8 | arr[49] & 0xFF);
            this.CFGAFE = (UInt16)((arr[50] & 0xFF) << 8 | arr[51] & 0xFF);
            this.CFGTMP = (UInt16)((arr[52] & 0xFF) << 8 | arr[53] & 0xFF);
            this.CFGOUT = (UInt16)((arr[54] & 0xFF) << 8 | arr[55] & 0xFF);
            this.ADJREF = (UInt16)((arr[56] & 0xFF) << 8 | arr[57] & 0xFF);
            // Signature is loaded as stored, not recomputed; call UpdateSignature afterwards if
            // any of the first 29 words are changed.
            this.Signature = (UInt16)((arr[58] & 0xFF) << 8 | arr[59] & 0xFF);
            this.FreeMem1 = (UInt16)((arr[60] & 0xFF) << 8 | arr[61] & 0xFF);
            this.FreeMem2 = (UInt16)((arr[62] & 0xFF) << 8 | arr[63] & 0xFF);
        }

        /// <summary>
        /// Updates the signature, that all changes, made to the eeprom, will not be overridden
        /// by the ZSC during startup.
        /// </summary>
        public void UpdateSignature()
        {
            // Only words 0 to 28, Offset through ADJREF, enter the checksum, so Signature itself
            // and the two free-memory words never affect it.
            UInt16 wordCount = 29;
            UInt16[] data = this.toArray16bit();
            int crc = 0;
            // crcPoly selects which bits of the running value are folded into the feedback bit on
            // each step.
            Int32 crcPoly = 0xA005;
            Int32 l_crc;
            Int32 j;
            for (int i = 0; i < wordCount ; i++)
            {
                // Each word is XORed into the low 16 bits of the running value before the feedback
                // bit is worked out.
                crc ^= data[i];
                l_crc = 0;
                // j keeps only the bits of crc picked by crcPoly, so bits above 16 that accumulate
                // from the left shifts never influence the result.
                j = crc & crcPoly;
                // XORing j into l_crc while shifting j right 16 times leaves bit 0 of l_crc equal
                // to the parity of the selected bits. The higher bits of l_crc are discarded by
                // the & 1 below.
                for (int bit = 0; bit < 16; bit++)
                {
                    l_crc ^= j;
                    j >>= 1;
                }
                // The value shifts left one place and takes the parity bit in at the bottom. For
                // example, if Offset is 0x0001 and crc starts at 0, then crc becomes 1, j = 1, the
                // parity is 1, and crc becomes 3 before the next word.
                crc <<= 1;
                crc += l_crc & 1;
                
            }
            // The low 16 bits are inverted to form the signature. The mask keeps the value in 0 to
            // 0xFFFF, so Convert.ToUInt16 cannot overflow here.
            Signature = Convert.ToUInt16(~crc & 0xFFFF);
        }

        /// <summary>
        /// Builds a multi-line report. It first lists every public property with its decimal and
        /// hex value, then decodes the named bit fields of CFGCYC, CFGSIF, CFGAPP, CFGAFE, CFGTMP
        /// and CFGOUT into labels. Each field is read by reloading the register into r, shifting
        /// the field down to bit 0 and masking it to its width.
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            ret += "-----------------------------\n";

            // TypeDescriptor.GetProperties returns the public properties, so all 32 words are
            // listed, and each one is a UInt16 that Convert.ToUInt32 accepts.
            foreach (System.ComponentModel.PropertyDescriptor propertyDescriptor in System.ComponentModel.TypeDescriptor.GetProperties(this))
            {
                var name = propertyDescriptor.Name;
                var value = propertyDescriptor.GetValue(this);
                // Values of 0x8000 and above turn negative in the short cast under the default
                // unchecked context. ToString("X") still formats the short's raw 16 bits, so
                // 0xFFFF prints FFFF. The digits are not zero-padded, so 0x000A prints A.
                short hValue = (short)Convert.ToUInt32(value);
                var hexValue = hValue.ToString("X");
                ret += name + " " + value + "  " + hexValue + "\n";
            }

            ret += "-----------------------------\n";
            ret += "CFGCYC:- " +"\n";
            // PMC is bits 9 to 7 and is shown as a power of two; for example, bits 011 give 2^3 =
            // 8.
            uint r = this.CFGCYC;
            r = r>>7;
            r = r & 0b111;
            double pmc = Math.Pow(2, r);
            ret += "PMC - " + pmc.ToString() + "\n";
            // ACOS2 is bits 6 and 5. With the upper bit clear, the lower bit is not examined and
            // the text is Analogue Value. Otherwise the lower bit picks Temperature 1 when 0 or
            // Temperature 2 when 1.
            r = this.CFGCYC;
            r = r >> 5;
            r = r & 0b11;
            ret += "ACOS2 - ";
            if ((r & 0b10) == 0b00)
                ret += "Analogue Value";
            else
            {
                if ((r & 0b01) == 0b00)
                    ret += "Temperature 1";
                else
                    ret += "Temperature 2";
            }
            ret += "\n";
            // ACOS1 is decoded the same way from bits 4 and 3.
            r = this.CFGCYC;
            r = r >> 3;
            r = r & 0b11;
            ret += "ACOS1 - ";
            if ((r & 0b10) == 0b00)
                ret += "Analogue Value";
            else
            {
                if ((r & 0b01) == 0b00)
                    ret += "Temperature 1";
                else
                    ret += "Temperature 2";
            }

            ret += "\n";
            // The low three bits are single flags: bit 2 is CMVE, bit 1 is T2E and bit 0 is
            // ROMCHE.
            r = this.CFGCYC;
            ret += "CMVE - ";
            if ((r & 0b100) == 0b000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "T2E - ";
            if ((r & 0b010) == 0b000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "ROMCHE - ";
            if ((r & 0b001) == 0b000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "-----------------------------\n";
            ret += "CFGSIF:- " + "\n";
            // Bits 8 down to 0 are each tested as one on/off flag, from OWIE at bit 8 to SIFMD at
            // bit 0.
            r = this.CFGSIF;
            ret += "OWIE - ";
            if ((r & 0b100000000) == 0b000000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "OWIWIND - ";
            if ((r & 0b10000000) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SIFOUTT2 - ";
            if ((r & 0b01000000) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SIFOUTT1 - ";
            if ((r & 0b00100000) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SIFOUTP - ";
            if ((r & 0b00010000) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SIFID2E - ";
            if ((r & 0b00001000) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SPICKE - ";
            if ((r & 0b00000100) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SPICKP - ";
            if ((r & 0b00000010) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";
            ret += "SIFMD - ";
            if ((r & 0b00000001) == 0b00000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";

            ret += "-----------------------------\n";
            ret += "CFGAPP:- " + "\n";
            // BSP is bit 15; a clear bit prints Positive.
            r = this.CFGAPP;

            ret += "BSP - ";
            if ((r & 0b1000000000000000) == 0b0000000000000000)
                ret += "Positive\n";
            else
                ret += "Negative\n";
            // ADRAIN3 is bits 13 and 12, mapped to four input ranges in the same order as ADRAPR
            // in CFGAFE.
            r = this.CFGAPP;
            r = r >> 12;
            r = r & 0b11;

            ret += "ADRAIN3 - ";

            if (r == 0b00)
                ret += "[(–1/16 VADC_REF ) to (+15/16 VADC_REF)]\n";
            else
            if (r == 0b01)
                ret += "[(–1/8 VADC_REF ) to (+ 7/8 VADC_REF)]\n";
            else
            if (r == 0b10)
                ret += "[(–1/4 VADC_REF ) to (+ 3/4 VADC_REF)]\n";
            else
                ret += "[(–1/2 VADC_REF ) to (+ 1/2 VADC_REF)]\n";
            

            // IN3 is bits 11 and 10. Any value with bit 10 set, 01 or 11, gives the VDDA / 2 text;
            // only 10 gives the supply-voltage check.
            r = this.CFGAPP;
            r = r >> 10;
            r = r & 0b11;

            ret += "IN3 - ";

            if (r == 0b00)
                ret += "Bandgap reference VBG (approx. 1.23V)\n";
            else
            if ((r & 0b01) == 0b01)
                ret += "Supply voltage VDDA / 2\n";
            else
                ret += "Supply voltage check (Measures VDDA / 2 referenced to VBG)\n";
            

            // SCCD reads bit 9 with the opposite sense from most flags here: a clear bit prints
            // Enabled. CSBE below is bit 8.
            r = this.CFGAPP;
            ret += "SCCD - ";
            if ((r & 0b0000001000000000) == 0b0000000000000000)
                ret += "Enabled\n";
            else
                ret += "Disabled\n";

            ret += "CSBE - ";
            if ((r & 0b0000000100000000) == 0b0000000000000000)
                ret += "Voltage supplied\n";
            else
                ret += "Current supplied\n";

            ret += "XZCE - ";
            // XZCE is bit 7.
            r = this.CFGAPP;
            if ((r & 0b0000000010000000) == 0b0000000000000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";


            
            ret += "OSCF - ";
            // OSCF is bits 6 and 5, read as a two-bit code for the clock text.
            r = this.CFGAPP;
            r = r >> 5;
            r = r & 0b11;
            if (r == 0b00)
                ret += "1MHz\n";
            else
            if (r == 0b01)
                ret += "2MHz\n";
            else
                if (r == 0b10)
                ret += "4MHz\n";
            else
                ret += "4MHz\n";



            ret += "ECLKE - ";
            // ECLKE is bit 4.
            r = this.CFGAPP;
            if ((r & 0b0000000000010000) == 0b0000000000000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";

            ret += "ADREF - ";
            // ADREF is bit 3 and chooses which reference voltage label is printed.
            r = this.CFGAPP;
            if ((r & 0b0000000000001000) == 0b0000000000000000)
                ret += "ADC-Ref = VBR\n";
            else
                ret += "ADC-ref = VDDA\n";

            ret += "VDC - VDDA = ";
            // VDC is bits 2 and 1; for example, 10 prints 5.0V. VDCE below is bit 0.
            r = this.CFGAPP;
            r = r >> 1;
            r = r & 0b11;
            if (r == 0b00)
                ret += "3.0V\n";
            else
            if (r == 0b01)
                ret += "4.0V\n";
            else
                if (r == 0b10)
                ret += "5.0V\n";
            else
                ret += "5.5V\n";

            ret += "VDCE - ";
            r = this.CFGAPP;
            if ((r & 0b0000000000000001) == 0b0000000000000000)
                ret += "Disabled\n";
            else
                ret += "Enabled\n";

            ret += "-----------------------------\n";
            ret += "CFGAFE:- " + "\n";
            // Resolution is bits 15 to 13. For codes 0 to 6 it prints 9 plus the code in bits, so
            // 011 gives 12 Bit, and both 110 and 111 print 15 Bit.
            r = this.CFGAFE;
            r = r >> 13;
            r = r & 0b111;
            ret += "Resolution:- ";
            switch (r)
            {
                case 0b000: ret += "9 Bit\n"; break;
                case 0b001: ret += "10 Bit\n"; break;
                case 0b010: ret += "11 Bit\n"; break;
                case 0b011: ret += "12 Bit\n"; break;
                case 0b100: ret += "13 Bit\n"; break;
                case 0b101: ret += "14 Bit\n"; break;
                case 0b110: ret += "15 Bit\n"; break;
                case 0b111: ret += "15 Bit\n"; break;
            }

            ret += "OADC - ";
            // OADC is bit 12 and selects between the 1st-order and 2nd-order text.
            r = this.CFGAFE;
            if ((r & 0b0001000000000000) == 0b0000000000000000)
                ret += "1st Order\n";
            else
                ret += "2nd Order\n";

            // ADRAPR is bits 11 and 10. After the two-bit mask, r is 0 to 3, so one of the four
            // cases always matches.
            r = this.CFGAFE;
            r = r >> 10;
            r = r & 0b11;
            ret += "ADRAPR:- ";
            switch (r)
            {
                case 0b000: ret += "[(–1/16 VADC_REF ) to (+15/16 VADC_REF)]\n"; break;
                case 0b001: ret += "[(–1/8 VADC_REF ) to (+ 7/8 VADC_REF)]\n"; break;
                case 0b010: ret += "[(–1/4 VADC_REF ) to (+ 3/4 VADC_REF)]\n"; break;
                case 0b011: ret += "[(–1/2 VADC_REF ) to (+ 1/2 VADC_REF)]\n"; break;
               
            }

            ret += "XZC - ";
            // XZC prints a sign from bit 9 followed by the magnitude in bits 8 to 4 as a decimal
            // from 0 to 31. For example, bit 9 set with bits 8 to 4 equal to 00101 prints +5.
            r = this.CFGAFE;
            if ((r & 0b0000001000000000) == 0b0000000000000000)
                ret += "-";
            else
                ret += "+";
            r = this.CFGAFE;
            r = r >> 4;
            r = r & 0b11111;
            ret += r.ToString();
            ret += "\n";

            // GAIN is bits 3 to 0. Codes 1011, 1101, 1110 and 1111 have no case of their own and
            // fall to default, printing 2.8.
            r = this.CFGAFE;
            r = r & 0b1111;
            ret += "GAIN:- ";
            switch (r)
            {
                case 0b0000: ret += "420\n"; break;
                case 0b0001: ret += "280\n"; break;
                case 0b0010: ret += "210\n"; break;
                case 0b0011: ret += "140\n"; break;
                case 0b0100: ret += "105\n"; break;
                case 0b0101: ret += "70\n"; break;
                case 0b0110: ret += "52.5\n"; break;
                case 0b0111: ret += "35\n"; break;
                case 0b1000: ret += "26.25\n"; break;
                case 0b1001: ret += "14\n"; break;
                case 0b1010: ret += "9.3\n"; break;
                // no 1011
                case 0b1100: ret += "7\n"; break;
                default: ret += "2.8\n"; break;
            }
            ret += "-----------------------------\n";
            ret += "CFGTMP:- " + "\n";
            // GAINT2 is bits 15 and 14, and GAINT1 below is bits 13 and 12. Both use the same
            // table, where a higher code selects a lower listed gain.
            r = this.CFGTMP;
            r = r >> 14;
            r = r & 0b11;
            ret += "GAINT2:- ";
            switch (r)
            {
                case 0b00: ret += "GT4 (≈ 5.65)\n"; break;
                case 0b01: ret += "GT3 (≈ 5.17)\n"; break;
                case 0b10: ret += "GT2 (≈ 4.7)\n"; break;
                case 0b11: ret += "GT1 (≈ 1.9)\n"; break;
            }

            r = this.CFGTMP;
            r = r >> 12;
            r = r & 0b11;
            ret += "GAINT1:- ";
            switch (r)
            {
                case 0b00: ret += "GT4 (≈ 5.65)\n"; break;
                case 0b01: ret += "GT3 (≈ 5.17)\n"; break;
                case 0b10: ret += "GT2 (≈ 4.7)\n"; break;
                case 0b11: ret += "GT1 (≈ 1.9)\n"; break;
            }

            ret += "PETS2 - ";
            // PETS2 is bit 11 and PETS1 below is bit 10; a clear bit prints To VSS.
            r = this.CFGTMP;
            if ((r & 0b0000100000000000) == 0b0000000000000000)
                ret += "To VSS\n";
            else
                ret += "To VDDA\n";

            ret += "PETS1 - ";
            r = this.CFGTMP;
            if ((r & 0b0000010000000000) == 0b0000000000000000)
                ret += "To VSS\n";
            else
                ret += "To VDDA\n";


            // TAM2 is bits 3 and 2, and TAM1 below is bits 1 and 0; both share one table of four
            // sources.
            r = this.CFGTMP;
            r = r >> 2;
            r = r & 0b11;
            ret += "TAM2:- ";
            switch (r)
            {
                case 0b00: ret += "Internal Diode\n"; break;
                case 0b01: ret += "External Diode\n"; break;
                case 0b10: ret += "External Resistor\n"; break;
                case 0b11: ret += "External Voltage\n"; break;
            }

            r = this.CFGTMP;
            r = r & 0b11;
            ret += "TAM1:- ";
            switch (r)
            {
                case 0b00: ret += "Internal Diode\n"; break;
                case 0b01: ret += "External Diode\n"; break;
                case 0b10: ret += "External Resistor\n"; break;
                case 0b11: ret += "External Voltage\n"; break;
            }
            ret += "-----------------------------\n";
            ret += "CFGOUT:- " + "\n";
            // VFCCLKD is bit 8 and selects which clock divider text is shown.
            r = this.CFGOUT;
            ret += "VFCCLKD - ";
            r = this.CFGOUT;
            if ((r & 0b100000000) == 0b00)
                ret += "fCLK /1\n";
            else
                ret += "fCLK /2\n";

            ret += "AWME - ";
            r = this.CFGOUT;
            if ((r & 0b10000000) == 0b00)
                ret += "Dislabled\n";
            else
                ret += "Enabled\n";

            ret += "APO - ";
            // APO covers two bits read from the same r: bit 6 gives the IO2 polarity and bit 5 the
            // IO1 polarity.
            r = this.CFGOUT;
            if ((r & 0b01000000) == 0b00)
                ret += "IO2 - Active Low\n";
            else
                ret += "IO2 - Active High\n";
            if ((r & 0b100000) == 0b00)
                ret += "IO1 - Active Low\n";
            else
                ret += "IO1 - Active High\n";

            ret += "PMIO2 - ";
            // PMIO2 is bit 4 and PMIO1 below is bit 3; each prints Disabled when its bit is clear.
            r = this.CFGOUT;
            if ((r & 0b10000) == 0b00)
                ret += "Disabled\n";
            else
                ret += "Alarm 2h\n";

            ret += "PMIO1 - ";
            r = this.CFGOUT;
            if ((r & 0b1000) == 0b000)
                ret += "Disabled\n";
            else
                ret += "Other\n";

            // COS1 is bits 1 and 0. After the mask, r is 0 to 3, so one of the four cases always
            // matches.
            r = this.CFGOUT;
            r = r & 0b11;
            ret += "COS1:- ";
            switch (r)
            {
                case 0b00: ret += "Voltage Output\n"; break;
                case 0b01: ret += "Current Output\n"; break;
                case 0b10: ret += "PWM2\n"; break;
                case 0b11: ret += "Disabled\n"; break;
            }

            // ADJREF, the calibration words and Signature appear only in the property list at the
            // top of the report.
            return ret;
        }
    }
}
