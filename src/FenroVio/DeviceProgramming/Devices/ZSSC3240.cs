/*
 * Drives a ZSSC3240 pressure sensor through a shared ProgrammingUtility by sending single-byte
 * commands and checking each reply with isFail. Every bool method returns true on failure and
 * false on success. Most public entry points first call StartDUTComms when CommsStatus is false.
 * The EEPROM map property is the staging area: WriteEEPROM pushes its words to NVM and ReadEEPROM
 * fills it from NVM. A nested gain table turns a sorted list index into the two PGA register
 * values and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FenroVio.DeviceProgramming.Devices
{
    /// <summary>
    /// EEPROM interface for ZSSC3240 pressure sensor
    /// </summary>
    public class ZSSC3240 : ProgrammableDevice, IProgrammableDevice
    {
        #region Private Props
        /// <summary>
        /// Passed as the timeout argument of every Command call in this class.
        /// </summary>
        private const int _defaultTimeout = 1000;
        /// <summary>
        /// Built once per instance in ascending combined-gain order, so an index into it is the
        /// same index the UI gets from GetPossibleGainOptions.
        /// </summary>
        private List<PGA_Gain> _PGA_Gains = PGA_Gain.GetSortedGainOptions();
        #endregion

        #region Public Props
        /// <summary>
        /// Must be assigned before WriteEEPROM, ReadEEPROM or FormatDeviceConfigurationAsString,
        /// since each dereferences it.
        /// </summary>
        public ZSSC3240_EEPROM_MAP ZSSC3240_EEPROM_MAP { get; set; }
        #endregion

        public ZSSC3240(ProgrammingUtility programmingUtility) : base(programmingUtility) { }

        #region Communication Methods
        public bool StartDUTComms()
        {
            // CommsStatus becomes true only when the 0xA4 reply passes isFail, and the return
            // value is its negation to fit the true-means-failure convention.
            CommsStatus = !programmingUtility.isFail(programmingUtility.Command(0xA4, _defaultTimeout));
            return !CommsStatus;
        }

        public bool StopDUTComms()
        {
            // Only clears the local flag and sends nothing, so the next EEPROM call sends 0xA4
            // again.
            CommsStatus = false;
            return false;
        }
        #endregion

        #region EEPROM Methods
        public bool WriteEEPROM()
        {
            if (!CommsStatus && StartDUTComms()) { return true; }
            ushort[] EEPROM_array = ZSSC3240_EEPROM_MAP.ToArray16bit();
            // Starts at word 2 because words 0 and 1 hold the serial number, which only
            // WriteSerialNumber writes.
            for (byte i = 2; i < ZSSC3240_EEPROM_MAP.NumApplicationConfigRegisters; i++)
            {
                // Words 34 and 35 are never written from the map and keep whatever the device
                // already holds.
                if(i == 34 ||
                    i == 35)
                {
                    continue;
                }
                // Stops at the first failed word, so a failure can leave NVM partly updated and no
                // checksum written.
                if(WriteNVMWord(i, EEPROM_array[i])) { return true; }
            }
            // The 0xA0 command runs after all words are written. StopDUTComms is reached only when
            // it succeeds.
            if(Calc_NVM_Checksum()) { return true; }
            StopDUTComms();
            return false;
        }

        public bool ReadEEPROM()
        {
            if (!CommsStatus && StartDUTComms()) { return true; }
            // Each successful read appends two bytes, so N registers yield a 2N-byte array in
            // register order.
            byte[] tmp = { };
            for (byte i = 0; i < ZSSC3240_EEPROM_MAP.NumApplicationConfigRegisters; i++)
            {
                if (!ReadNVMWord(i, out byte[] characters))
                {
                    tmp = tmp.Concat(characters).ToArray();
                }
                else
                {
                    // On any read failure the map is left untouched and comms stay marked as open.
                    return true;
                }
            }
            ZSSC3240_EEPROM_MAP.SetFromArray8bit(tmp);
            return false;
        }

        public string FormatDeviceConfigurationAsString()
        {
            // Produces uppercase hex with no separators, e.g. bytes {0x12, 0xAB} become "12AB".
            return BitConverter.ToString(ZSSC3240_EEPROM_MAP.toArray8bit()).Replace("-", "");
        }
        #endregion

        #region Serial Number
        public event EventHandler SerialNumberUpdated;

        /// <summary>
        /// Splits the int into two 16-bit words, e.g. 0x00012345 puts 0x2345 in word 0 and 0x0001
        /// in word 1.
        /// </summary>
        public bool WriteSerialNumber(int number)
        {
            if (!CommsStatus && StartDUTComms()) { return true; }
            // The && short-circuits, so word 1 is not written if word 0 fails.
            if(!WriteNVMWord(
                    0, 
                    (ushort)(number & 0xffff)) &&
                !WriteNVMWord(
                    1,
                    (ushort)((number >> 16) & 0xffff))
                )
            {
                // Raised only after both words are written. No checksum command is sent here.
                SerialNumberUpdated?.Invoke(this, EventArgs.Empty);
                return false;
            }
            return true;
        }

        public bool ReadSerialNumber(out int number)
        {
            number = 0;
            if (!CommsStatus && StartDUTComms()) { return true; }
            if(!ReadNVMWord(0, out byte[] low_word) &&
                !ReadNVMWord(1, out byte[] high_word))
            {
                // Arranges the four bytes most significant first: high word before low word, each
                // already big-endian as read.
                byte[] serial_number_bytes = new byte[] { high_word[0], high_word[1], low_word[0], low_word[1] };

                if (BitConverter.IsLittleEndian) { 
                    // Reversed on little-endian hosts so ToInt32 reads the big-endian bytes
                    // correctly, e.g. {00,01,23,45} gives 0x00012345.
                    serial_number_bytes = serial_number_bytes.Reverse().ToArray(); 
                }

                number = BitConverter.ToInt32(serial_number_bytes, 0);
                return false;
            }
            return true;
        }
        #endregion

        #region Lower Level EEPROM Functions

        public bool Calc_NVM_Checksum()
        {
            byte[] response = programmingUtility.Command(0xA0, _defaultTimeout);
            if (programmingUtility.isFail(response)) { return true; }
            return false;
        }

        /// <summary>
        /// Enable Diagnostic Bit in EEPROM and check its value
        /// </summary>
        public bool CheckDiagnostics(out ushort value)
        {
            value = 0;
            // Writes 0x3FF (ten set bits) into NVM word 33. This changes stored configuration, not
            // just a working register.
            if (WriteNVMWord(33, 0b1111111111)) return true;
            if (Calc_NVM_Checksum()) return true; //this will load the new configuration automatically

            if (RawSensorMeasurement(out _)) return true; //simulate a measurement
            byte[] response = programmingUtility.Command(0xAC, _defaultTimeout);
            if (programmingUtility.isFail(response)) return true;
            response = programmingUtility.Command(0xAD, _defaultTimeout);
            if (programmingUtility.isFail(response)) return true;

            // The pause lets the device finish before 0xAB is sent to read the result.
            System.Threading.Thread.Sleep(100);
            response = programmingUtility.Command(0xAB, _defaultTimeout, 3);
            if (programmingUtility.isFail(response)) return true;

            var out_array = new byte[2];
            // The value is taken from reply bytes 1 and 2, and byte 0 is skipped. They arrive most
            // significant first and are reversed for BitConverter.
            Array.Copy(response, 1, out_array, 0, 2);
            Array.Reverse(out_array);
            value = BitConverter.ToUInt16(out_array, 0);
            return false;
        }

        public bool ReadNVMWord(byte register, out byte[] value)
        {
            var args = new byte[] { register };
            // Sends register number as the only argument. The word comes back in reply bytes 1 and
            // 2.
            byte[] response = programmingUtility.Command(0x9E, args, _defaultTimeout, 3);
            if (programmingUtility.isFail(response))
            {
                value = null;
                return true;
            }
            else
            {
                value = new byte[2];
                // Bytes are kept in the device's big-endian order; callers such as
                // ReadSerialNumber rely on that order.
                Array.Copy(response, 1, value, 0, 2);
                return false;
            }
        }

        public bool WriteNVMWord(byte register, ushort value)
        {
            var args = new byte[] { register };
            // The frame is register, then high byte, then low byte, e.g. register 5 with 0x1234
            // becomes {0x05, 0x12, 0x34}.
            UInt16GetBigEndianBytes(value, out byte[] value_bytes);
            var final_args = args.Concat(value_bytes).ToArray();

            byte[] reponse = programmingUtility.Command(0x9F, final_args, _defaultTimeout);
            return programmingUtility.isFail(reponse);
        }

        /// <summary>
        /// For testing purposes only!
        /// does not touch EEPROM
        /// </summary>
        public bool OverwriteSMConfig1(UInt16 value)
        {
            var data = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian) { data = data.Reverse().ToArray(); }
            // Sends the value high byte first, the same byte order WriteNVMWord uses.
            var response = programmingUtility.Command(0xB2, data, _defaultTimeout, 1);
            return programmingUtility.isFail(response);
        }

        /// <summary>
        /// raw values NOT converted to volts
        /// </summary>
        public bool RawSensorMeasurement(out int sensorMeasurement)
        {
            sensorMeasurement = 0;
            if (!CommsStatus && StartDUTComms()) { return true; }
            byte[] sensorMeasurementByteArray = new byte[3];
            // A 0xA1 reply carries the 24-bit reading in bytes 1 to 3, most significant first.
            byte[] response = programmingUtility.Command(0xA1, _defaultTimeout, 5);
            if (programmingUtility.isFail(response)) { return true; }

            Array.Copy(response, 1, sensorMeasurementByteArray, 0, 3);
            sensorMeasurement = ParseByteArrayTo24bitInt(sensorMeasurementByteArray);
            return false;
        }

        /// <summary>
        /// raw values NOT converted to volts
        /// </summary>
        public bool RawTemperatureMeasurement(out int temperatureMeasurement)
        {
            temperatureMeasurement = 0;
            if (!CommsStatus && StartDUTComms()) { return true; }
            byte[] sensorMeasurementByteArray = new byte[3];
            // Same reply layout and parsing as RawSensorMeasurement, with command 0xA2.
            byte[] response = programmingUtility.Command(0xA2, _defaultTimeout, 5);
            if (programmingUtility.isFail(response)) { return true; }

            Array.Copy(response, 1, sensorMeasurementByteArray, 0, 3);
            temperatureMeasurement = ParseByteArrayTo24bitInt(sensorMeasurementByteArray);
            return false;
        }

        public bool SetDAC(UInt16 val)
        {
            if (!CommsStatus && StartDUTComms()) { return true; }

            byte[] args = new byte[2];
            // DAC value goes high byte first, e.g. 0x0ABC becomes {0x0A, 0xBC}.
            args[0] = (byte)((val >> 8) & 0xFF);
            args[1] = (byte)(val & 0xFF);

            byte[] response = programmingUtility.Command(0xAE, args, _defaultTimeout, 0);
            return programmingUtility.isFail(response);
        }

        private static void ConvertBigEndianBytesToUInt16(
            byte[] bytes, out ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                byte temp = bytes[0];
                bytes[0] = bytes[1];
                bytes[1] = temp;
            }
            value = BitConverter.ToUInt16(bytes, 0);
        }

        private static void UInt16GetBigEndianBytes(ushort value, out byte[] bytes)
        {
            // GetBytes gives host order, so on little-endian hosts the swap is needed to put the
            // high byte first.
            bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                byte temp = bytes[0];
                bytes[0] = bytes[1];
                bytes[1] = temp;
            }
        }

        /// <summary>
        /// Reads three big-endian bytes as a signed 24-bit value.
        /// </summary>
        private int ParseByteArrayTo24bitInt(byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                // The bytes go into slots 0 to 2 and slot 3 stays zero. Reversing gives {0, b2,
                // b1, b0}, which ToInt32 reads as b0b1b2 shifted up 8 bits. The arithmetic >>8
                // then sign-extends, e.g. {FF, FF, FE} gives 0xFFFFFE00, then -2.
                var tmp = new byte[4];
                Array.Copy(bytes, 0, tmp, 0, tmp.Length - 1);
                Array.Reverse(tmp);
                return BitConverter.ToInt32(tmp, 0) >> 8;
            }
            else
            {
                var tmp = new byte[4];
                Array.Copy(bytes, 1, tmp, 1, tmp.Length - 1);
                return BitConverter.ToInt32(bytes, 1) >> 8;
            }
        }
        #endregion

        #region EEPROM Helper Functions
        public List<string> GetPossibleGainOptions()
        {
            // Display strings use float ToString under the current culture. Some products are
            // equal or nearly equal, e.g. 40 x 1.8 and 60 x 1.2, so labels can repeat even though
            // each index is a distinct register pair.
            return _PGA_Gains.Select(gain => gain.ToString()).ToList();
        }

        public float[] GetPossibleGainOptions_Float()
        {
            // Built and sorted the same way as _PGA_Gains, so entry i matches entry i of
            // GetPossibleGainOptions.
            return PGA_Gain.GetSortedGainOptions_Float();
        }

        public void SetPGAGainRegistersFromSelectedIndex(int index, out byte gainStage1, out byte gainStage2)
        {
            // Negative indexes are not checked here, but the list indexer also throws
            // ArgumentOutOfRangeException for them.
            if (index >= _PGA_Gains.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            PGA_Gain selectedGain = _PGA_Gains[index];
            gainStage1 = selectedGain.GainStage1RegisterValue;
            gainStage2 = selectedGain.GainStage2RegisterValue;
        }

        public int GetSelectedIndexFromPGAGainRegisters(byte gainStage1, byte gainStage2)
        {
            // Returns -1 when the pair matches no entry, e.g. a stage-1 value of 15 or more read
            // from the device.
            return _PGA_Gains.FindIndex(gain => gain.GainStage1RegisterValue == gainStage1 && 
                                        gain.GainStage2RegisterValue == gainStage2);
        }

        private class PGA_Gain
        {
            public byte GainStage1RegisterValue { get; }
            public byte GainStage2RegisterValue { get; }

            /// <summary>
            /// The array position is the register value, so stage-1 register 3 means a gain of 6.
            /// </summary>
            private static readonly float[] _gainStage1Values = { 1.2f, 2f, 4f, 6f, 12f, 20f, 30f, 40f, 60f, 80f, 120f, 150f, 200f, 240f, 300f
                                                                };
            private static readonly float[] _gainStage2Values = { 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.7f, 1.8f          };

            private string _combinedGainValueRepresentation => _combinedGainValue.ToString();
            /// <summary>
            /// Product of the two stage gains, e.g. registers 4 and 2 give 12 x 1.3 = 15.6.
            /// </summary>
            private float _combinedGainValue => _gainStage1Values[GainStage1RegisterValue] * _gainStage2Values[GainStage2RegisterValue];
            private PGA_Gain(byte gainStage1, byte gainStage2)
            {
                // Rejects register values beyond the tables, so _combinedGainValue can never index
                // out of range.
                if (gainStage1 >= _gainStage1Values.Length)
                {
                    throw new ArgumentOutOfRangeException(nameof(gainStage1));
                }
                if (gainStage2 >= _gainStage2Values.Length)
                {
                    throw new ArgumentOutOfRangeException(nameof(gainStage2));
                }
                GainStage1RegisterValue = gainStage1;
                GainStage2RegisterValue = gainStage2;
            }

            public static List<PGA_Gain> GetSortedGainOptions()
            {
                var returnValue = new List<PGA_Gain>();
                // Builds all 15 x 8 = 120 register pairs.
                for (byte gainStage1ValueIndex = 0; gainStage1ValueIndex < _gainStage1Values.Length; gainStage1ValueIndex++)
                {
                    for (byte gainStage2ValueIndex = 0; gainStage2ValueIndex < _gainStage2Values.Length; gainStage2ValueIndex++)
                    {
                        returnValue.Add(new PGA_Gain(gainStage1ValueIndex, gainStage2ValueIndex));
                    }
                }
                // OrderBy is stable, so equal products keep their generation order (stage 1 outer,
                // stage 2 inner).
                return returnValue.OrderBy(gain => gain._combinedGainValue).ToList();
            }

            public static float[] GetSortedGainOptions_Float()
            {
                var returnValue = new List<PGA_Gain>();
                for (byte gainStage1ValueIndex = 0; gainStage1ValueIndex < _gainStage1Values.Length; gainStage1ValueIndex++)
                {
                    for (byte gainStage2ValueIndex = 0; gainStage2ValueIndex < _gainStage2Values.Length; gainStage2ValueIndex++)
                    {
                        returnValue.Add(new PGA_Gain(gainStage1ValueIndex, gainStage2ValueIndex));
                    }
                }
                // Must stay the same ordering as GetSortedGainOptions, or the float and string
                // lists stop lining up by index.
                returnValue = returnValue.OrderBy(gain => gain._combinedGainValue).ToList();
                var gainValues = new float[returnValue.Count];
                for (int i = 0; i < gainValues.Length; i++)
                {
                    PGA_Gain gain = returnValue[i];
                    gainValues[i] = gain._combinedGainValue;
                }
                return gainValues;
            }

            public override string ToString()
            {
                return _combinedGainValueRepresentation;
            }
        }
        #endregion
    }
}
