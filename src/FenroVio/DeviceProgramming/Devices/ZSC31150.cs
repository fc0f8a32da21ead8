using System;

namespace FenroVio.DeviceProgramming.Devices
{
    /// <summary>
    /// Driver for one chip. Each public bool method returns true on failure and false on success,
    /// the reverse of the usual .NET habit. Callers must test for true to detect an error.
    /// </summary>
    public class ZSC31150 : ProgrammableDevice, IProgrammableDevice
    {
        #region Public Properties

        /// <summary>
        /// Holds the in-memory copy of the calibration memory. ReadEEPROM fills it, WriteEEPROM
        /// sends it, and WriteSerialNumber patches it. It must be assigned before any of these run,
        /// because none of them checks it for null.
        /// </summary>
        public ZSC31150_EEPROMMAP_Class ZSC31150_EEPROMMAP { get; set; }

        #endregion

        #region Constructor
        public ZSC31150(ProgrammingUtility programmingUtility) : base(programmingUtility) { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sends command 0x06. CommsStatus ends up true only when the chip acknowledged the
        /// command, so the value returned here is its opposite: true means the chip did not enter
        /// comm mode.
        /// </summary>
        public bool StartDUTComms()
        {
            // start comm mode
            CommsStatus = ZSC31150_START_CM() ? false : true;

            return !CommsStatus;
        }
        /// <summary>
        /// Sends command 0x09. CommsStatus is set from that command's acknowledgement in the same
        /// way as in StartDUTComms.
        /// </summary>
        public bool StopDUTComms()
        {
            // stop single sensor mode
            CommsStatus = ZSC31150_STRT_CYC_EEPANA() ? false : true;

            return !CommsStatus;
        }

        /// <summary>
        /// The signature must be recomputed before serializing, because toArray8bit copies the
        /// Signature property into bytes 30..31. If this order were swapped, the chip would receive
        /// the signature of the previous map contents.
        /// </summary>
        public bool WriteEEPROM()
        {
            // update the signature
            ZSC31150_EEPROMMAP.UpdateSignature();

            // Comm mode is opened on demand. An already-open session is reused without sending
            // 0x06 again.
            if (!CommsStatus)
            {
                if (StartDUTComms())
                    return true;   // failure
            }

            // Step 1 enable
            if (ZSC31150_EEP_WRITE_EN())
                return true;   // failure

            // Step 2 write the EEPROM bytes
            byte[] eepromBytes = ZSC31150_EEPROMMAP.toArray8bit();
            // The burst write sends all 38 bytes, Signature and the FreeMem words included. The
            // FreeMem words are not covered by the signature computation.
            if (ZSC31150_WRITE_ALL(eepromBytes))
            {
                // Command 0x1C is sent even after a failed burst write, so the chip is asked to
                // regenerate its signature whatever the outcome. Only the write result decides the
                // return value.
                ZSC31150_GEN_EEP_SIGN();
                return true;  // failure
            }
            ZSC31150_GEN_EEP_SIGN();
            return false;  // success
        }

        /// <summary>
        /// Reads the whole memory in one burst and replaces every property of the map, Signature
        /// and the FreeMem words included. The map is left untouched if the read fails.
        /// </summary>
        public bool ReadEEPROM()
        {
            if (!CommsStatus)
            {
                if (StartDUTComms())
                    return true;   // failure
            }

            byte[] eepromBytes;
            if (ZSC31150_READ_ALL(out eepromBytes))
                return true;  // failure

            // Runs only on success. On failure eepromBytes is null and the map keeps its earlier
            // contents.
            ZSC31150_EEPROMMAP.setFromArray8bit(eepromBytes);
            return false;  // success
        }

        public string FormatDeviceConfigurationAsString()
        {
            return BitConverter.ToString(ZSC31150_EEPROMMAP.toArray8bit()).Replace("-", "");
        }

        /// <summary>
        /// Stores a 32-bit number as two big-endian words at addresses 16 and 17. These are the
        /// same slots as FreeMem1 and FreeMem2 in the map order. For example, 0x12345678 writes
        /// 0x1234 to address 16 and 0x5678 to address 17. A negative number is split the same way,
        /// because the masks keep exactly 16 bits. Unlike WriteEEPROM, this method does not open
        /// comm mode by itself.
        /// </summary>
        public bool WriteSerialNumber(int number)
        {
            if (ZSC31150_EEP_WRITE_EN())
                return true;   // failure

            // The map is updated word by word, only after each write is acknowledged. If the
            // second write fails, the chip and the map already hold the new high word next to the
            // old low word.
            if (ZSC31150_WRITE_EEP(16, (ushort)((number >> 16) & 0xFFFF)))
                return true;   // failure
            else
                ZSC31150_EEPROMMAP.FreeMem1 = (ushort)((number >> 16) & 0xFFFF);

            if (ZSC31150_WRITE_EEP(17, (ushort)(number & 0xFFFF)))
                return true;   // failure
            else
                ZSC31150_EEPROMMAP.FreeMem2 = (ushort)(number & 0xFFFF);

            return false;   // success
        }

        /// <summary>
        /// Rebuilds the number from addresses 16 (high) and 17 (low). A high word of 0x8000 or more
        /// gives a negative int, which matches what WriteSerialNumber stored for that value. If the
        /// second read fails, number holds only the high part.
        /// </summary>
        public bool ReadSerialNumber(out int number)
        {
            ushort temp;
            number = 0;

            // temp << 16 is done in int, so the high word lands in bits 16..31 without being cut
            // to 16 bits.
            if (ZSC31150_READ_EEP(16, out temp))
                return true;   // failure
            else
                number = (number | (temp << 16));

            if (ZSC31150_READ_EEP(17, out temp))
                return true;   // failure
            else
                number = (number | temp);

            return false;   // success
        }

        #endregion
        #region COMMS

        /* inline messages */

        /// <summary>
        /// Command 0x06: start Comm mode.
        /// </summary>
        public bool ZSC31150_START_CM()
        {
            // The last argument is the expected response length. It is 1 when the chip answers
            // with a status byte only, and 3 when two data bytes follow, as in the read commands
            // below.
            return programmingUtility.isFail(programmingUtility.Command(0x06, 500, 1));  // fail
        }

        /// <summary>
        /// Command 0x07: start single EEPROM OWI cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_EEPOWI()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x07, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x08: start single RAM OWI cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_RAMOWI()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x08, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x09: start single EEPROM analog cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_EEPANA()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x09, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x0A: start single RAM analog cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_RAMANA()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x0A, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x0B: start loop EEPROM OWI cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_EEPOWIDIS()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x0B, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x0C: start loop RAM OWI cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_RAMOWIDIS()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x0C, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x0D: start loop EEPROM analog cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_EEP()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x0D, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x0E: start loop RAM analog cycle.
        /// </summary>
        public bool ZSC31150_STRT_CYC_RAM()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x0E, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x0F: read RAM content.
        /// </summary>
        public bool ZSC31150_READ_RAM(byte addr, out ushort data)
        {
            // The response is a status byte followed by a big-endian 16-bit value. For example,
            // bytes 1..2 = 0x12, 0x34 give 0x1234.
            byte[] response = programmingUtility.Command(0x0F, new byte[] { addr }, 400, 3);
            if (programmingUtility.isFail(response))
            {
                // data is set to 0 on failure only because an out parameter must be assigned. That
                // 0 is not a value read from the chip.
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x10: read EEPROM content.
        /// </summary>
        public bool ZSC31150_READ_EEP(byte addr, out ushort data)
        {
            byte[] response = programmingUtility.Command(0x10, new byte[] { addr }, 400, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x11: read RC oscillator frequency tuning EEPROM content.
        /// </summary>
        public bool ZSC31150_ADJ_OSC_ACQ(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x11, 400, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x12: bridge excitation force mode.
        /// </summary>
        public bool ZSC31150_SET_DAC(ushort value)
        {
            // The 16-bit argument is sent high byte first, the same order the responses use.
            return programmingUtility.isFail(programmingUtility.Command(0x12, new byte[] { (byte)((value >> 8) & 0xFF), (byte)(value & 0xFF) }, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x13: start measurement with the sample counter that was programmed.
        /// </summary>
        public bool ZSC31150_START_AD_CNT(ushort value)
        {
            return programmingUtility.isFail(programmingUtility.Command(0x13, new byte[] { (byte)((value >> 8) & 0xFF), (byte)(value & 0xFF) }, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x14: write the high byte of the ACQ control byte of the RC oscillator (OSCCC).
        /// </summary>
        public bool ZSC31150_ADJ_OSC_WRI(ushort value)
        {
            return programmingUtility.isFail(programmingUtility.Command(0x14, new byte[] { (byte)((value >> 8) & 0xFF), (byte)(value & 0xFF) }, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x15: write enable the EEPROM (this command must be send before an EEPROM write command).
        /// </summary>
        public bool ZSC31150_EEP_WRITE_EN()
        {
            byte[] response = programmingUtility.Command(0x15, 400, 3);
            if (programmingUtility.isFail(response))
                return true;  // fail
            else
                return false;  // success
        }

        /// <summary>
        /// Command 0x16: Write disable (this command must be sent after an EEPROM write command, do this when writing  to EEPROM is complete).
        /// </summary>
        public bool ZSC31150_EEP_WRITE_DIS()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x16, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x17: write to RAM.
        /// </summary>
        public bool ZSC31150_WRITE_RAM(byte addr, ushort value)
        {
            // Parameter layout is the address followed by the value, high byte first. For example,
            // addr 16 with 0xABCD gives { 16, 0xAB, 0xCD }.
            byte[] parameters = new byte[3];
            parameters[0] = addr;
            parameters[1] = (byte)((value >> 8) & 0xFF);
            parameters[2] = (byte)(value & 0xFF);

            return programmingUtility.isFail(programmingUtility.Command(0x17, parameters, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x18: write to EEPROM.
        /// </summary>
        public bool ZSC31150_WRITE_EEP(byte addr, ushort value)
        {
            byte[] parameters = new byte[3];
            parameters[0] = addr;
            parameters[1] = (byte)((value >> 8) & 0xFF);
            parameters[2] = (byte)(value & 0xFF);

            return programmingUtility.isFail(programmingUtility.Command(0x18, parameters, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x19: Copy EEPROM to RAM.
        /// </summary>
        public bool ZSC31150_COPY_EEP2RAM()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x19, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x1A: Copy RAM to EEPROM.
        /// </summary>
        public bool ZSC31150_COPY_RAM2EEP()
        {
            // This command, like the AD conversions and burst transfers, passes 1000 instead of
            // 400 as the middle argument.
            byte[] response = programmingUtility.Command(0x1A, 1000, 1);

            return programmingUtility.isFail(response);  // fail
        }

        /// <summary>
        /// Command 0x1B: Get EEPROM signature.
        /// </summary>
        public bool ZSC31150_GET_EEP_SIGN(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x1B, 400, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x1C: Generate EEPROM signature.
        /// </summary>
        public bool ZSC31150_GEN_EEP_SIGN()
        {
            return programmingUtility.isFail(programmingUtility.Command(0x1C, 400, 1));  // fail
        }

        /// <summary>
        /// Command 0x1D: Get RAM signature
        /// </summary>
        public bool ZSC31150_GET_RAM_SIGN(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x1D, 400, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x1E: Get ROM Version (ROM 1).
        /// </summary>
        public bool ZSC31150_ROM_VERSION(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x1E, 400, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x1F: Start AD conversion of bridge sensor.
        /// </summary>
        public bool ZSC31150_START_AD_BR(out ushort data)
        {
            // Conversion result in the same status plus big-endian layout as the reads. The middle
            // argument is 1000 here, as in the other conversion commands.
            byte[] response = programmingUtility.Command(0x1F, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x20: Start AD conversion of temperature sensor.
        /// </summary>
        public bool ZSC31150_START_AD_T(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x20, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x21: Start AD conversion first signal path.
        /// </summary>
        public bool ZSC31150_START_AD_SSCP(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x21, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x22: Start AD conversion of the common node voltage.
        /// </summary>
        public bool ZSC31150_START_AD_CMV(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x22, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x23: Start AD conversion of the bridge sensor. The measurement is performed with auto–zero.
        /// </summary>
        public bool ZSC31150_START_AD_BR_AZ(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x23, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x24: Start AD conversion of the temperature. The measurement is performed with auto–zero.
        /// </summary>
        public bool ZSC31150_START_AD_TAZ(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x24, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x25: Start AD conversion, signal path negative node. The measurement is performed with auto–zero.
        /// </summary>
        public bool ZSC31150_START_AD_SSCN(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x25, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x26: Start AD conversion of bridge sensor with auto–zero and conversion (see Section 10.2.2 Measurement Method).
        /// </summary>
        public bool ZSC31150_START_AD_BR_AZC(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x26, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x27: Start AD conversion of the temperature sensor with auto–zero and conversion.
        /// </summary>
        public bool ZSC31150_START_AD_T_AZC(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x27, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x28: Start AD conversion of the signal path with auto–zero and conversion.
        /// </summary>
        public bool ZSC31150_START_AD_SSCP_SSCN(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x28, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        /// <summary>
        /// Command 0x29: Start AD conversion of the common mode voltage with auto–zero and conversion.
        /// </summary>
        public bool ZSC31150_START_AD_CMV_AZC(out ushort data)
        {
            byte[] response = programmingUtility.Command(0x29, 1000, 3);
            if (programmingUtility.isFail(response))
            {
                data = 0;
                return true;  // fail
            }
            else
                data = (ushort)((response[1] << 8) | response[2]);
            return false;  // success
        }

        #endregion
        # region Burst messages

        /// <summary>
        /// Command 0x60: Burst Read EEPROM.
        /// </summary>
        public bool ZSC31150_READ_ALL(out byte[] data)
        {
            // The expected response is 39 bytes: one status byte and then the 38 memory bytes,
            // which are 19 big-endian words.
            byte[] response = programmingUtility.Command(0x60, 1000, 38 + 1);
            if (programmingUtility.isFail(response))
            {
                data = null;
                return true;  // fail
            }
            else
            {
                // The status byte is dropped, so data[0] is the high byte of the first word, the
                // layout setFromArray8bit expects.
                data = new byte[38];
                for (int i = 0; i < 38; i++)
                {
                    data[i] = response[i + 1];
                }
                return false;  // success
            }

        }

        /// <summary>
        /// Command 0x61: Burst Write EEPROM.
        /// </summary>
        public bool ZSC31150_WRITE_ALL(byte[] data)
        {
            // The length is checked before anything is sent, so a wrongly sized buffer never
            // reaches the chip. A null buffer throws here instead of returning true.
            if (data.Length != 38)
                return true;  // fail

            if (programmingUtility.isFail(programmingUtility.Command(0x61, data, 1000, 1)))  // fail
                return true;
            return false;  // success
        }

        #endregion
    }
    /// <summary>
    /// Mirror of the 19-word calibration memory. Property order is the memory order: index 15 is
    /// Signature, and indexes 16 to 18 are FreeMem1 to FreeMem3. The two array converters depend on
    /// this order.
    /// </summary>
    public class ZSC31150_EEPROMMAP_Class
    {
        #region eeomap

        public ushort Offset { get; set; }
        public ushort Gain { get; set; }
        public ushort NonLinearity2ndOrder { get; set; }
        public ushort NonLinearity3rdOrder { get; set; }
        public ushort TemperatureCoefficientOffset1stOrder { get; set; }
        public ushort TemperatureCoefficientOffset2ndOrder { get; set; }
        public ushort TemperatureCoefficientGain1stOrder { get; set; }
        public ushort TemperatureCoefficientGain2ndOrder { get; set; }
        public ushort Lmin { get; set; }
        public ushort Lmax { get; set; }
        public ushort CMVLimits { get; set; }
        public ushort CFGAFE { get; set; }
        public ushort CFGAPP { get; set; }
        public ushort ADJREF { get; set; }
        public ushort Reserved { get; set; }
        public ushort Signature { get; set; }
        public ushort FreeMem1 { get; set; }
        public ushort FreeMem2 { get; set; }
        public ushort FreeMem3 { get; set; }

        #endregion
        #region Abstract APIs

        /// <summary>
        /// Word k of the result is memory word k. UpdateSignature relies on Signature being at
        /// index 15, just past the words it covers.
        /// </summary>
        public ushort[] toArray16bit()
        {
            ushort[] tempArray = new ushort[19];
            tempArray[0] = Offset;
            tempArray[1] = Gain;
            tempArray[2] = NonLinearity2ndOrder;
            tempArray[3] = NonLinearity3rdOrder;
            tempArray[4] = TemperatureCoefficientOffset1stOrder;
            tempArray[5] = TemperatureCoefficientOffset2ndOrder;
            tempArray[6] = TemperatureCoefficientGain1stOrder;
            tempArray[7] = TemperatureCoefficientGain2ndOrder;
            tempArray[8] = Lmin;
            tempArray[9] = Lmax;
            tempArray[10] = CMVLimits;
            tempArray[11] = CFGAFE;
            tempArray[12] = CFGAPP;
            tempArray[13] = ADJREF;
            tempArray[14] = Reserved;
            tempArray[15] = Signature;
            tempArray[16] = FreeMem1;
            tempArray[17] = FreeMem2;
            tempArray[18] = FreeMem3;
            return tempArray;
        }

        /// <summary>
        /// Big-endian serialization: word k becomes bytes 2k (high) and 2k+1 (low). For example,
        /// Gain = 0x1234 gives bytes 2..3 = 0x12, 0x34. The output is always 38 bytes, the only
        /// length WRITE_ALL accepts.
        /// </summary>
        public byte[] toArray8bit()
        {
            byte[] tempArray = new byte[38];
            tempArray[0] = (byte)((Offset >> 8) & 0xFF);
            tempArray[1] = (byte)(Offset & 0xFF);
            tempArray[2] = (byte)((Gain >> 8) & 0xFF);
            tempArray[3] = (byte)(Gain & 0xFF);
            tempArray[4] = (byte)((NonLinearity2ndOrder >> 8) & 0xFF);
            tempArray[5] = (byte)(NonLinearity2ndOrder & 0xFF);
            tempArray[6] = (byte)((NonLinearity3rdOrder >> 8) & 0xFF);
            tempArray[7] = (byte)(NonLinearity3rdOrder & 0xFF);
            tempArray[8] = (byte)((TemperatureCoefficientOffset1stOrder >> 8) & 0xFF);
            tempArray[9] = (byte)(TemperatureCoefficientOffset1stOrder & 0xFF);
            tempArray[10] = (byte)((TemperatureCoefficientOffset2ndOrder >> 8) & 0xFF);
            tempArray[11] = (byte)(TemperatureCoefficientOffset2ndOrder & 0xFF);
            tempArray[12] = (byte)((TemperatureCoefficientGain1stOrder >> 8) & 0xFF);
            tempArray[13] = (byte)(TemperatureCoefficientGain1stOrder & 0xFF);
            tempArray[14] = (byte)((TemperatureCoefficientGain2ndOrder >> 8) & 0xFF);
            tempArray[15] = (byte)(TemperatureCoefficientGain2ndOrder & 0xFF);
            tempArray[16] = (byte)((Lmin >> 8) & 0xFF);
            tempArray[17] = (byte)(Lmin & 0xFF);
            tempArray[18] = (byte)((Lmax >> 8) & 0xFF);
            tempArray[19] = (byte)(Lmax & 0xFF);
            tempArray[20] = (byte)((CMVLimits >> 8) & 0xFF);
            tempArray[21] = (byte)(CMVLimits & 0xFF);
            tempArray[22] = (byte)((CFGAFE >> 8) & 0xFF);
            tempArray[23] = (byte)(CFGAFE & 0xFF);
            tempArray[24] = (byte)((CFGAPP >> 8) & 0xFF);
            tempArray[25] = (byte)(CFGAPP & 0xFF);
            tempArray[26] = (byte)((ADJREF >> 8) & 0xFF);
            tempArray[27] = (byte)(ADJREF & 0xFF);
            tempArray[28] = (byte)((Reserved >> 8) & 0xFF);
            tempArray[29] = (byte)(Reserved & 0xFF);
            tempArray[30] = (byte)((Signature >> 8) & 0xFF);
            tempArray[31] = (byte)(Signature & 0xFF);
            tempArray[32] = (byte)((FreeMem1 >> 8) & 0xFF);
            tempArray[33] = (byte)(FreeMem1 & 0xFF);
            tempArray[34] = (byte)((FreeMem2 >> 8) & 0xFF);
            tempArray[35] = (byte)(FreeMem2 & 0xFF);
            tempArray[36] = (byte)((FreeMem3 >> 8) & 0xFF);
            tempArray[37] = (byte)(FreeMem3 & 0xFF);
            return tempArray;
        }

        /// <summary>
        /// Inverse of toArray8bit. The array needs at least 38 bytes, otherwise an
        /// IndexOutOfRangeException is thrown after some properties have already been overwritten.
        /// </summary>
        public void setFromArray8bit(byte[] arr)
        {
            Offset = (ushort)(((arr[0] & 0xFF) << 8) | (arr[1] & 0xFF));
            Gain = (ushort)(((arr[2] & 0xFF) << 8) | (arr[3] & 0xFF));
            NonLinearity2ndOrder = (ushort)(((arr[4] & 0xFF) << 8) | (arr[5] & 0xFF));
            NonLinearity3rdOrder = (ushort)(((arr[6] & 0xFF) << 8) | (arr[7] & 0xFF));
            TemperatureCoefficientOffset1stOrder = (ushort)(((arr[8] & 0xFF) << 8) | (arr[9] & 0xFF));
            TemperatureCoefficientOffset2ndOrder = (ushort)(((arr[10] & 0xFF) << 8) | (arr[11] & 0xFF));
            TemperatureCoefficientGain1stOrder = (ushort)(((arr[12] & 0xFF) << 8) | (arr[13] & 0xFF));
            TemperatureCoefficientGain2ndOrder = (ushort)(((arr[14] & 0xFF) << 8) | (arr[15] & 0xFF));
            Lmin = (ushort)(((arr[16] & 0xFF) << 8) | (arr[17] & 0xFF));
            Lmax = (ushort)(((arr[18] & 0xFF) << 8) | (arr[19] & 0xFF));
            CMVLimits = (ushort)(((arr[20] & 0xFF) << 8) | (arr[21] & 0xFF));
            CFGAFE = (ushort)(((arr[22] & 0xFF) << 8) | (arr[23] & 0xFF));
            CFGAPP = (ushort)(((arr[24] & 0xFF) << 8) | (arr[25] & 0xFF));
            ADJREF = (ushort)(((arr[26] & 0xFF) << 8) | (arr[27] & 0xFF));
            Reserved = (ushort)(((arr[28] & 0xFF) << 8) | (arr[29] & 0xFF));
            Signature = (ushort)(((arr[30] & 0xFF) << 8) | (arr[31] & 0xFF));
            FreeMem1 = (ushort)(((arr[32] & 0xFF) << 8) | (arr[33] & 0xFF));
            FreeMem2 = (ushort)(((arr[34] & 0xFF) << 8) | (arr[35] & 0xFF));
            FreeMem3 = (ushort)(((arr[36] & 0xFF) << 8) | (arr[37] & 0xFF));
        }

        /// <summary>
        /// Computes the checksum over words 0..14 only. Signature itself and the three FreeMem
        /// words are excluded, so changing the serial number does not change the signature.
        /// </summary>
        public void UpdateSignature()
        {
            // 15 is the count of covered words, which is also the index of Signature in
            // toArray16bit.
            ushort n = 15;
            ushort[] n_Words = this.toArray16bit();

            //Compute signature based on words
            int signword = 0;
            int poly = 0xA005;
            int data, tmpsign;

            for (int j = 0; j < n; j++)
            {
                // Each word is folded in by XOR before the feedback bit is derived.
                signword = signword ^ n_Words[j];
                tmpsign = 0;
                // Only the bits of signword selected by poly take part in the feedback. Since poly
                // fits in 16 bits, bits that the left shifts push above bit 15 never affect the
                // result.
                data = (signword & poly);
                // After 16 shifts, bit 0 of tmpsign is the parity of the selected bits. For
                // example, data = 0x0005 gives parity 0, and data = 0x0001 gives parity 1.
                for (int i = 0; i < 16; i++)
                {
                    tmpsign = tmpsign ^ data;
                    data = data >> 1;
                }
                // Shift left and insert the parity as the new bit 0. For example, with all-zero
                // earlier state and word 0x0001, signword becomes 0x0003.
                signword = signword << 1;
                signword = signword + (tmpsign & 0x0001);
            }

            // Load the new signature into the EEPROMMAP
            Signature = Convert.ToUInt16(~signword & 0xFFFF);
        }
        #endregion

    }
}
