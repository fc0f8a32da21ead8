/*
 * Holds a device configuration record in public fields and converts it to and from byte arrays in
 * two separate groups. One is a 39-byte internal block of axis scalars and offsets, filter bytes,
 * filter words and a serial number; the other is a 17-byte accelerometer register block. Each
 * toArray method and its setFromArray partner use the same fixed offsets, so a change to one
 * layout must be mirrored in the other. Floats and 32-bit words go through private helpers that
 * lay bytes out least significant first, whatever the host byte order.
 */
using System;
using System.Text;

namespace FenroVio.DeviceProgramming.Devices
{
    public class INTACC_EEPROM_MAP
    {
        public const int NumApplicationConfigRegisters = 29;
        /// <summary>
        /// The config word locations, address 0
        /// </summary>
        public float XaxisScalar;
        public float XaxisOffset;

        public float YaxisScalar;    
        public float YaxisOffset;

        public float ZaxisScalar;
        public float ZaxisOffset;

        public byte HPFT;
        public byte LPFT;
        
        public uint HPFC;    
        public uint LPFC;

        public byte Checksum;

        public uint SerialNumber;

        /// <summary>
        /// Set by Internal_setFromArray8bit from byte 39 only when the input is longer than 39
        /// bytes; otherwise it becomes 0.
        /// </summary>
        public byte ChipDevice;

        public byte ACC_OFFSET_X_H;

        public byte  ACC_OFFSET_X_L;

        public byte ACC_OFFSET_Y_H;

        public byte ACC_OFFSET_Y_L;

        public byte ACC_OFFSET_Z_H;

        public byte ACC_OFFSET_Z_L;

        public byte ACC_ACT_EN;

        public byte ACC_ACT_THRESH_H;

        public byte ACC_ACT_THRESH_L;

        public byte ACC_ACT_COUNT;

        public byte ACC_FILTER;

        public byte ACC_FIFO_SAMPLES;

        public byte ACC_INT_MAP;

        public byte ACC_SYNC;

        public byte ACC_RANGE;

        public byte ACC_POWER_CTL;

        public byte ACC_SELT_TEST;

        public INTACC_EEPROM_MAP()
        {

        }

        /// <summary>
        /// packs a float into a reg bank with the device byte order
        /// </summary>
        private void PackFloatToByteArray(float f, byte[] byteArray, int index)
        {
            // BitConverter follows host byte order, so the branch below gives a little-endian
            // result on any host; for example 1.0f (0x3F800000) is written as 00 00 80 3F.
            byte[] floatBytes = System.BitConverter.GetBytes(f);

            if (System.BitConverter.IsLittleEndian)
            {
                byteArray[index] = floatBytes[0];
                byteArray[index + 1] = floatBytes[1];
                byteArray[index + 2] = floatBytes[2];
                byteArray[index + 3] = floatBytes[3];
            }
            else
            {
                byteArray[index] = floatBytes[3];
                byteArray[index + 1] = floatBytes[2];
                byteArray[index + 2] = floatBytes[1];
                byteArray[index + 3] = floatBytes[0]; ;
            }

        }
        /// <summary>
        /// Shifts and masks give little-endian order with no host check; 0x12345678 at index 26
        /// puts 78, 56, 34, 12 into bytes 26 to 29. The caller must leave four bytes free from
        /// index onward.
        /// </summary>
        private void PackUint32ToByteArray(uint u, byte[] byteArray, int index)
        {
            byteArray[index] = (byte)(u & 0xFF);
            byteArray[index + 1] = (byte)((u >> 8) & 0xFF);
            byteArray[index + 2] = (byte)((u >> 16) & 0xFF);
            byteArray[index + 3] = (byte)((u >> 24) & 0xFF);

        }
        private float UnPackFloatFromByteArray(byte[] byteArray, int index)
        {
            // Mirrors PackFloatToByteArray: the four stored bytes, least significant first, are
            // put back into host order before ToSingle reads them.
            byte[] floatBytes = new byte[4];
            if (System.BitConverter.IsLittleEndian)
            {
                floatBytes[0] = byteArray[index];
                floatBytes[1] = byteArray[index + 1];
                floatBytes[2] = byteArray[index + 2];
                floatBytes[3] = byteArray[index + 3];
                
            }
            else
            {
                floatBytes[0] = byteArray[index + 3];
                floatBytes[1] = byteArray[index + 2];
                floatBytes[2] = byteArray[index + 1];
                floatBytes[3] = byteArray[index];
            }

            return System.BitConverter.ToSingle(floatBytes, 0);

        }
        private uint UnPackUint32FromByteArray(byte[] byteArray, int index)
        {
            // Reassembles a little-endian word, so bytes 78 56 34 12 give 0x12345678. The casts to
            // uint keep a top byte of 0x80 or more as a large positive value rather than a
            // negative one.
            return (uint)(byteArray[index] | (uint)((byteArray[index + 1]) << 8) | (uint)((byteArray[index + 2]) << 16) | (uint)((byteArray[index + 3]) << 24));

        }
        

        public byte[] Internal_toArray8bit()
        {
            // Layout: six floats at 0 to 23, HPFT and LPFT at 24 and 25, HPFC at 26, LPFC at 30,
            // and SerialNumber at 35 to 38, past the byte that Internal_setFromArray8bit reads as
            // Checksum.
            byte[] retArray = new byte[39];

            PackFloatToByteArray(XaxisScalar, retArray, 0);
            PackFloatToByteArray(XaxisOffset, retArray, 4);
            PackFloatToByteArray(YaxisScalar, retArray, 8);
            PackFloatToByteArray(YaxisOffset, retArray, 12);
            PackFloatToByteArray(ZaxisScalar, retArray, 16);
            PackFloatToByteArray(ZaxisOffset, retArray, 20);
            retArray[24] = HPFT;
            retArray[25] = LPFT;
            PackUint32ToByteArray(HPFC, retArray, 26);
            PackUint32ToByteArray(LPFC, retArray, 30);
            PackUint32ToByteArray(SerialNumber, retArray, 35);

            return retArray;
        }

        /// <summary>
        /// Each register is one byte at a fixed index, with the high offset byte before the low one
        /// for each axis; Accel_setFromArray8bit reads the same indices back.
        /// </summary>
        public byte[] Accel_toArray8bit()
        {
            byte[] retArray = new byte[17];
            retArray[0] = ACC_OFFSET_X_H;
            retArray[1] = ACC_OFFSET_X_L;
            retArray[2] = ACC_OFFSET_Y_H;
            retArray[3] = ACC_OFFSET_Y_L;
            retArray[4] = ACC_OFFSET_Z_H;
            retArray[5] = ACC_OFFSET_Z_L;
            retArray[6] = ACC_ACT_EN;
            retArray[7] = ACC_ACT_THRESH_H;
            retArray[8] = ACC_ACT_THRESH_L;
            retArray[9] = ACC_ACT_COUNT;
            retArray[10] = ACC_FILTER;
            retArray[11] = ACC_FIFO_SAMPLES;
            retArray[12] = ACC_INT_MAP;
            retArray[13] = ACC_SYNC;
            retArray[14] = ACC_RANGE;
            retArray[15] = ACC_POWER_CTL;
            retArray[16] = ACC_SELT_TEST;

            return retArray;
        }

        public void Internal_setFromArray8bit(byte[] arr)
        {
            // The check runs before any field is assigned, so a null or short array throws and
            // leaves the record unchanged; arrays longer than 39 bytes are accepted.
            if (arr == null || arr.Length < 39)
            {
                throw new ArgumentException("Array null or wrong length");
            }


            XaxisScalar = UnPackFloatFromByteArray(arr, 0);
            XaxisOffset = UnPackFloatFromByteArray(arr, 4);
            YaxisScalar = UnPackFloatFromByteArray(arr, 8);
            YaxisOffset = UnPackFloatFromByteArray(arr, 12);
            ZaxisScalar = UnPackFloatFromByteArray(arr, 16);
            ZaxisOffset = UnPackFloatFromByteArray(arr, 20);
            HPFT = arr[24];
            LPFT = arr[25];
            HPFC = UnPackUint32FromByteArray(arr, 26);
            LPFC = UnPackUint32FromByteArray(arr, 30);
            // Checksum is read from its own byte 34, between LPFC and SerialNumber.
            Checksum = arr[34];
            SerialNumber = UnPackUint32FromByteArray(arr, 35);
            ChipDevice = arr.Length > 39 ? arr[39] : (byte)0;

        }

        public void Accel_setFromArray8bit(byte[] arr)
        {
            // As in the internal setter, validation comes before any assignment; only the first 17
            // bytes are read and any extra bytes are ignored.
            if (arr == null || arr.Length < 17)
            {
                throw new ArgumentException("Array null or wrong length");
            }

            ACC_OFFSET_X_H = arr[0];
            ACC_OFFSET_X_L = arr[1];
            ACC_OFFSET_Y_H = arr[2];
            ACC_OFFSET_Y_L = arr[3];
            ACC_OFFSET_Z_H = arr[4];
            ACC_OFFSET_Z_L = arr[5];
            ACC_ACT_EN = arr[6];
            ACC_ACT_THRESH_H = arr[7];
            ACC_ACT_THRESH_L = arr[8];
            ACC_ACT_COUNT = arr[9];
            ACC_FILTER = arr[10];
            ACC_FIFO_SAMPLES = arr[11];
            ACC_INT_MAP = arr[12];
            ACC_SYNC = arr[13];
            ACC_RANGE = arr[14];
            ACC_POWER_CTL = arr[15];
            ACC_SELT_TEST = arr[16];
        }
    }
}
