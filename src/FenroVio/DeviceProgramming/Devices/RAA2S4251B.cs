using System;
using System.CodeDom;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Text;
using System.Diagnostics;
using FenroVio.Utilities;

namespace FenroVio.DeviceProgramming.Devices
{
    /// <summary>
    /// Device class for the signal-conditioning chip. Every public operation returns true on
    /// failure and false on success, so callers test for true to detect an error.
    /// </summary>
    public class RAA2S4251B : ProgrammableDevice, IProgrammableDevice
    {
        

        private const int _defaultTimeout = 1000;
        /// <summary>
        /// Map for the entire 8 Kb EEPROM space
        /// </summary>
        public RAA2S4251B_EEPROM_MAP RAA2S4251B_EEPROM_MAP { get; set; }

        /// <summary>
        /// Init the
        /// </summary>
        /// <param name="programmingUtility"></param>
        public RAA2S4251B(ProgrammingUtility programmingUtility) : base (programmingUtility)
        {
        }

        /// <summary>
        /// Begin the communication with the RAA2S4251B.  Must always be black first and if this has not been called before a programming command then
        /// the table will automatically call this function if it has not been run.
        /// </summary>
        /// <returns></returns>
        public bool StartDUTComms()
        {

            // CommsStatus is set to true when the start command does not fail. The return value is
            // inverted so that true still means failure.
            CommsStatus = !programmingUtility.isFail(programmingUtility.Command(0x97, _defaultTimeout, 1));

            return !CommsStatus;
        }

        /// <summary>
        /// this will stop communications and power off the device
        /// </summary>
        /// <returns></returns>
        public bool StopDUTComms()
        {
            // Comms is marked down before the stop command is sent. A later call therefore
            // restarts comms even if this stop command fails.
            CommsStatus = false;

            return programmingUtility.isFail(programmingUtility.Command(0x9C, _defaultTimeout, 1));
        }

        /// <summary>
        /// Writes all of the EEPROM but specifically maps skip the system back to the SN and so the SN is not overwritten
        /// </summary>
        /// <returns></returns>
        public bool WriteEEPROM()
        {
            // Comms start on demand. If starting fails the method returns true (failure) before
            // anything is written.
            if (CommsStatus == false)
            {
                if (StartDUTComms())
                {
                    return true;
                }
            }
            // Write to EEPROM is a series of three burst writes.
            byte[] eeprom = RAA2S4251B_EEPROM_MAP.toArray8bit();

            // Extract the three sections that will be copied to the EEPROM, remember that the shadow is 16-bit words so the system section
            // is 1 word but copy 16 bytes to make it easier to copy from EEPROM array
            byte[] systemArr = new byte[16];
            // Offsets 2, 22 and 64 are byte positions in the 8-bit map image. They pair with
            // shadow word addresses 1, 11 and 32, because each word takes 2 bytes (for example,
            // word 11 * 2 = byte 22).
            Array.Copy(eeprom, 2, systemArr, 0, systemArr.Length);

            byte[] mtpSettingsArr = new byte[38];
            // 38 bytes is 19 words, written from shadow word 11.
            Array.Copy(eeprom, 22, mtpSettingsArr, 0, mtpSettingsArr.Length);

            byte[] uqValuesArr = new byte[52];
            // 52 bytes is 26 words, written from shadow word 32. The bytes between the three
            // sections are never sent, so the serial number words 30 and 31 are not overwritten.
            Array.Copy(eeprom, 64, uqValuesArr, 0, uqValuesArr.Length);


            // do these three sections separately
            bool result = WriteShadowBurst(1, (byte)(systemArr.Length/2), systemArr);
            // The first burst that fails stops the sequence and the later bursts are not sent.
            // After each success the method waits 200 ms before the next burst.
            if (result)
            {
                return true;
            }
            else { System.Threading.Thread.Sleep(200); }
            // write the second burst
            result = WriteShadowBurst(11, (byte)(mtpSettingsArr.Length/2), mtpSettingsArr);
            if (result)
            {
                return true;
            }
            else { System.Threading.Thread.Sleep(200); }
            // write the third burst
            result = WriteShadowBurst(32, (byte)(uqValuesArr.Length/2), uqValuesArr);
            if (result)
            {
                return true;
            }
            // Only the shadow is written here. This method does not call CopyShadowToNVM.
            return false;
        }

        /// <summary>
        /// Reads the ENTIRE EEPROM including the SN
        /// </summary>
        /// <returns></returns>
        public bool ReadEEPROM()
        {
            if (CommsStatus == false)
            {
                if (StartDUTComms())
                {
                    // failed to establish comms
                    return true;
                }
            }


            // 58 words come back as 116 bytes, read from shadow word 0. The map is updated only
            // when the read succeeds.
            if (ReadShadowBurst(0, RAA2S4251B_EEPROM_MAP.NumApplicationConfigRegisters, out byte[] arr) == false)
            {
                RAA2S4251B_EEPROM_MAP.setFromArray8bit(arr);
                return false;
            }
            else return true;
        }


        public string FormatDeviceConfigurationAsString()
        {
            return BitConverter.ToString(RAA2S4251B_EEPROM_MAP.toArray8bit()).Replace("-", "");
        }

        /// <summary>
        /// The int is split into two 16-bit words: the MSW goes to shadow word 30 and the LSW to
        /// word 31. For example, 0x00012345 gives 0x0001 and 0x2345.
        /// </summary>
        public bool WriteSerialNumber(int number)
        {
            if (CommsStatus == false)
            {
                if (StartDUTComms())
                {
                    return true;
                }
            }
            // Write the MSW
            if (WriteShadowWord(30, (UInt16)((number >> 16) & 0xFFFF))) return true;
            // Write the LSW
            else if (WriteShadowWord(31, (UInt16)(number & 0xFFFF))) return true;
            else
            {
                // The shadow is committed to NVM only after both words are written. A failed copy
                // returns true (failure), as the serial number would not survive power-off.
                return CopyShadowToNVM();
            }

        }

        /// <summary>
        /// Rebuilds the int from shadow words 30 (MSW) and 31 (LSW). number stays 0 if comms fail,
        /// and holds only the MSW if the second read fails.
        /// </summary>
        public bool ReadSerialNumber(out int number)
        {

            number = 0;
            if (CommsStatus == false)
            {
                if (StartDUTComms())
                {
                    // failed to establish comms
                    return true;
                }
            }

            if(ReadShadowWord(30, out UInt16 temp))
            {
                return true;
            }
            else // have the MSW
            {
                // temp is promoted to int before the shift, so an MSW of 0x8000 or above gives a
                // negative number.
                number = number | (temp << 16);
                if(ReadShadowWord(31, out temp))
                {
                    return true;
                }
                else
                {
                    number = number | (temp);
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs a single measurement cycle from the shadow and returns the output memory in the memory class
        /// </summary>
        /// <param name="mem"></param>
        /// <returns></returns>
        public bool RunMeasurementCycle(out RAA2S4251B_OutputMemory mem)
        {
            mem = default(RAA2S4251B_OutputMemory);

            if (CommsStatus == false)
            {
                if (StartDUTComms())
                {
                    // failed to establish comms
                    return true;
                }
            }

            if(StartMeasurementCycleFromShadow())
            {
                // failed to start the cycle
                return true;
            }
            else
            {
                // A 20 ms wait before reading lets the cycle finish. The read then takes all 32
                // output words (64 bytes), the last being the failure status.
                System.Threading.Thread.Sleep(20);
                // read the output memory
                if(ReadOutputMemoryInBurst(0, 32, out byte[] readMem))
                {
                    return true;
                }
                else
                {
                    mem = new RAA2S4251B_OutputMemory(readMem);
                    return false;
                }
            }
        }


        /// <summary>
        /// measures the bridge in mV with what it has currently in memory.  Meant to be used to compare other measurements or to check baseline bridge
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool MeasureBridgeValue(out int value)
        {
            // mem stays default if the cycle fails. The value is still built in that case, so
            // callers must check the returned result.
            bool result = RunMeasurementCycle(out RAA2S4251B_OutputMemory mem);

            // The MSW field is shifted into the high half and the LSW field, taken unsigned, is
            // OR'd into the low half.
            value = (mem.MeasRsltBrsMsw << 16) | (UInt16)mem.MeasRsltBrsLsw;

            return result; 
        }

        /// <summary>
        /// Will measure an output temperature value using the coefficients currently in the shadow and read the temperature value.
        /// The internal or external temperature is returned depending on the configured temperature source
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool MeasureTemperatureValue(out int value)
        {
            value = 0;
            bool result = RunMeasurementCycle(out RAA2S4251B_OutputMemory mem);
            if (result)
            {
                // had a comms failure
                return true;
            }
            else
            {
                // return the measurement the caller will decide if the return is internal or external temp
                if (RAA2S4251B_EEPROM_MAP.BrsCond.BrsCondTSel == 0)
                {
                    // internal temp
                    value = mem.MeasRsltPtat;
                }
                else
                {
                    // external temp
                    value = mem.MeasRsltT;
                }

                return false;
            }
        }
        /// <summary>
        /// Start a measurement cycle from the shadow register at address (X0100000001)
        /// </summary>
        /// <returns></returns>
        private bool StartMeasurementCycleFromShadow()
        {
            if (CommsStatus == false)
            {
                if (StartDUTComms())
                {
                    // failed to establish comms
                    return true;
                }
            }
            // must be address 256!!!
            byte[] command = { 0x00, 0x01 };
            // start the measurement cycle
            byte[] resp = programmingUtility.Command(0x6F, command, _defaultTimeout, 1);
            return programmingUtility.isFail(resp);
        }
        private bool StopRun()
        {
            byte[] resp = programmingUtility.Command(0x71, _defaultTimeout, 1);
            return programmingUtility.isFail(resp);
        }

        private bool ReadNVMWriteAuth()
        {
            byte[] resp = programmingUtility.Command(0x76, _defaultTimeout,3);
            return programmingUtility.isFail(resp);
        }
        private bool WriteNVMWriteAuth()
        {
            byte[] resp = programmingUtility.Command(0x77, _defaultTimeout,3);
            return programmingUtility.isFail(resp);
        }
        /// <summary>
        /// Copies the shadow data to NVM after checking that writing is not locked out
        /// </summary>
        /// <returns></returns>
        public bool CopyShadowToNVM()
        {
            
            // The NVM write authorisation command must succeed before the copy command is sent.
            if (WriteNVMWriteAuth())
            {
                return true;
            }
            else
            {
                // The copy uses a 2000 ms timeout, longer than the 1000 ms default used elsewhere.
                byte[] resp = programmingUtility.Command(0x7A, 2000, 1);
                return programmingUtility.isFail(resp);
            }
        }
        /// <summary>
        ///  Clear the output memory
        /// </summary>
        /// <returns></returns>
        private bool ClearOutputMemory()
        {
            byte[] resp = programmingUtility.Command(0x7E, _defaultTimeout, 1);
            return programmingUtility.isFail(resp);
        }

        /// <summary>
        /// Reads the lsw of the shadow at 16-bit address register address.  Only lsb is used.  Result is stored in value
        /// </summary>
        /// <param name="register"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ReadShadowWord(ushort register, out UInt16 value)
        {
            
            // The register address is sent big-endian. The reply is one status byte followed by
            // two big-endian data bytes.
            UInt16GetBigEndianBytes(register, out byte[] regBytes);
            byte[] resp = programmingUtility.Command(0x7F, regBytes, _defaultTimeout, 3);
            if (programmingUtility.isFail(resp))
            {
                value = 0;
                return true;
            }
            else
            {
                byte[] valueBytes = new byte[2];
                Array.Copy(resp, 1, valueBytes, 0, valueBytes.Length);
                ConvertBigEndianBytesToUInt16(valueBytes, out value);
                return false;
            }
        }

        /// <summary>
        /// Writes the value to the shadow at 16-bit address register address.  Only lsb is used.
        /// </summary>
        /// <param name="register"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool WriteShadowWord(ushort register, UInt16 value)
        {
            UInt16GetBigEndianBytes(register, out byte[] regBytes);
            UInt16GetBigEndianBytes(value, out byte[] valueBytes);

            // The payload is 4 bytes: the register address and then the value, each big-endian.
            byte[] txBytes = regBytes.Concat(valueBytes).ToArray();
            

            byte[] resp = programmingUtility.Command(0x80, txBytes, _defaultTimeout, 3);
            return programmingUtility.isFail(resp); 
        }
        /// <summary>
        /// Reads the shadow in a burst mode.  Returns the data in the shadowData array. startRegister is the 16-bit shadow address and 
        /// numRegisters is the amount to read.  The data is 16-bit so need 2 bytes for each register but only the LSB is used.
        /// </summary>
        /// <param name="startRegister"></param>
        /// <param name="numRegisters"></param>
        /// <param name="shadowData"></param>
        /// <returns></returns>
        private bool ReadShadowBurst(byte startRegister, byte numRegisters, out byte[] shadowData)
        {
            // Start and count are single bytes, so bursts can only reach shadow words 0–255 and at
            // most 255 words. The expected reply is 2 bytes per word plus one leading status byte.
            byte[] regBytes = { startRegister, numRegisters };
            byte[] resp = programmingUtility.Command(0x81, regBytes, 2000, ((uint)numRegisters*2)+1);
            if (programmingUtility.isFail(resp))
            {
                shadowData = null;
                return true;
            }
            else
            {
                // The leading status byte is stripped, leaving 2 bytes per register.
                shadowData = new byte[resp.Length - 1];
                Array.Copy(resp, 1, shadowData, 0, shadowData.Length);
                return false;
            }
        }
        /// <summary>
        /// Writes the shading in a burst mode.  the startRegister is the 16-bit shadow address with numRegisters being the amount to write
        /// and the data being the 8-bit LSB values to be written.  data must have at least 2 * the numRegisters
        /// </summary>
        /// <param name="startRegister"></param>
        /// <param name="numRegisters"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool WriteShadowBurst(byte startRegister, byte numRegisters, byte[] data)
        {
            byte[] regBytes = { startRegister, numRegisters };
            // data is appended unchanged after the start and count bytes. Its length should be 2 *
            // numRegisters.
            byte[] resp = programmingUtility.Command(0x82, regBytes.Concat(data).ToArray(), 2000, ((uint)numRegisters * 2) + 1);
            return programmingUtility.isFail(resp);
        }
        private bool WriteNVMWord(UInt16 register, UInt16 value)
        {

            UInt16GetBigEndianBytes(register, out byte[] regBytes);
            UInt16GetBigEndianBytes(value, out byte[] valueBytes);

            byte[] txBytes = regBytes.Concat(valueBytes).ToArray();


            byte[] resp = programmingUtility.Command(0x84, txBytes, _defaultTimeout, 3);
            return programmingUtility.isFail(resp);
        }

        /// <summary>
        /// Reads the 64 byte output memory
        /// </summary>
        /// <param name="outputData"></param>
        /// <returns></returns>
        private bool ReadOutputMemory(out byte[] outputData)
        {
            byte[] resp = programmingUtility.Command(0x86, _defaultTimeout, 63);
            outputData = new byte[resp.Length - 1];
            // outputData is allocated and copied before the failure check, so a failed reply is
            // still copied.
            Array.Copy(resp, 1, outputData, 0, outputData.Length - 4);
            return programmingUtility.isFail(resp);
        }

        private bool ReadOutputMemoryInBurst(byte register, byte numRegisters, out byte[] outputData)
        {
            byte[] regBytes = { register, numRegisters };
            byte[] resp = programmingUtility.Command(0x87, regBytes, _defaultTimeout, ((uint)numRegisters*2)+1);
            outputData = null;
            if (programmingUtility.isFail(resp)) return true;
            // The status byte is dropped. The last data byte is not copied and stays 0.
            outputData = new byte[resp.Length - 1];
            Array.Copy(resp, 1, outputData, 0, outputData.Length - 1);

            return false;
        }
        
        public bool CalcCRCForShadowSection()
        {
            byte[] resp = programmingUtility.Command(0x8B, _defaultTimeout, 3);
            if (programmingUtility.isFail(resp))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Swaps bytes[0] and bytes[1] in place on little-endian hosts, so the caller's array is
        /// changed. bytes must hold at least 2 bytes.
        /// </summary>
        private static void ConvertBigEndianBytesToUInt16(byte[] bytes, out UInt16 value)
        {
            // Reverse if this system is little-endian
            if (BitConverter.IsLittleEndian)
            {
                byte temp = bytes[0];
                byte temp1 = bytes[1];

                bytes[0] = temp1;
                bytes[1] = temp;

            }

            value = BitConverter.ToUInt16(bytes, 0);
        }

        /// <summary>
        /// Produces the 2-byte big-endian form, for example 0x1234 becomes {0x12, 0x34}.
        /// </summary>
        private static void UInt16GetBigEndianBytes(UInt16 value, out byte[] bytes)
        {
            bytes = BitConverter.GetBytes(value);
            // Reverse if this system is little-endian
            if (BitConverter.IsLittleEndian)
            {
                byte temp = bytes[0];
                byte temp1 = bytes[1];

                bytes[0] = temp1;
                bytes[1] = temp;
                
            }
        }
    }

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
            // example, -32768 becomes 0x8000. The update goes to a boxed copy, which is then stored.
            IBitField status = failureStatus;
            status.UpdateFromUInt16((UInt16)value);
            failureStatus = (FailureStatus_t)status;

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
