using System;
using System.Linq;

namespace FenroVio.DeviceProgramming.Devices
{
    /// <summary>
    /// Class for programming and operating the ZSC31050 ASIC.
    /// </summary>
    public class ZSC31050 : ProgrammableDevice, IProgrammableDevice
    {
        /// <summary>
        /// The structure of the data that should be present in the EEPROM.
        /// </summary>
        public ZSC31050_EEPROMMAP_Class ZSC31050_EEPROMMAP { get; set; }

        public ZSC31050(ProgrammingUtility programmingUtility) : base(programmingUtility)
        {
            
        }

        /// <summary>
        /// Enters command mode. Returns true on a comms error, following the convention of the
        /// command methods. CommsStatus ends up true only when START_CM succeeded.
        /// </summary>
        public bool StartDUTComms()
        {
            CommsStatus = !ZSC31050_START_CM();
            return !CommsStatus;
        }

        /// <summary>
        /// Returns true on a comms error, following the same convention as StartDUTComms.
        /// </summary>
        public bool StopDUTComms()
        {
            CommsStatus = !ZSC31050_START_NOM();
            return !CommsStatus;
        }

        /// <summary>
        /// Returns true on failure. The signature is refreshed before the map is serialised so that
        /// the 64-byte image carries it.
        /// </summary>
        public bool WriteEEPROM()
        {
            ZSC31050_EEPROMMAP.UpdateSignature();
            // Command mode is entered only if it is not already active. If entering it fails, the
            // method stops before anything is written.
            if (!CommsStatus)
            {
                if (StartDUTComms())
                {
                    return true;
                }
             
            }
            // The serialised image must be exactly 64 bytes, or WRITE_ALL rejects it without
            // sending.
            byte[] eepromArray = ZSC31050_EEPROMMAP.toArray8bit();

            // GEN_EEP_SIGN is issued whether or not the bulk write succeeded, and its own result
            // is not checked. The return value reflects only WRITE_ALL.
            if (ZSC31050_WRITE_ALL(eepromArray))
            {
                ZSC31050_GEN_EEP_SIGN();
                return true;
            }
            else
            {
                ZSC31050_GEN_EEP_SIGN();
                return false;
            }


        }

        /// <summary>
        /// Returns true on failure. The map is updated only after a successful 64-byte read, so on
        /// error it keeps its previous contents.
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
            // READ_ALL returns true on a comms error, and in that case eepromBytes is null.
            if (ZSC31050_READ_ALL(out byte[] eepromBytes))
            {
                return true;
            }
            else
            {
                ZSC31050_EEPROMMAP.setFromArray8bit(eepromBytes);
                return false;
            }
        }

        public string FormatDeviceConfigurationAsString()
        {
            return ZSC31050_EEPROMMAP.ToString();
        }

        /// <summary>
        /// Stores the 32-bit number as two EEPROM words: the high half at address 30 and the low
        /// half at address 31. For example, 0x00012345 writes 0x0001 and then 0x2345. The two words
        /// are masked, so negative numbers keep all 32 bits.
        /// </summary>
        public bool WriteSerialNumber(int number)
        {
            // Returns true on a comms error. Address 31 is not written if address 30 failed.
            if (ZSC31050_WRITE_EEP(30, (UInt16)((number >> 16) & 0xFFFF)))
            {
                return true;
            }
            else
            {
                // The in-memory map is updated only after the device has accepted the word, so the
                // map mirrors what was written.
                ZSC31050_EEPROMMAP.FreeMem1 = (UInt16)((number >> 16) & 0xFFFF);
                if (ZSC31050_WRITE_EEP(31, (UInt16)(number & 0xFFFF)))
                {
                    return true;
                }
                else
                {
                    ZSC31050_EEPROMMAP.FreeMem2 = (UInt16)(number & 0xFFFF);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reassembles the number from EEPROM words 30 (high) and 31 (low). Returns true on a comms
        /// error, and number may then be only partly filled.
        /// </summary>
        public bool ReadSerialNumber(out int number)
        {
            number = 0;
            if (ZSC31050_READ_EEP(30, out int value))
            {
                return true;
            }
            else
            {
                // The word read from address 30 becomes bits 31-16. A high word of 0x8000 or above
                // yields a negative int.
                number = number | ((value & 0xFFFF) << 16);
                if(ZSC31050_READ_EEP(31, out value))
                {
                    return true;
                }
                else
                {
                    number = number | (value & 0xFFFF);
                    return false;
                }
            }
        }

        #region ZSC31050 COMMANDS
        /// <summary>
        /// The Start Command Mode command is used to put and hold the programming interface (EZ-USB controller) into
        /// the command mode(high impedance state).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_CM()
        {
            // The 400 passed here is the timeout argument used by most single-response commands.
            // The trailing 1 is the expected reply length for status-only commands.
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.START_CM, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Start Single Cycle EEPROM command is called when measurement data (including auto zeroing, conditioned data, measurement data) shall be read directly from EEPROM without using or affecting the RAM data stored during start-up.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_STRT_CYC_EEP()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.STRT_CYC_EEP, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Start Single Cycle RAM command is called when measurement data (including auto zeroing, conditioned data, measurement data) shall be read from RAM. Note that the RAM must already be set up from previous command. Read data via SPI.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_STRT_CYC_RAM()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.STRT_CYC_RAM, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Read RAM command is used to read the RAM from address 00h through 3Fh.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_READ_RAM(int addr, out int data)
        {
            byte[] dataArray = { (byte)(addr) };
            // The address is truncated to one byte. The reply is 3 bytes: bytes[1] is the high and
            // bytes[2] the low byte of the word, and bytes[0] is not part of the value.
            byte[] bytes = programmingUtility.Command((byte)CmdByte.READ_RAM, dataArray, 400, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                // The cast to UInt16 keeps data in the range 0 to 65535, so it is never negative.
                // For example, 0xFF,0xFE gives 65534.
                data = ((UInt16)((bytes[1] << 8) | bytes[2]));
                return false;
            }
        }
        /// <summary>
        /// The Read EEPROM command is used to read the contents of eeprom map.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_READ_EEP(int addr, out int data)
        {
            byte[] dataArray = { (byte)(addr) };
            byte[] bytes = programmingUtility.Command((byte)CmdByte.READ_EEP, dataArray, 400, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                // The word is unsigned, in the range 0 to 65535. For example, 0x12,0x34 gives
                // 4660.
                data = ((UInt16)((bytes[1] << 8) | bytes[2]));
                return false;
            }
        }
        /// <summary>
        /// The Configure SIF for OWI command is used to configure the SIF for single wire(OWI) communication.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_CFG_SIF_TO_OWI()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.CFG_SIF_TO_OWI, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Configure SIF for SPI command is used to configure the SIF for SPI communication and set the CKE and CKP bits of SPI communication.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_CFG_SIF_TO_SPI(byte CKE, byte CKP)
        {
            // CKE and CKP are sent as one byte each, in that order.
            byte[] dataArray = { CKE, CKP };
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.CFG_SIF_TO_SPI, dataArray, 400, 1)))
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_SET_DAC(int value)
        {
            // Only the low 16 bits of value are sent, high byte first. For example, 0x1234 is sent
            // as 0x12,0x34, and 0x12345 is also sent as 0x23,0x45.
            byte[] dataArray = { (byte)((value >> 8) & 0xFF), (byte)(value & 0xFF) };
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.SET_DAC, dataArray, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Start Operating Mode command is used to put and hold the Programming Interface (EZ-USB controller) into the High Impedance state and start the analog measurement cycles. ASIC supply can be reduced accordingly.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_OM()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.START_OM, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Stop All Operating Mode command is used to put the Programming Interface (EZ-USB controller) into the Low Current (LC) mode and stop all analog measurement cycles and outputs.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_NOM()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.START_NOM, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Stop Osciallator Clock command is used to put the EZ-USB controller into the Low Current (LC) mode.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_CMD()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.START_CMD, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Write RAM command is used to write RAM from address 00h through "3Fh".
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_WRITE_RAM(int addr, int data)
        {
            // The frame is the address byte, then the data high byte, then the data low byte. Data
            // above 16 bits is truncated, so 0x1ABCD is written as 0xAB,0xCD.
            byte[] dataArray = { (byte)(addr), (byte)((data >> 8) & 0xFF), (byte)(data & 0xFF) };
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.WRITE_RAM, dataArray, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Write EEP command is used to write the EEPROM from address 00h through 3Fh.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_WRITE_EEP(int addr, int data)
        {
            // Uses the same 3-byte frame as WRITE_RAM. The address is cast to a byte, so values
            // above 255 wrap around.
            byte[] dataArray = { (byte)(addr), (byte)((data >> 8) & 0xFF), (byte)(data & 0xFF) };
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.WRITE_EEP, dataArray, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Copy EEPEROM to RAM command is used to copy the EEPEROM content into RAM. This action will take place anyway at the next start-up. This command will force sensor initialization, but the required DUT power cycle is skipped.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_COPY_EEP2RAM()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.COPY_EEP2RAM, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The Copy RAM to EEPROM command is used to transfer "8 Word blocks" of User-EEPROM coefficients to the corresponding EEPROM address. It copies an 8 Word (128 Bytes) block specified by the block number from the 'Dynamic User EEPROM Coefficients'in RAM over to the EEPROM. EEPROM incl. sector-fuses will be excluded. EEPROM data will directly be commited to apply to the actual sensor configuration.
        /// The first block (Block 00h) that is transferred will always relate to the Address range in EEPROM starting at 00h through “0Fh”, i.e. the first 8 Words of User-EEPROM Coefficients. Block 01h will cover EEPROM Address range from 10h through 1Fh. Block 02h EEPROM Address range from 20h through 2Fh. Block 03h will refer to EEPROM Address range from 30h through 3Fh.
        /// Note:The EEPROM write action takes up to 65ms!There is 8ms wait time required between transferring blocks. It is strongly recommended to follow the sequence Start Operating Mode’ command - wait - ‘Copy RAM to EEPROM block n’ command (real time execution). As the ZSC31050 is in Operating Mode, the external device that interfaces to the ZSC31050 must keep the supply voltage stable for the duration of the EEPROM burn operation. If the supply voltage fails during the measurement execution, then the results of the measurement will not be valid and the read data will not be reliable.
        /// In the case of OWI communications, the clock rate shall not exceed f (OWI) = 200 kHz.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_COPY_RAM2EEP()
        {
            // Uses a 1000 timeout, longer than the usual 400, to allow for the EEPROM burn time
            // described above.
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.COPY_RAM2EEP, 1000, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// GET_EEP_SIGNATURE command is used to read the EEPROM signature.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_GET_EEP_SIGN(out int data)
        {
            // The reply is 3 bytes and the signature is the big-endian word in bytes[1..2].
            byte[] bytes = programmingUtility.Command((byte)CmdByte.GET_EEP_SIGN, 400, 3);
            int result = 0;
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                // The masks keep each byte in its own half, so result is always in the range 0 to
                // 0xFFFF.
                result = (((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                // Besides returning the signature, this overwrites the map's Signature field with
                // the device value.
                ZSC31050_EEPROMMAP.Signature = (UInt16)result;
                data = result;
                return false;
            }
        }
        /// <summary>
        /// The GEN EEP Signature command is used to calculate the EEPROM signature and store it in EEPROM.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_GEN_EEP_SIGN()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.GEN_EEP_SIGN, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The GET RAM Signature command is used to read the RAM signature. 
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_GET_RAM_SIGN(out int data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.GET_RAM_SIGN, 400, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The GEN RAM Signature command is used to calculate the RAM signature and store it at the specified RAM address.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_GEN_RAM_SIGN()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.GEN_RAM_SIGN, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The CLear EEPROM command is used to overwrite the CMV coefficients stored at address 00h, 04h and 09h with hex data “FFF0h”. This command does not change the content of the RAM, including the RAM copy of the EEPROM.
        /// Note:The EEPROM write action takes 65ms (100 EEPROM bytes). As the ZSC31050 is in Operating Mode, the external device that interfaces to the ZSC31050 must keep the supply voltage stable for the duration of the EEPROM burn operation. If the supply voltage fails during the measurement execution, then the results of the measurement will not be valid and the read data will not be reliable.
        /// In the case of OWI communications, the clock rate shall not exceed f (OWI) = 200 kHz.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_CLEAR_EEP()
        {
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.CLEAR_EEP, 400, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The ROM Version command is used to read the ROM version of the EZ-USB controller.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_ROM_VERSION(out int data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.ROM_VERSION, 400, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START AD_P command is used to deliver the results of the uncorrected 12bit Single Cycle P_(raw)/ digitized pressure measurement after  ~0.97ms).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_P(out UInt16 data)
        {
            // The raw A/D commands use a shorter 100 timeout, since the conversion finishes in
            // about a millisecond. The result is returned as a UInt16 word.
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_P, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_T1 command is used to deliver the results of the uncorrected 12bit Single Cycle T_raw / digitized raw signal temperature measurement (after ~ 0.97ms).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_T1(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_T1, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_T2 command is used to deliver the results of the uncorrected 12bit Single Cycle 2nd ST_raw / digitized raw signal temperature measurement (afterme ~0.97).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_T2(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_T2, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_PAZ command is used to deliver the results of the uncorrected 12bit Single Cycle P_(raw)/ digitized pressure measurement after  ~ 0.97ms).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_PAZ(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_PAZ, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_TAZ1 command is used to deliver the results of the uncorrected 12bit Single Cycle T_raw / digitized raw signal temperature measurement (after ~ 0.97ms).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_TAZ1(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_TAZ1, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_TAZ2 command is used to deliver the results of the uncorrected 12bit Single Cycle 2nd T_raw / digitized raw signal temperature measurement (after ~ 0.97ms).
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_TAZ2(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_TAZ2, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_P_AZC command is used to deliver the results of the uncorrected 12bit Single Cycle P_(raw) (+ Auto zero) / digitized pressure measurement (~ 0.97ms) for calibration.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_P_AZC(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_P_AZC, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_T1_AZC command is used to deliver the results of the uncorrected 12bit Single Cycle T_raw (+ Auto zero) after ~0.97ms. Recommended for temperature sensor calibration.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_T1_AZC(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_T1_AZC, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_T2_AZC command is used to deliver the results of the uncorrected 12bit Single Cycle 2nd T_raw (+ Auto zero) after ~0.97ms. Recommended for temperature sensor calibration.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_T2_AZC(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_T2_AZC, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The START_AD_CMV_c command is used to deliver the results of the uncorrected 12bit VBP amplifier offset for detecting CMV changes.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_START_AD_CMV_AZC(out UInt16 data)
        {
            byte[] bytes = programmingUtility.Command((byte)CmdByte.START_AD_CMV_AZC, 100, 3);
            if (programmingUtility.isFail(bytes))
            {
                data = 0;
                return true;
            }
            else
            {
                data = (UInt16)(((bytes[1] << 8) & 0xFF00) | (bytes[2] & 0xFF));
                return false;
            }
        }
        /// <summary>
        /// The READ_ALL command is used to READ all 64 EEPROM Bytes from Address 00h through 3Fh via SPI.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_READ_ALL(out byte[] data)
        {
            // One extra byte is requested because bytes[0] echoes the command. The 64 data bytes
            // follow it at indices 1 through 64.
            byte[] bytes = programmingUtility.Command((byte)CmdByte.READ_ALL, 1000, 65);  // The 65 is needed because the first returned byte is a return of the command.
            if (programmingUtility.isFail(bytes))
            {
                data = null;
                return true;
            }
            else
            {
                // A fresh 64-byte array is returned. It is filled with the reply shifted down by
                // one so that data[0] matches EEPROM byte 0.
                data = new byte[64];
                for (int i = 0; i < 64; i++)
                {
                    data[i] = bytes[i + 1];
                }                       
                return false;
            }
        }
        /// <summary>
        /// The WRITE_ALL command is used to WRITE all 64 EEPROM Bytes from Address 00h through 3Fh via SPI.
        /// </summary>
        /// <returns>"True" if there was a comms error, "False" if there were no errors</returns>
        public bool ZSC31050_WRITE_ALL(byte[] data)
        {
            // Anything other than exactly 64 bytes is reported as an error without contacting the
            // device. A null array throws NullReferenceException here.
            if(data.Length != 64)
            {
                return true;
            }
            // Bulk transfer uses the longer 1000 timeout, like COPY_RAM2EEP.
            if (programmingUtility.isFail(programmingUtility.Command((byte)CmdByte.WRITE_ALL, data, 1000, 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
