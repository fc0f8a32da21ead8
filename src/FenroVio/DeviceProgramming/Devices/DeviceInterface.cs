/*
 * Drives two kinds of programmable device through a shared ProgrammingUtility and packs their
 * EEPROM settings to and from byte arrays. IntegratedAccelerator and MLX90320 each open comms on
 * demand via StartDUTComms, record the result in the inherited CommsStatus, and then send numbered
 * commands whose replies are judged by programmingUtility.isFail. Nearly every device method
 * returns true on failure and false on success, so callers must test for true to detect an error.
 * AbstractEEPROMMap turns a list of 16-bit register structs into big-endian bytes and back.
 * MLX90320_EEPROMMAP_Class spreads named fields across 55 four-bit entries, which
 * MLX90320_Write_All tags with a parity bit before sending.
 */
using FenroVio.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FenroVio.DeviceProgramming.Devices
{
    //16 bit unsigned register
    [BitFieldNumberOfBitsAttribute(16)]
    public struct BasicRegister_t : IBitField
    {
        /// <summary>
        /// One field covers all 16 bits from offset 0, so the whole register is a single unsigned
        /// value, which SetFromArray8bit loads through UpdateFromUInt16.
        /// </summary>
        [BitFieldInfoAttribute(offset: 0x0, length: 16)]
        public UInt16 Value { get; set; }
    }

    //16 bit signed register
    [BitFieldNumberOfBitsAttribute(16)]
    public struct BasicSignedRegister_t : IBitField
    {
        /// <summary>
        /// Same layout as BasicRegister_t but signed; SetFromArray8bit recognises this type and
        /// loads it through UpdateFromInt16, so the bytes 0xFF 0xFE read as -2 rather than 65534.
        /// </summary>
        [BitFieldInfoAttribute(offset: 0x0, length: 16)]
        public Int16 Value { get; set; }
    }

    /// <summary>
    /// Base for register maps: a subclass fills RegisterMap and NumApplicationConfigRegisters, and
    /// the methods here serialize the first NumApplicationConfigRegisters entries as 16-bit words.
    /// </summary>
    public abstract class AbstractEEPROMMap
    {
        /// <summary>
        /// Count of registers that take part in serialization; RegisterMap must hold at least this
        /// many entries, or the loops below index past its end.
        /// </summary>
        public int NumApplicationConfigRegisters { get; protected set; }

        protected AbstractEEPROMMap()
        {
        }


        /// <summary>
        /// Each element is an IBitField struct; a BasicSignedRegister_t element is decoded as
        /// signed in SetFromArray8bit, and any other as unsigned.
        /// </summary>
        public IBitField[] RegisterMap { get; protected set; }

        /// <summary>
        /// Converts each counted register with ToUInt16, keeping RegisterMap order; a count of zero
        /// returns an empty array.
        /// </summary>
        public UInt16[] ToArray16bit()
        {
            UInt16[] arr = new UInt16[NumApplicationConfigRegisters];

            for (int i = 0; i < NumApplicationConfigRegisters; i++)
            {
                arr[i] = RegisterMap[i].ToUInt16();
            }
            return arr;
        }

        /// <summary>
        /// Builds 2 * NumApplicationConfigRegisters bytes with each word's most significant byte
        /// first, e.g. 0x1234 becomes 0x12, 0x34, whatever the host byte order.
        /// </summary>
        public byte[] ToArray8bit()
        {
            UInt16[] arr16 = ToArray16bit();
            // Starts empty and grows by one two-byte pair per register via Concat, so an empty map
            // yields an empty array.
            byte[] arr8 = new byte[0];
            for (int i = 0; i < arr16.Length; i++)
            {
                //switch byte order to MSB first
                byte[] bytes = BitConverter.GetBytes(arr16[i]);
                // BitConverter returns host order; on little-endian hosts the pair is swapped so
                // the output stays big-endian.
                if (BitConverter.IsLittleEndian)
                {
                    byte[] bigEndianBytes = { bytes[1], bytes[0] };
                    arr8 = (arr8.Concat(bigEndianBytes)).ToArray();
                }
                else
                {
                    arr8 = (arr8.Concat(bytes)).ToArray();
                }

            }
            return arr8;
        }

        /// <summary>
        /// Inverse of ToArray8bit: reads pair i as a big-endian word and stores it into
        /// RegisterMap[i]. Bytes beyond 2 * NumApplicationConfigRegisters are ignored.
        /// </summary>
        public void SetFromArray8bit(byte[] arr)
        {
            // Throws ArgumentException for a null array or for fewer than two bytes per counted
            // register; 3 registers need at least 6 bytes.
            if (arr == null || arr.Length < NumApplicationConfigRegisters * 2)
            {
                throw new ArgumentException("Array null or wrong length");
            }
            for (int i = 0; i < NumApplicationConfigRegisters; i++)
            {
                // Both readings are decoded for every pair; the register type picks which one is
                // used.
                UInt16 valueU;
                Int16 valueS;
                if (BitConverter.IsLittleEndian)
                {
                    // Swaps the pair so that little-endian BitConverter yields the big-endian
                    // value: bytes 0x12, 0x34 at i*2 give 0x1234.
                    byte[] littleEndianBytes = { arr[i * 2 + 1], arr[i * 2] };
                    valueU = BitConverter.ToUInt16(littleEndianBytes, 0);
                    valueS = BitConverter.ToInt16(littleEndianBytes, 0);
                }
                else
                {
                    // On a big-endian host the bytes are already in the order BitConverter
                    // expects.
                    valueU = BitConverter.ToUInt16(arr, i * 2);
                    valueS = BitConverter.ToInt16(arr, i * 2);
                }
                // A type test on the stored struct picks the signed path, so 0xFF 0xFE becomes -2
                // here but 65534 for an unsigned register.
                if (RegisterMap[i] is BasicSignedRegister_t)
                {
                    RegisterMap[i].UpdateFromInt16(valueS);
                }
                else
                {
                    RegisterMap[i].UpdateFromUInt16(valueU);
                }

            }
        }
    }

    /// <summary>
    /// Base for the device classes: holds the ProgrammingUtility used to send commands and a
    /// CommsStatus flag that the subclasses set when opening or closing comms.
    /// </summary>
    public class ProgrammableDevice
    {
        /// <summary>
        /// Starts false; the subclasses' WriteEEPROM and ReadEEPROM call StartDUTComms first
        /// whenever it is false.
        /// </summary>
        public Boolean CommsStatus { get; set; } = false;

        /// <summary>
        /// Shared transport; every device command in the subclasses goes through it.
        /// </summary>
        protected ProgrammingUtility programmingUtility = null;

        public ProgrammableDevice(ProgrammingUtility programmingUtility)
        {
            this.programmingUtility = programmingUtility;
        }

    }

    

    /// <summary>
    /// Device whose configuration lives in two separately addressed memories, internal and accel,
    /// reached through commands 0x67 to 0x6C.
    /// </summary>
    public class IntegratedAccelerator : ProgrammableDevice, IProgrammableDevice
    {
        /// <summary>
        /// Holds the configuration that WriteEEPROM serializes and ReadEEPROM fills; it must be set
        /// before either is called.
        /// </summary>
        public INTACC_EEPROM_MAP INTACC_EEPROM_MAP { get; set; }


        public IntegratedAccelerator(ProgrammingUtility programmingUtility) : base(programmingUtility)
        {
        }

        /// <summary>
        /// Sends the start command; CommsStatus becomes true when it succeeds, and the method
        /// returns true when it fails.
        /// </summary>
        public bool StartDUTComms()
        {
            CommsStatus = !INTACC_START_COMMAND_MODE();
            return !CommsStatus;
        }

        /// <summary>
        /// Sends the stop command and stores the inverse of its failure result in CommsStatus;
        /// returns true on failure.
        /// </summary>
        public bool StopDUTComms()
        {
            CommsStatus = !INTACC_STOP_COMMAND_MODE();
            return !CommsStatus;
        }

        /// <summary>
        /// Writes the internal block, then the accel block, returning true at the first failure.
        /// Comms are opened first if CommsStatus is false.
        /// </summary>
        public bool WriteEEPROM()
        {
            if (!CommsStatus)
            {
                if (StartDUTComms())
                {
                    return true;
                }
            }
            byte[] internalData = INTACC_EEPROM_MAP.Internal_toArray8bit();
            // Internal block: 0x27 bytes written from address 0x00.
            if(INTACC_WRITE_INTERNAL_BYTES(0x00, 0x27, internalData))
            {
                return true;
            }
            // Half-second pause between the two block writes, and again after the second one,
            // before reporting success.
            System.Threading.Thread.Sleep(500);
            byte[] accelData = INTACC_EEPROM_MAP.Accel_toArray8bit();
            // Accel block: 0x11 bytes from address 0x1E.
            if (INTACC_WRITE_ACCEL_BYTES(0x1E, 0x11, accelData))
            {
                return true;
            }
            System.Threading.Thread.Sleep(500);
            return false;
        }

        /// <summary>
        /// Reads the internal and accel blocks into INTACC_EEPROM_MAP in that order, with 100 ms
        /// pauses; returns true at the first failed step, and a block already read stays applied.
        /// </summary>
        public bool ReadEEPROM()
        {
            if (!CommsStatus)
            {
                if (StartDUTComms())
                {
                    return true;
                }
            }
            byte[] internalData;
            // Reads 0x28 internal bytes from address 0x00; the map is updated only after a
            // successful read.
            if (INTACC_READ_INTERNAL_BYTES(0x00, 0x28, out internalData))
            {
                return true;
            }
            INTACC_EEPROM_MAP.Internal_setFromArray8bit(internalData);
            System.Threading.Thread.Sleep(100);
            byte[] accelData;
            if (INTACC_READ_ACCEL_BYTES(0x1E, 0x11, out accelData))
            {
                return true;
            }
            INTACC_EEPROM_MAP.Accel_setFromArray8bit(accelData);
            System.Threading.Thread.Sleep(100);
            return false;
        }

        /// <summary>
        /// No text form exists for this device; callers get NotSupportedException.
        /// </summary>
        public string FormatDeviceConfigurationAsString()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Stores the serial number least significant byte first at internal addresses 0x23 to
        /// 0x26: 0x12345678 is sent as 0x78, 0x56, 0x34, 0x12. Does not open comms itself.
        /// </summary>
        public bool WriteSerialNumber(int number)
        {
            byte[] serialNumbers = new byte[4];
            serialNumbers[3] = (byte)((number >> 24) & 0xff);
            serialNumbers[2] = (byte)((number >> 16) & 0xff);
            serialNumbers[1] = (byte)((number >> 8) & 0xff);
            serialNumbers[0] = (byte)(number & 0xff);
            return INTACC_WRITE_INTERNAL_BYTES(0x23, 0x04, serialNumbers);
        }

        /// <summary>
        /// Reads the four bytes written by WriteSerialNumber; on failure returns true with number
        /// left at 0.
        /// </summary>
        public bool ReadSerialNumber(out int number)
        {
            number = 0;
            byte[] bytes = new byte[4];
            if (INTACC_READ_INTERNAL_BYTES(0x23, 0x04, out bytes))
            {
                return true;
            }
            // Bytes 0x78, 0x56, 0x34, 0x12 rebuild 0x12345678; a top byte of 0x80 or more gives a
            // negative int.
            number = (bytes[3] << 24) | (bytes[2] << 16) | (bytes[1] << 8) | bytes[0];
            return false;
        }


        /// <summary>
        /// Command 0x67 with no payload and a one-byte status reply; true means the reply was
        /// missing or marked as failed.
        /// </summary>
        public bool INTACC_START_COMMAND_MODE()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x67, 400, 1));
        }

        public bool INTACC_STOP_COMMAND_MODE()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x68, 400, 1));
        }

        /// <summary>
        /// Sends address and length under command 0x69 and expects one status byte followed by
        /// length data bytes; the reply must hold at least 1 + length bytes, or the copy loop
        /// throws.
        /// </summary>
        public bool INTACC_READ_ACCEL_BYTES(byte startingAddr, byte length, out byte[] bytes)
        {
            byte[] message = new byte[2];

            bytes = new byte[length];
            message[0] = startingAddr;
            message[1] = length;
            byte[] reply = programmingUtility.Command(0x69, message, 400, (uint)(1 + length));

            if (programmingUtility.isFail(reply))
            {
                // On failure, bytes stays a zeroed array of the requested length.
                return true;
            }

            for (int i = 0; i < length; i++)
            {
                // reply[0] is the status byte, so data starts at index 1.
                bytes[i] = reply[1 + i];
            }
            return false;
        }

        /// <summary>
        /// Frames address, length and data under command 0x6A. bytes may be shorter than length,
        /// with the rest sent as zero, but not longer, or CopyTo throws.
        /// </summary>
        public bool INTACC_WRITE_ACCEL_BYTES(byte startingAddr, byte length, byte[] bytes)
        {
            byte[] message = new byte[2 + length];

            message[0] = startingAddr;
            message[1] = length;
            bytes.CopyTo(message, 2);
            byte[] reply = programmingUtility.Command(0x6A, message, 400, 1);

            if (programmingUtility.isFail(reply))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same exchange as INTACC_READ_ACCEL_BYTES, but under command 0x6B for the internal
        /// memory.
        /// </summary>
        public bool INTACC_READ_INTERNAL_BYTES(byte startingAddr, byte length, out byte[] bytes)
        {
            byte[] message = new byte[2];

            bytes = new byte[length];

            message[0] = startingAddr;
            message[1] = length;
            byte[] reply = programmingUtility.Command(0x6B, message, 400, (uint)(1 + length));

            if (programmingUtility.isFail(reply))
            {
                return true;
            }

            for (int i = 0; i < length; i++)
            {
                bytes[i] = reply[1 + i];
            }
            return false;
        }

        /// <summary>
        /// Same framing as INTACC_WRITE_ACCEL_BYTES, but under command 0x6C for the internal
        /// memory.
        /// </summary>
        public bool INTACC_WRITE_INTERNAL_BYTES(byte startingAddr, byte length, byte[] bytes)
        {
            byte[] message = new byte[2 + length];

            message[0] = startingAddr;
            message[1] = length;
            bytes.CopyTo(message, 2);
            byte[] reply = programmingUtility.Command(0x6C, message, 400, 1);

            if (programmingUtility.isFail(reply))
            {
                return true;
            }
            return false;
        }


    }


    /// <summary>
    /// Device whose EEPROM is a set of 4-bit entries, each written with a parity bit, reached
    /// through commands 0x2A to 0x31, 0x64 and 0x65.
    /// </summary>
    public class MLX90320 : ProgrammableDevice, IProgrammableDevice
    {
        /// <summary>
        /// Encodes and decodes the 55-entry EEPROM image; must be set before WriteEEPROM,
        /// ReadEEPROM or FormatDeviceConfigurationAsString.
        /// </summary>
        public MLX90320_EEPROMMAP_Class MLX90320_EEPROMMAP { get; set; }

        public MLX90320(ProgrammingUtility programmingUtility) : base(programmingUtility)
        {
        }

        /// <summary>
        /// Uses the get-reply command as a connection check: CommsStatus becomes true when it
        /// succeeds, and the reply byte is discarded.
        /// </summary>
        public bool StartDUTComms()
        {
            int data;

            CommsStatus = !MLX90320_GetReply(out data);

            return !CommsStatus;
        }

        public bool StopDUTComms()
        {
            CommsStatus = !MLX90320_StopComms();
            return !CommsStatus;
        }

        /// <summary>
        /// Encodes the map to 55 entries and sends them in one MLX90320_Write_All, which adds
        /// parity; returns true if opening comms or the write fails.
        /// </summary>
        public bool WriteEEPROM()
        {
            if (!CommsStatus)
            {
                if (StartDUTComms())
                {
                    return true;
                }
            }
            byte[] eeprom;
            eeprom = MLX90320_EEPROMMAP.toArray8bit();
            if (MLX90320_Write_All(eeprom))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads all 55 entries and decodes them into the map only when the read succeeds.
        /// </summary>
        public bool ReadEEPROM()
        {
            if (!CommsStatus)
            {
                if (StartDUTComms())
                {
                    return true;
                }
            }
            byte[] eeprom;
            if (MLX90320_Read_All(out eeprom))
            {
                return true;
            }
            MLX90320_EEPROMMAP.setFromArray8bit(eeprom);
            return false;
        }

        /// <summary>
        /// Returns the map as a 110-character hex string, two digits per entry.
        /// </summary>
        public string FormatDeviceConfigurationAsString()
        {
            return MLX90320_EEPROMMAP.ToString();
        }


        /// <summary>
        /// Splits the 32-bit number into eight nibbles, most significant first, at addresses 32 to
        /// 39: 0x12345678 puts 1 at address 32 and 8 at 39. A failed write returns true and leaves
        /// earlier addresses already written.
        /// </summary>
        public bool WriteSerialNumber(int number)
        {
            if (MLX90320_WriteAddress(32, (number >> 28) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(33, (number >> 24) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(34, (number >> 20) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(35, (number >> 16) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(36, (number >> 12) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(37, (number >> 8) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(38, (number >> 4) & 0xf))
            {
                return true;
            }
            if (MLX90320_WriteAddress(39, number & 0xf))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the number from addresses 32 to 39, most significant nibble first. If a read
        /// fails it returns true, with number holding only the nibbles read so far.
        /// </summary>
        public bool ReadSerialNumber(out int number)
        {
            number = 0;
            int value;
            if (MLX90320_ReadAddress(32, out value))
            {
                return true;
            }
            // Address 32 holds bits 28 to 31; a value of 8 or more there makes the result
            // negative.
            number = number | ((value & 0xf) << 28);
            if (MLX90320_ReadAddress(33, out value))
            {
                return true;
            }
            number = number | ((value & 0xf) << 24);

            if (MLX90320_ReadAddress(34, out value))
            {
                return true;
            }
            number = number | ((value & 0xf) << 20);

            if (MLX90320_ReadAddress(35, out value))
            {
                return true;
            }
            number = number | ((value & 0xf) << 16);

            if (MLX90320_ReadAddress(36, out value))
            {
                return true;
            }
            number = number | ((value & 0xf) << 12);

            if (MLX90320_ReadAddress(37, out value))
            {
                return true;
            }
            number = number | ((value & 0xf) << 8);

            if (MLX90320_ReadAddress(38, out value))
            {
                return true;
            }
            number = number | ((value & 0xf) << 4);

            if (MLX90320_ReadAddress(39, out value))
            {
                return true;
            }
            number = number | (value & 0xf);
            return false;
        }

        /// <summary>
        /// Command 0x2A with no payload and a status-only reply; true on failure.
        /// </summary>
        public bool MLX90320_InitiliseDUT()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x2A, 400, 1));
        }

        /// <summary>
        /// Sends NP cast to one byte under command 0x2B, so values above 255 keep only their low 8
        /// bits.
        /// </summary>
        public bool MLX90320_TestMode(int NP)
        {
            byte[] message = new byte[1];
            message[0] = (byte)NP;
            return programmingUtility.isFail(programmingUtility.Command(0x2B, message, 400, 1));
        }

        /// <summary>
        /// Command 0x2C expects a status byte plus one data byte; data is that second byte, or 0 on
        /// failure.
        /// </summary>
        public bool MLX90320_GetReply(out int data)
        {
            byte[] reply;

            reply = programmingUtility.Command(0x2C, 400, 2);

            if (programmingUtility.isFail(reply))
            {
                data = 0;
                return true;
            }
            else
            {
                data = reply[1] & 0xff;
                return false;
            }



        }

        /// <summary>
        /// Reads one address under command 0x2D. Only the low four bits of the reply byte are kept,
        /// so the parity bit added by MLX90320_WriteAddress is dropped; the address is cast to a
        /// byte.
        /// </summary>
        public bool MLX90320_ReadAddress(int addr, out int data)
        {
            byte[] message = new byte[1];
            message[0] = (byte)addr;
            byte[] reply = programmingUtility.Command(0x2D, message, 400, 2);
            if (programmingUtility.isFail(reply))
            {
                data = 0;
                return true;
            }
            data = reply[1] & 0xf;
            return false;
        }

        /// <summary>
        /// Same exchange as MLX90320_ReadAddress, but under command 0x2E.
        /// </summary>
        public bool MLX90320_ReadAddressNoInit(int addr, out int data)
        {
            byte[] message = new byte[1];
            message[0] = (byte)addr;
            byte[] reply = programmingUtility.Command(0x2E, message, 400, 2);
            if (programmingUtility.isFail(reply))
            {
                data = 0;
                return true;
            }
            data = reply[1] & 0xf;
            return false;
        }

        /// <summary>
        /// Writes one 4-bit value with its parity bit in bit 4: data 0x3, with two set bits, is
        /// sent as 0x13, and data 0x7, with three, as 0x07. Bits above the low nibble are discarded
        /// first.
        /// </summary>
        public bool MLX90320_WriteAddress(int addr, int data)
        {
            byte[] message = new byte[2];
            message[0] = (byte)addr;
            data = data & 0xf;
            data = data | (Parity(data) << 4);
            message[1] = (byte)data;
            return programmingUtility.isFail(programmingUtility.Command(0x2F, message, 400, 1));
        }

        /// <summary>
        /// Command 0x30 returns a status byte and two data bytes, combined most significant first:
        /// 0x01, 0x2C gives 300.
        /// </summary>
        public bool MLX90320_ReadADC(out UInt16 data)
        {
            byte[] reply;

            reply = programmingUtility.Command(0x30, 400, 3);

            if (programmingUtility.isFail(reply))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (ushort)(((reply[1] << 8) & 0xff00) | (reply[2] & 0xff));
                return false;
            }



        }

        public bool MLX90320_StopComms()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x31, 400, 1));
        }

        /// <summary>
        /// Command 0x64 with a 3000 ms timeout expects a status byte plus 55 entries; on success
        /// data holds the 55 entries after the status byte, and on failure it is null.
        /// </summary>
        public bool MLX90320_Read_All(out byte[] data)
        {
            byte[] reply;
            reply = programmingUtility.Command(0x64, 3000, 56);

            if (programmingUtility.isFail(reply))
            {
                data = null;
                return true;
            }
            else
            {
                data = new byte[55];

                for (int i = 0; i < 55; i++)
                {
                    data[i] = reply[(i + 1)];
                }

                return false;
            }

        }

        /// <summary>
        /// Masks each of the first 55 entries to 4 bits and adds its parity bit in place, so the
        /// caller's array is changed, then sends the entries under command 0x65 if the array is
        /// exactly 55 long.
        /// </summary>
        public bool MLX90320_Write_All(byte[] data)
        {
            int i;

            for (i = 0; i < 55; i++)
            {
                data[i] = (byte)(data[i] & 0xf);
                data[i] = (byte)(data[i] | (Parity(data[i]) << 4));
            }

            if (data.Length != 55)
            {
                return true;
            }
            if (programmingUtility.isFail(programmingUtility.Command(0x65, data, 3000, 1)))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Counts set bits in the low 8 bits and returns 1 when the count is even and 0 when it is
        /// odd, so a nibble plus this bit always has an odd number of ones: 0b0101 gives 1 and
        /// 0b0111 gives 0.
        /// </summary>
        private int Parity(int data)
        {
            int i, Parity;

            Parity = 0;

            for (i = 0; i < 8; i++)
            {

                if (((data >> i) & 0x1) == 0x1)
                {
                    Parity = Parity + 1;
                }

            }

            Parity = Parity % 2;

            if (Parity == 1)
            {
                return 0;
            }
            else
            {
                return 1;
            }

        }

    }



    /// <summary>
    /// Named MLX90320 settings and where each sits in a 55-entry image of 4-bit values. The 12-bit
    /// DAC fields are stored low nibble first, the FreeMem fields high nibble first, and most small
    /// control fields have their bits reversed within an entry.
    /// </summary>
    public class MLX90320_EEPROMMAP_Class
    {

        public uint CG { get; set; }

        public uint CSOF { get; set; }

        public uint CLKADJ { get; set; }

        public uint IINV { get; set; }

        public uint ClampSet { get; set; }

        public uint CLAMP { get; set; }

        public uint TMPOffset { get; set; }

        public uint TMPSelect { get; set; }

        public uint TMPGain { get; set; }

        public uint DACGainT1 { get; set; }

        public uint DACGainG0 { get; set; }

        public uint DACGainG1 { get; set; }

        public uint DACGainG2 { get; set; }

        public uint DACOffsetT1 { get; set; }

        public uint DACOffsetO0 { get; set; }

        public uint DACOffsetO1 { get; set; }

        public uint DACOffsetO2 { get; set; }

        public UInt16 FreeMem1 { get; set; }

        public UInt16 FreeMem2 { get; set; }

        public UInt16 FreeMem3 { get; set; }

        public UInt16 FreeMem4 { get; set; }

        public UInt16 FreeMem5 { get; set; }


        /// <summary>
        /// Builds the image sent by MLX90320_Write_All; each entry holds at most four bits, and
        /// parity is not added here.
        /// </summary>
        public byte[] toArray8bit()
        {
            uint data = 0;
            // Every 12-bit DAC field fills three entries low nibble first: DACGainT1 0xABC gives
            // entries 0xC, 0xB, 0xA, and bits above 12 are dropped.
            byte[] bytes = new byte[55];
            //DACGainT1
            bytes[0] = (byte)(DACGainT1 & 0xf);
            bytes[1] = (byte)((DACGainT1 >> 4) & 0xf);
            bytes[2] = (byte)((DACGainT1 >> 8) & 0xf);
            //CLKADJ
            data = CLKADJ;
            // Reverses the four bits of CLKADJ: 0b0011 is stored as 0b1100.
            data = ((data >> 3) & 0b1) | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000);
            bytes[3] = (byte)data;
            //DACGainG2
            bytes[4] = (byte)(DACGainG2 & 0xf);
            bytes[5] = (byte)((DACGainG2 >> 4) & 0xf);
            bytes[6] = (byte)((DACGainG2 >> 8) & 0xf);
            //CG and IINV
            data = CG;
            // IINV goes in bit 0, and the low three bits of CG fill bits 3 to 1 in reverse order,
            // so CG bit 0 lands in bit 3.
            data = IINV & 0b1 | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000);
            bytes[7] = (byte)data;
            //DACGainG1
            bytes[8] = (byte)(DACGainG1 & 0xf);
            bytes[9] = (byte)((DACGainG1 >> 4) & 0xf);
            bytes[10] = (byte)((DACGainG1 >> 8) & 0xf);
            //CSOF
            data = CSOF;
            // Low four bits of CSOF, reversed.
            bytes[11] = (byte)(((data >> 3) & 0b1) | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000));
            //DACGainG0
            bytes[12] = (byte)(DACGainG0 & 0xf);
            bytes[13] = (byte)((DACGainG0 >> 4) & 0xf);
            // data still holds CSOF here, and the next entry relies on it: entry 15 takes ClampSet
            // in bit 0 and CSOF bits 4, 5 and 6 in bits 3, 2 and 1, which makes CSOF a 7-bit
            // field.
            bytes[14] = (byte)((DACGainG0 >> 8) & 0xf);
            //CSOFl and ClampSet
            bytes[15] = (byte)((ClampSet & 0b1) | ((data >> 1) & 0b1000) | ((data >> 3) & 0b100) | ((data >> 5) & 0b10));
            //DACOffsetT1
            bytes[16] = (byte)(DACOffsetT1 & 0xf);
            bytes[17] = (byte)((DACOffsetT1 >> 4) & 0xf);
            bytes[18] = (byte)((DACOffsetT1 >> 8) & 0xf);
            //Clamp
            data = CLAMP;
            // Low four bits of CLAMP, reversed; data keeps CLAMP for entry 23, which carries CLAMP
            // bits 4 and 5 in bits 3 and 2, TMPSelect in bit 1 and TMPOffset bit 0 in bit 0.
            bytes[19] = (byte)(((data >> 3) & 0b1) | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000));
            //DACOffsetO2
            bytes[20] = (byte)(DACOffsetO2 & 0xf);
            bytes[21] = (byte)((DACOffsetO2 >> 4) & 0xf);
            bytes[22] = (byte)((DACOffsetO2 >> 8) & 0xf);
            //ClampL  TMPSelect  TMPOffset(LSB)
            bytes[23] = (byte)(((data >> 1) & 0b1000) | ((data >> 3) & 0b100) | ((TMPSelect << 1) & 0b10) | (TMPOffset & 0b1));
            //DACOffsetO1
            bytes[24] = (byte)(DACOffsetO1 & 0xf);
            bytes[25] = (byte)((DACOffsetO1 >> 4) & 0xf);
            bytes[26] = (byte)((DACOffsetO1 >> 8) & 0xf);
            //TMPOffset
            data = TMPOffset;
            // Remaining bits of the 5-bit TMPOffset: bit 4 moves to bit 0, bit 3 to bit 1, bit 2
            // stays, and bit 1 moves to bit 3; its bit 0 sits in entry 23.
            data = ((data >> 4) & 0b1) | ((data >> 2) & 0b10) | (data & 0b100) | ((data << 2) & 0b1000);
            bytes[27] = (byte)data;
            //DACOffsetO0
            bytes[28] = (byte)(DACOffsetO0 & 0xf);
            bytes[29] = (byte)((DACOffsetO0 >> 4) & 0xf);
            bytes[30] = (byte)((DACOffsetO0 >> 8) & 0xf);
            //TMPOffset and TMPGain
            data = TMPGain;
            // The three TMPGain bits are reversed into bits 3 to 1; bit 0 of the entry stays
            // clear.
            data = ((data << 3) & 0b1000) | ((data << 1) & 0b100) | ((data >> 1) & 0b10);
            bytes[31] = (byte)data;
            //Free Mem 1
            bytes[32] = (byte)((FreeMem1 >> 12) & 0xf);
            // FreeMem values go most significant nibble first, so 0x1234 fills entries 32 to 35
            // with 1, 2, 3, 4.
            bytes[33] = (byte)((FreeMem1 >> 8) & 0xf);
            bytes[34] = (byte)((FreeMem1 >> 4) & 0xf);
            bytes[35] = (byte)((FreeMem1) & 0xf);
            //Free Mem 2
            bytes[36] = (byte)((FreeMem2 >> 12) & 0xf);
            bytes[37] = (byte)((FreeMem2 >> 8) & 0xf);
            bytes[38] = (byte)((FreeMem2 >> 4) & 0xf);
            bytes[39] = (byte)((FreeMem2) & 0xf);
            //Free Mem 3
            bytes[40] = (byte)((FreeMem3 >> 12) & 0xf);
            bytes[41] = (byte)((FreeMem3 >> 8) & 0xf);
            bytes[42] = (byte)((FreeMem3 >> 4) & 0xf);
            bytes[43] = (byte)((FreeMem3) & 0xf);
            //Free Mem 4
            bytes[44] = (byte)((FreeMem4 >> 12) & 0xf);
            bytes[45] = (byte)((FreeMem4 >> 8) & 0xf);
            bytes[46] = (byte)((FreeMem4 >> 4) & 0xf);
            bytes[47] = (byte)((FreeMem4) & 0xf);
            //Free Mem 5
            bytes[48] = (byte)((FreeMem5 >> 12) & 0xf);
            bytes[49] = (byte)((FreeMem5 >> 8) & 0xf);
            bytes[50] = (byte)((FreeMem5 >> 4) & 0xf);
            bytes[51] = (byte)((FreeMem5) & 0xf);
            //unused
            bytes[52] = 0x0;
            bytes[53] = 0x0;
            bytes[54] = 0x0;
            return bytes;
        }
        /// <summary>
        /// Decodes an image laid out as toArray8bit writes it and undoes each bit reversal; there
        /// is no null or length check, so arr needs at least 52 entries, and entries 52 to 54 are
        /// not read.
        /// </summary>
        public void setFromArray8bit(byte[] arr)
        {
            CG = ((uint)arr[7] >> 3) & 0b1 | ((uint)arr[7] >> 1) & 0b10 | ((uint)arr[7] << 1) & 0b100;
            // Seven bits: bits 0 to 3 come from entry 11, and bits 4 to 6 from bits 3 to 1 of
            // entry 15.
            CSOF = ((uint)arr[11] >> 3) & 0b1 | ((uint)arr[11] >> 1) & 0b10 | ((uint)arr[11] << 1) & 0b100 | ((uint)arr[11] << 3) & 0b1000 | ((uint)arr[15] << 1) & 0b10000 | ((uint)arr[15] << 3) & 0b100000 | ((uint)arr[15] << 5) & 0b1000000;
            CLKADJ = ((uint)arr[3] >> 3) & 0b1 | ((uint)arr[3] >> 1) & 0b10 | ((uint)arr[3] << 1) & 0b100 | ((uint)arr[3] << 3) & 0b1000;
            IINV = ((uint)arr[7]) & 0b1;
            ClampSet = ((uint)arr[15]) & 0b1;
            CLAMP = ((uint)arr[19] >> 3) & 0b1 | ((uint)arr[19] >> 1) & 0b10 | ((uint)arr[19] << 1) & 0b100 | ((uint)arr[19] << 3) & 0b1000 | ((uint)arr[23] << 1) & 0b10000 | ((uint)arr[23] << 3) & 0b100000;
            // Bit 0 comes from entry 23 and bits 1 to 4 from entry 27.
            TMPOffset = ((uint)arr[23]) & 0b1 | ((uint)arr[27] >> 2) & 0b10 | ((uint)arr[27]) & 0b100 | ((uint)arr[27] << 2) & 0b1000 | ((uint)arr[27] << 4) & 0b10000;
            TMPSelect = ((uint)arr[23] >> 1) & 0b1;
            TMPGain = ((uint)arr[31] >> 3) & 0b1 | ((uint)arr[31] >> 1) & 0b10 | ((uint)arr[31] << 1) & 0b100;
            // DAC fields are rebuilt low nibble first from three entries, each masked to four bits
            // so a parity bit in bit 4 does not get in.
            DACGainT1 = (uint)arr[0] & 0xf | (((uint)arr[1] & 0xf) << 4) | (((uint)arr[2] & 0xf) << 8);
            DACGainG0 = (uint)arr[12] & 0xf | (((uint)arr[13] & 0xf) << 4) | (((uint)arr[14] & 0xf) << 8);
            DACGainG1 = (uint)arr[8] & 0xf | (((uint)arr[9] & 0xf) << 4) | (((uint)arr[10] & 0xf) << 8);
            DACGainG2 = (uint)arr[4] & 0xf | (((uint)arr[5] & 0xf) << 4) | (((uint)arr[6] & 0xf) << 8);
            DACOffsetT1 = (uint)arr[16] & 0xf | (((uint)arr[17] & 0xf) << 4) | (((uint)arr[18] & 0xf) << 8);
            DACOffsetO0 = (uint)arr[28] & 0xf | (((uint)arr[29] & 0xf) << 4) | (((uint)arr[30] & 0xf) << 8);
            DACOffsetO1 = (uint)arr[24] & 0xf | (((uint)arr[25] & 0xf) << 4) | (((uint)arr[26] & 0xf) << 8);
            DACOffsetO2 = (uint)arr[20] & 0xf | (((uint)arr[21] & 0xf) << 4) | (((uint)arr[22] & 0xf) << 8);

            // FreeMem fields are rebuilt high nibble first, matching toArray8bit.
            FreeMem1 = (ushort)((arr[32] & 0xf) << 12 | (((arr[33] ) & 0xf) << 8) | (((arr[34] ) & 0xf) << 4) | (((arr[35] ) & 0xf)));
            FreeMem2 = (ushort)((arr[36] & 0xf) << 12 | (((arr[37] ) & 0xf) << 8) | (((arr[38] ) & 0xf) << 4) | (((arr[39] ) & 0xf)));
            FreeMem3 = (ushort)((arr[40] & 0xf) << 12 | (((arr[41] ) & 0xf) << 8) | (((arr[42] ) & 0xf) << 4) | (((arr[43] ) & 0xf)));
            FreeMem4 = (ushort)((arr[44] & 0xf) << 12 | (((arr[45] ) & 0xf) << 8) | (((arr[46] ) & 0xf) << 4) | (((arr[47] ) & 0xf)));
            FreeMem5 = (ushort)((arr[48] & 0xf) << 12 | (((arr[49] ) & 0xf) << 8) | (((arr[50] ) & 0xf) << 4) | (((arr[51] ) & 0xf)));

        }

        /// <summary>
        /// Repeats the toArray8bit layout and renders the 55 entries as hex without separators, two
        /// characters each, so an entry of 0x0C becomes 0C.
        /// </summary>
        public override string ToString()
        {
            string stringForDB;
            uint data = 0;
            byte[] bytes = new byte[55];
            //DACGainT1
            bytes[0] = (byte)(DACGainT1 & 0xf);
            bytes[1] = (byte)((DACGainT1 >> 4) & 0xf);
            bytes[2] = (byte)((DACGainT1 >> 8) & 0xf);
            //CLKADJ
            data = CLKADJ;
            data = ((data >> 3) & 0b1) | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000);
            bytes[3] = (byte)data;
            //DACGainG2
            bytes[4] = (byte)(DACGainG2 & 0xf);
            bytes[5] = (byte)((DACGainG2 >> 4) & 0xf);
            bytes[6] = (byte)((DACGainG2 >> 8) & 0xf);
            //CG and IINV
            data = CG;
            data = IINV & 0b1 | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000);
            bytes[7] = (byte)data;
            //DACGainG1
            bytes[8] = (byte)(DACGainG1 & 0xf);
            bytes[9] = (byte)((DACGainG1 >> 4) & 0xf);
            bytes[10] = (byte)((DACGainG1 >> 8) & 0xf);
            //CSOF
            data = CSOF;
            bytes[11] = (byte)(((data >> 3) & 0b1) | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000));
            //DACGainG0
            bytes[12] = (byte)(DACGainG0 & 0xf);
            bytes[13] = (byte)((DACGainG0 >> 4) & 0xf);
            bytes[14] = (byte)((DACGainG0 >> 8) & 0xf);
            //CSOFl and ClampSet
            bytes[15] = (byte)((ClampSet & 0b1) | ((data >> 1) & 0b1000) | ((data >> 3) & 0b100) | ((data >> 5) & 0b10));
            //DACOffsetT1
            bytes[16] = (byte)(DACOffsetT1 & 0xf);
            bytes[17] = (byte)((DACOffsetT1 >> 4) & 0xf);
            bytes[18] = (byte)((DACOffsetT1 >> 8) & 0xf);
            //Clamp
            data = CLAMP;
            bytes[19] = (byte)(((data >> 3) & 0b1) | ((data >> 1) & 0b10) | ((data << 1) & 0b100) | ((data << 3) & 0b1000));
            //DACOffsetO2
            bytes[20] = (byte)(DACOffsetO2 & 0xf);
            bytes[21] = (byte)((DACOffsetO2 >> 4) & 0xf);
            bytes[22] = (byte)((DACOffsetO2 >> 8) & 0xf);
            //ClampL  TMPSelect  TMPOffset(LSB)
            bytes[23] = (byte)(((data >> 1) & 0b1000) | ((data >> 3) & 0b100) | ((TMPSelect << 1) & 0b10) | (TMPOffset & 0b1));
            //DACOffsetO1
            bytes[24] = (byte)(DACOffsetO1 & 0xf);
            bytes[25] = (byte)((DACOffsetO1 >> 4) & 0xf);
            bytes[26] = (byte)((DACOffsetO1 >> 8) & 0xf);
            //TMPOffset
            data = TMPOffset;
            data = ((data >> 4) & 0b1) | ((data >> 2) & 0b10) | (data & 0b100) | ((data << 2) & 0b1000);
            bytes[27] = (byte)data;
            //DACOffsetO0
            bytes[28] = (byte)(DACOffsetO0 & 0xf);
            bytes[29] = (byte)((DACOffsetO0 >> 4) & 0xf);
            bytes[30] = (byte)((DACOffsetO0 >> 8) & 0xf);
            //TMPOffset and TMPGain
            data = TMPGain;
            data = ((data << 3) & 0b1000) | ((data << 1) & 0b100) | ((data >> 1) & 0b10);
            bytes[31] = (byte)data;
            //Free Mem 1
            bytes[32] = (byte)((FreeMem1 >> 12) & 0xf);
            bytes[33] = (byte)((FreeMem1 >> 8) & 0xf);
            bytes[34] = (byte)((FreeMem1 >> 4) & 0xf);
            bytes[35] = (byte)((FreeMem1) & 0xf);
            //Free Mem 2
            bytes[36] = (byte)((FreeMem2 >> 12) & 0xf);
            bytes[37] = (byte)((FreeMem2 >> 8) & 0xf);
            bytes[38] = (byte)((FreeMem2 >> 4) & 0xf);
            bytes[39] = (byte)((FreeMem2) & 0xf);
            //Free Mem 3
            bytes[40] = (byte)((FreeMem3 >> 12) & 0xf);
            bytes[41] = (byte)((FreeMem3 >> 8) & 0xf);
            bytes[42] = (byte)((FreeMem3 >> 4) & 0xf);
            bytes[43] = (byte)((FreeMem3) & 0xf);
            //Free Mem 4
            bytes[44] = (byte)((FreeMem4 >> 12) & 0xf);
            bytes[45] = (byte)((FreeMem4 >> 8) & 0xf);
            bytes[46] = (byte)((FreeMem4 >> 4) & 0xf);
            bytes[47] = (byte)((FreeMem4) & 0xf);
            //Free Mem 5
            bytes[48] = (byte)((FreeMem5 >> 12) & 0xf);
            bytes[49] = (byte)((FreeMem5 >> 8) & 0xf);
            bytes[50] = (byte)((FreeMem5 >> 4) & 0xf);
            bytes[51] = (byte)((FreeMem5) & 0xf);
            //unused
            bytes[52] = 0x0;
            bytes[53] = 0x0;
            bytes[54] = 0x0;
            // BitConverter.ToString joins the pairs with dashes; removing them leaves 110 hex
            // characters.
            stringForDB = System.BitConverter.ToString(bytes).Replace("-", string.Empty);
            return stringForDB;
        }

    }
}
