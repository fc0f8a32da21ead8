using FenroVio;
using FenroVio.Utilities;//BitFieldInfo
using System;
using System.ComponentModel;
using System.Linq;//Concat

//1 = 1 bit, 2 = 2 bit, etc
#pragma warning disable CS0169 
#pragma warning disable CS0414  //field assigned value but never used
#pragma warning disable CS0649 // Field is never assigned to


namespace FenroVio.DeviceProgramming.Devices
{
    // <summary>
    // This class represents the EEPROM memory of the ZSSC3240, which is stored in the on-chip non-volatile memory. This memory is NOT byte aligned!
    // There are 14-bit signed values, 10-bit unsigned values, 2 bit unsigned values, 8 bit unsigned values, boolean values, etc!
    // </summary>
    public sealed class ZSSC3240_EEPROM_MAP : AbstractEEPROMMap
    {
        /// <summary>
        /// There are 54 applciation configuration registers
        /// </summary>
        public ZSSC3240_EEPROM_MAP()
        {
            // The index of each entry is its word position in the memory image. Both the byte/word
            // conversions and the named properties below depend on this order. Changing the count
            // or the order shifts every later register.
            NumApplicationConfigRegisters = 54;
            // Every slot is filled below. An unfilled slot would be null and would break the
            // conversions and property casts.
            this.RegisterMap = new IBitField[NumApplicationConfigRegisters];

            RegisterMap[0] = new BasicRegister_t();
            RegisterMap[1] = new BasicRegister_t();
            RegisterMap[2] = new InterfaceConfig_t();
            RegisterMap[3] = new SmartSensorFeature1_t();
            RegisterMap[4] = new SmartSensorFeature2_t();
            RegisterMap[5] = new BasicRegister_t();
            RegisterMap[6] = new BasicRegister_t();
            RegisterMap[7] = new BasicRegister_t();
            RegisterMap[8] = new BasicRegister_t();
            RegisterMap[9] = new BasicRegister_t();
            RegisterMap[10] = new BasicRegister_t();
            RegisterMap[11] = new BasicRegister_t();
            RegisterMap[12] = new BasicRegister_t();
            RegisterMap[13] = new BasicRegister_t();
            RegisterMap[14] = new BasicRegister_t();
            // Indexes 15..19 hold the upper bytes of the 24-bit coefficients whose low words are
            // at 5..14. The two parts must be kept in step, as SetCalibrationCoeffs does.
            RegisterMap[15] = new GainOffset_MSB_t();
            RegisterMap[16] = new TcoTcg_MSB_t();
            RegisterMap[17] = new SOT_tcg_tco_msb_t();
            RegisterMap[18] = new Offset_T_SOT_sens_msb_t();
            RegisterMap[19] = new SOT_T_Gain_T_msb_t();
            RegisterMap[20] = new MeasurementConfig1_t();
            RegisterMap[21] = new MeasurementConfig2_t();
            RegisterMap[22] = new ExtTempConfig1_t();
            RegisterMap[23] = new ExtTempConfig2_t();
            RegisterMap[24] = new BasicRegister_t();
            RegisterMap[25] = new BasicRegister_t();
            RegisterMap[26] = new TRSH_msb_t();
            RegisterMap[27] = new BasicRegister_t();
            RegisterMap[28] = new BasicRegister_t();
            RegisterMap[29] = new T_SENS_shift_msb_t();
            RegisterMap[30] = new CyclicOperationSequence1_t();
            RegisterMap[31] = new CyclicOperationSequence2_t();
            RegisterMap[32] = new CyclicOperationSequence3_t();
            RegisterMap[33] = new ConnectionChecks_t();
            RegisterMap[34] = new BasicRegister_t();
            RegisterMap[35] = new BasicRegister_t();
            RegisterMap[36] = new BasicRegister_t();
            RegisterMap[37] = new BasicRegister_t();
            RegisterMap[38] = new BasicRegister_t();
            RegisterMap[39] = new BasicRegister_t();
            RegisterMap[40] = new BasicRegister_t();
            RegisterMap[41] = new BasicRegister_t();
            RegisterMap[42] = new BasicRegister_t();
            RegisterMap[43] = new BasicRegister_t();
            RegisterMap[44] = new BasicRegister_t();
            RegisterMap[45] = new BasicRegister_t();
            RegisterMap[46] = new BasicRegister_t();
            RegisterMap[47] = new BasicRegister_t();
            RegisterMap[48] = new BasicRegister_t();
            RegisterMap[49] = new BasicRegister_t();
            RegisterMap[50] = new BasicRegister_t();
            RegisterMap[51] = new BasicRegister_t();
            RegisterMap[52] = new BasicRegister_t();
            RegisterMap[53] = new BasicRegister_t();

        }

        //Read-only Customer ID
        public BasicRegister_t Cust_ID0
        {
            // The cast requires slot 0 to hold a BasicRegister_t. Assigning a different register
            // type into a slot makes its typed getter throw InvalidCastException.
            get { return (BasicRegister_t)RegisterMap[0]; }
            set { RegisterMap[0] = value; }
        }

        //Read-only Customer ID
        public BasicRegister_t Cust_ID1
        {
            get { return (BasicRegister_t)RegisterMap[1]; }
            set { RegisterMap[1] = value; }
        }

        //Interface Configuration
        public InterfaceConfig_t InterfaceConfig
        {
            get { return (InterfaceConfig_t)RegisterMap[2]; }
            set { RegisterMap[2] = value; }
        }

        //Smart Sensor Feature 1
        public SmartSensorFeature1_t SmartSensorFeature1
        {
            get { return (SmartSensorFeature1_t)RegisterMap[3]; }
            set { RegisterMap[3] = value; }
        }

        //Smart Sensor Feature 2
        public SmartSensorFeature2_t SmartSensorFeature2
        {
            get { return (SmartSensorFeature2_t)RegisterMap[4]; }
            set { RegisterMap[4] = value; }
        }

        //Offset S
        public BasicRegister_t Offset_S
        {
            get { return (BasicRegister_t)RegisterMap[5]; }
            set { RegisterMap[5] = value; }
        }

        //Gain S
        public BasicRegister_t Gain_S
        {
            get { return (BasicRegister_t)RegisterMap[6]; }
            set { RegisterMap[6] = value; }
        }

        //Tcg
        public BasicRegister_t Tcg
        {
            get { return (BasicRegister_t)RegisterMap[7]; }
            set { RegisterMap[7] = value; }
        }

        public BasicRegister_t Tco
        {
            //Tco
            get { return (BasicRegister_t)RegisterMap[8]; }
            set { RegisterMap[8] = value; }
        }

        //SOT Shared TCO 
        public BasicRegister_t SOT_tco
        {
            get { return (BasicRegister_t)RegisterMap[9]; }
            set { RegisterMap[9] = value; }
        }

        //SOT Shared TCG
        public BasicRegister_t SOT_tcg
        {
            get { return (BasicRegister_t)RegisterMap[10]; }
            set { RegisterMap[10] = value; }
        }

        //Shared SOT Sensitivity
        public BasicRegister_t SOT_sens
        {
            get { return (BasicRegister_t)RegisterMap[11]; }
            set { RegisterMap[11] = value; }
        }

        //Offset T
        public BasicRegister_t Offset_T
        {
            get { return (BasicRegister_t)RegisterMap[12]; }
            set { RegisterMap[12] = value; }
        }

        //Gain T
        public BasicRegister_t Gain_T
        {
            get { return (BasicRegister_t)RegisterMap[13]; }
            set { RegisterMap[13] = value; }
        }

        //SOT Shared SOT T 
        public BasicRegister_t SOT_T
        {
            get { return (BasicRegister_t)RegisterMap[14]; }
            set { RegisterMap[14] = value; }
        }

        //Gain S MSB and Offset S MSB
        public GainOffset_MSB_t GainOffset_MSB
        {
            get { return (GainOffset_MSB_t)RegisterMap[15]; }
            set { RegisterMap[15] = value; }
        }

        //Shared Tco and Tcg MSBs
        public TcoTcg_MSB_t TcoTcg_MSB
        {
            get { return (TcoTcg_MSB_t)RegisterMap[16]; }
            set { RegisterMap[16] = value; }
        }

        //SOT Shared Tco S and Tcg S MSBs
        public SOT_tcg_tco_msb_t SOT_tcg_tco_msb
        {
            get { return (SOT_tcg_tco_msb_t)RegisterMap[17]; }
            set { RegisterMap[17] = value; }
        }

        //Offset T and SOT Shared Sensitivity MSBs
        public Offset_T_SOT_sens_msb_t Offset_T_SOT_sens_msb
        {
            get { return (Offset_T_SOT_sens_msb_t)RegisterMap[18]; }
            set { RegisterMap[18] = value; }
        }

        //SOT Shared SOT T MSB and Gain T MSB
        public SOT_T_Gain_T_msb_t SOT_T_Gain_T_msb
        {
            get { return (SOT_T_Gain_T_msb_t)RegisterMap[19]; }
            set { RegisterMap[19] = value; }
        }

        //Measurement Configuration 1
        public MeasurementConfig1_t MeasurementConfig1
        {
            get { return (MeasurementConfig1_t)RegisterMap[20]; }
            set { RegisterMap[20] = value; }
        }

        //Measurement Configuration 2
        public MeasurementConfig2_t MeasurementConfig2
        {
            get { return (MeasurementConfig2_t)RegisterMap[21]; }
            set { RegisterMap[21] = value; }
        }

        //External TEMP Configuration 1
        public ExtTempConfig1_t ExtTempConfig1
        {
            get { return (ExtTempConfig1_t)RegisterMap[22]; }
            set { RegisterMap[22] = value; }
        }

        //External TEMP Configuration 2
        public ExtTempConfig2_t ExtTempConfig2
        {
            get { return (ExtTempConfig2_t)RegisterMap[23]; }
            set { RegisterMap[23] = value; }
        }

        //BW backup THL1
        public BasicRegister_t TRSH1
        {
            get { return (BasicRegister_t)RegisterMap[24]; }
            set { RegisterMap[24] = value; }
        }

        //BW backup THL2
        public BasicRegister_t TRSH2
        {
            get { return (BasicRegister_t)RegisterMap[25]; }
            set { RegisterMap[25] = value; }
        }
        //BW backup T_SENS_control_Register_bl
        public TRSH_msb_t TRSH_msb
        {
            get { return (TRSH_msb_t)RegisterMap[26]; }
            set { RegisterMap[26] = value; }
        }

        //BW backup Sens
        public BasicRegister_t SENS_shift
        {
            get { return (BasicRegister_t)RegisterMap[27]; }
            set { RegisterMap[27] = value; }
        }

        //BW backup T
        public BasicRegister_t T_shift
        {
            get { return (BasicRegister_t)RegisterMap[28]; }
            set { RegisterMap[28] = value; }
        }

        //BW backup T_SENS_control_Register_gl
        public T_SENS_shift_msb_t T_SENS_shift_msb
        {
            get { return (T_SENS_shift_msb_t)RegisterMap[29]; }
            set { RegisterMap[29] = value; }
        }

        //Cyclic Operation Sequence 1
        public CyclicOperationSequence1_t CyclicOperationSequence1
        {
            get { return (CyclicOperationSequence1_t)RegisterMap[30]; }
            set { RegisterMap[30] = value; }
        }

        //Cyclic Operation Sequence 2
        public CyclicOperationSequence2_t CyclicOperationSequence2
        {
            get { return (CyclicOperationSequence2_t)RegisterMap[31]; }
            set { RegisterMap[31] = value; }
        }

        //Cyclic Operation Sequence 3
        public CyclicOperationSequence3_t CyclicOperationSequence3
        {
            get { return (CyclicOperationSequence3_t)RegisterMap[32]; }
            set { RegisterMap[32] = value; }
        }

        //Connection Checks
        public ConnectionChecks_t ConnectionChecks
        {
            get { return (ConnectionChecks_t)RegisterMap[33]; }
            set { RegisterMap[33] = value; }
        }

        //DAC Setting to match 10% of the 5V Span
        public BasicRegister_t DAC10RM5V
        {
            get { return (BasicRegister_t)RegisterMap[34]; }
            set { RegisterMap[34] = value; }
        }

        //DAC Setting to match 90% of the 5V Span
        public BasicRegister_t DAC90RM5V
        {
            get { return (BasicRegister_t)RegisterMap[35]; }
            set { RegisterMap[35] = value; }
        }

        /// <summary>
        /// Free user memory starts here, at index 36. GetFreeMemory and SetFreeMemory assume 17
        /// consecutive slots from 36.
        /// </summary>
        public BasicRegister_t FreeMemory1
        {
            get { return (BasicRegister_t)RegisterMap[36]; }
            set { RegisterMap[36] = value; }
        }

        public BasicRegister_t FreeMemory2
        {
            get { return (BasicRegister_t)RegisterMap[37]; }
            set { RegisterMap[37] = value; }
        }

        public BasicRegister_t FreeMemory3
        {
            get { return (BasicRegister_t)RegisterMap[38]; }
            set { RegisterMap[38] = value; }
        }

        public BasicRegister_t FreeMemory4
        {
            get { return (BasicRegister_t)RegisterMap[39]; }
            set { RegisterMap[39] = value; }
        }

        public BasicRegister_t FreeMemory5
        {
            get { return (BasicRegister_t)RegisterMap[40]; }
            set { RegisterMap[40] = value; }
        }

        public BasicRegister_t FreeMemory6
        {
            get { return (BasicRegister_t)RegisterMap[41]; }
            set { RegisterMap[41] = value; }
        }

        public BasicRegister_t FreeMemory7
        {
            get { return (BasicRegister_t)RegisterMap[42]; }
            set { RegisterMap[42] = value; }
        }

        public BasicRegister_t FreeMemory8
        {
            get { return (BasicRegister_t)RegisterMap[43]; }
            set { RegisterMap[43] = value; }
        }

        public BasicRegister_t FreeMemory9
        {
            get { return (BasicRegister_t)RegisterMap[44]; }
            set { RegisterMap[44] = value; }
        }

        public BasicRegister_t FreeMemory10
        {
            get { return (BasicRegister_t)RegisterMap[45]; }
            set { RegisterMap[45] = value; }
        }

        public BasicRegister_t FreeMemory11
        {
            get { return (BasicRegister_t)RegisterMap[46]; }
            set { RegisterMap[46] = value; }
        }

        public BasicRegister_t FreeMemory12
        {
            get { return (BasicRegister_t)RegisterMap[47]; }
            set { RegisterMap[47] = value; }
        }

        public BasicRegister_t FreeMemory13
        {
            get { return (BasicRegister_t)RegisterMap[48]; }
            set { RegisterMap[48] = value; }
        }

        public BasicRegister_t FreeMemory14
        {
            get { return (BasicRegister_t)RegisterMap[49]; }
            set { RegisterMap[49] = value; }
        }

        public BasicRegister_t FreeMemory15
        {
            get { return (BasicRegister_t)RegisterMap[50]; }
            set { RegisterMap[50] = value; }
        }

        public BasicRegister_t FreeMemory16
        {
            get { return (BasicRegister_t)RegisterMap[51]; }
            set { RegisterMap[51] = value; }
        }

        public BasicRegister_t FreeMemory17
        {
            get { return (BasicRegister_t)RegisterMap[52]; }
            set { RegisterMap[52] = value; }
        }

        //Checksum
        public BasicRegister_t Checksum
        {
            // Index 53 is the last word in the image and is not part of the free-memory range.
            get { return (BasicRegister_t)RegisterMap[53]; }
            set { RegisterMap[53] = value; }
        }

        /// <summary>
        /// This is useful for giving back the array to be written to the EEPROM, although it is not convenient to use it otherwise because there is no information as to
        /// what each register / word is
        /// </summary>
        public ushort[] toArray16bit()
        {
            ushort[] arr = new ushort[this.NumApplicationConfigRegisters];

            for (int i = 0; i < NumApplicationConfigRegisters; i++)
            {
                arr[i] = RegisterMap[i].ToUInt16();
            }

            return arr;
        }

        /// <summary>
        /// Returns the whole map as a big-endian byte image, high byte first for each word. That is
        /// 54 words, giving 108 bytes. Example: the word 0x1234 becomes 0x12, 0x34.
        /// </summary>
        public byte[] toArray8bit()
        {
            ushort[] word16Arr = this.toArray16bit();
            byte[] arr = new byte[0];

            //Go through each 16bit value, separate in to two bytes and append to the final array
            foreach (ushort val in word16Arr)
            {
                // BitConverter follows the host's byte order, so the bytes are swapped only on a
                // little-endian host.
                byte[] byteArr = BitConverter.GetBytes(val);

                //Change to big-endian order
                if (BitConverter.IsLittleEndian)
                {
                    byte[] va = new byte[2] { byteArr[1], byteArr[0] };
                    // Concat plus ToArray builds a new array on every word, so the result always
                    // grows by exactly two bytes per register, in register order.
                    arr = arr.Concat(va).ToArray();
                }
                else
                {
                    arr = arr.Concat(byteArr).ToArray();
                }
            }

            return arr;
        }

        /// <summary>
        /// The inverse of toArray8bit. It reads big-endian byte pairs into registers 0..53 in
        /// order. At least 108 bytes are required, and any bytes beyond that are ignored.
        /// </summary>
        public void setFromArray8bit(byte[] arr)
        {
            //We should have two bytes (8 bits) for every register
            if (arr == null || arr.Length < NumApplicationConfigRegisters * 2)
                throw new ArgumentException("Array null or wrong length");

            for (int i = 0; i < NumApplicationConfigRegisters; i++)
            {
                ushort val;
                Int16 signedVal;

                if (BitConverter.IsLittleEndian)
                {
                    // The pair is swapped before conversion because BitConverter reads in host
                    // order and the image is big-endian. Example: bytes 0x12, 0x34 give 0x1234.
                    byte[] arr2 = new byte[2] { arr[(i * 2) + 1], arr[(i * 2)] };
                    val = BitConverter.ToUInt16(arr2, 0);
                    signedVal = BitConverter.ToInt16(arr2, 0);
                }
                else
                {
                    val = BitConverter.ToUInt16(arr, i * 2);
                    signedVal = BitConverter.ToInt16(arr, i * 2);
                }

                // Only the unsigned value is passed to the register. Each register decodes its own
                // bit fields from the 16-bit word.
                RegisterMap[i].UpdateFromUInt16(val);
            }
        }

        /// <summary>
        /// Replaces the 17 free-memory words, RegisterMap[36] through [52]. The checksum register
        /// at index 53 is outside this range and is left unchanged. Any length other than 17 throws
        /// before anything is written.
        /// </summary>
        public void SetFreeMemory(ushort[] freeMemory)
        {
            if (freeMemory.Length != 17) throw new System.ArgumentException("Length of freeMemory must be 17");
            for (int i = 0; i < 17; i++)
            {
                // freeMemory[0] goes to FreeMemory1 (index 36) and freeMemory[16] to FreeMemory17
                // (index 52).
                RegisterMap[36 + i].UpdateFromUInt16(freeMemory[i]);
            }
        }

        /// <summary>
        /// Returns copies of the 17 free-memory words from indexes 36..52, in the same order
        /// SetFreeMemory takes them.
        /// </summary>
        public ushort[] GetFreeMemory()
        {
            ushort[] freeMemory = new ushort[17];
            for (int i = 0; i < 17; i++) freeMemory[i] = RegisterMap[36 + i].ToUInt16();
            return freeMemory;
        }

        /// <summary>
        /// Writes all ten compensation coefficients into the map. Each coefficient goes into its
        /// own 16-bit low register plus an 8-bit half of a shared high-byte register. The other
        /// half of each shared register is read back from the map before writing, so only the
        /// coefficient byte changes.
        /// </summary>
        public void SetCalibrationCoeffs(CalibrationL6Dll.ZSSC3240_CalibrationCoefficients c)
        {

            // Every coefficient is split before any register is touched, so all ten use the same
            // sign-magnitude encoding.
            ParseIntTo24BitSignedParts(c.OFFSET_S, out ushort Offset_S_lsb, out byte Offset_S_msb);
            ParseIntTo24BitSignedParts(c.GAIN_S, out ushort Gain_S_lsb, out byte Gain_S_msb);
            ParseIntTo24BitSignedParts(c.TCG, out ushort Tcg_lsb, out byte Tcg_msb);
            ParseIntTo24BitSignedParts(c.TCO, out ushort Tco_lsb, out byte Tco_msb);
            ParseIntTo24BitSignedParts(c.SOT_TCO, out ushort SOT_tco_lsb, out byte SOT_tco_msb);
            ParseIntTo24BitSignedParts(c.SOT_TCG, out ushort SOT_tcg_lsb, out byte SOT_tcg_msb);
            ParseIntTo24BitSignedParts(c.SOT_S, out ushort SOT_sens_lsb, out byte SOT_S_msb);
            ParseIntTo24BitSignedParts(c.OFFSET_T, out ushort Offset_T_lsb, out byte Offset_T_msb);
            ParseIntTo24BitSignedParts(c.GAIN_T, out ushort Gain_T_lsb, out byte Gain_T_msb);
            ParseIntTo24BitSignedParts(c.SOT_T, out ushort SOT_T_lsb, out byte SOT_T_msb);
            
            //Assign the LSBs
            BasicRegister_t auxval = Offset_S;
            // The register is read into a local, changed, and then written back through the
            // setter. The final assignment is what stores the new value in RegisterMap.
            auxval.Value = Offset_S_lsb;
            this.Offset_S = auxval;

            auxval = this.Gain_S;
            auxval.Value = Gain_S_lsb;
            this.Gain_S = auxval;

            auxval = this.Tcg;
            auxval.Value = Tcg_lsb;
            this.Tcg = auxval;

            auxval = this.Tco;
            auxval.Value = Tco_lsb;
            this.Tco = auxval;

            auxval = this.SOT_tco;
            auxval.Value = SOT_tco_lsb;
            this.SOT_tco = auxval;

            auxval = this.SOT_tcg;
            auxval.Value = SOT_tcg_lsb;
            this.SOT_tcg = auxval;

            auxval = this.SOT_sens;
            auxval.Value = SOT_sens_lsb;
            this.SOT_sens = auxval;

            auxval = this.Offset_T;
            auxval.Value = Offset_T_lsb;
            this.Offset_T = auxval;

            auxval = this.Gain_T;
            auxval.Value = Gain_T_lsb;
            this.Gain_T = auxval;

            auxval = this.SOT_T;
            auxval.Value = SOT_T_lsb;
            this.SOT_T = auxval;

            //Assign the MSBs
            GainOffset_MSB_t auxval2 = this.GainOffset_MSB;
            // In GainOffset_MSB_t, Offset_S sits in bits 8..15 and Gain_S in bits 0..7.
            auxval2.Offset_S = Offset_S_msb;
            auxval2.Gain_S = Gain_S_msb;
            this.GainOffset_MSB = auxval2;

            TcoTcg_MSB_t auxval3 = this.TcoTcg_MSB;
            auxval3.Tcg = Tcg_msb;
            auxval3.Tco = Tco_msb;
            this.TcoTcg_MSB = auxval3;

            SOT_tcg_tco_msb_t auxval4 = this.SOT_tcg_tco_msb;
            auxval4.SOT_tco = SOT_tco_msb;
            auxval4.SOT_tcg = SOT_tcg_msb;
            this.SOT_tcg_tco_msb = auxval4;

            // SOT_S_msb lands in the SOT_sens field (bits 8..15) and Offset_T_msb in bits 0..7.
            Offset_T_SOT_sens_msb_t auxval5 = this.Offset_T_SOT_sens_msb;
            auxval5.SOT_sens = SOT_S_msb;
            auxval5.Offset_T = Offset_T_msb;
            this.Offset_T_SOT_sens_msb = auxval5;
            
            SOT_T_Gain_T_msb_t auxval6 = this.SOT_T_Gain_T_msb;
            auxval6.Gain_T = Gain_T_msb;
            auxval6.SOT_T = SOT_T_msb;
            this.SOT_T_Gain_T_msb = auxval6;
        }//end of function

        /// <summary>
        /// Converts a signed coefficient into the chip's 24-bit sign-magnitude form, split into a
        /// 16-bit low word and an 8-bit high byte. Bit 7 of the high byte is the sign and the
        /// remaining 23 bits hold the magnitude. This is not two's complement, so a negative value
        /// differs from its positive counterpart only in that one bit. Worked example: -150000 has
        /// magnitude 150000 = 0x249F0. The low word is 0x49F0 (18928) and the high byte is 0x80 |
        /// 0x02 = 0x82 (130). For +150000 the high byte is 0x02.
        /// </summary>
        private void ParseIntTo24BitSignedParts(int intval, out ushort LSB, out byte MSB)
        {
            //Sign bit must be stored as the most significant bit in the Compensation Registers
            int sign = intval < 0 ? 1 : 0;
            //Get only the magnitude - note that the MName program stores all the compensation values in this register
            //ADDITIONALLY the value may be stored as negative, but NOT in 2's complement form!
            int magnitude = Math.Abs(intval);
            //24 bits
            //The 16 least significant
            int LSB32bit = 65535 & magnitude;
            //Assign it to the LSB out parameter
            LSB = (ushort)LSB32bit;

            // The 0x7F mask keeps only bits 16..22 of the magnitude so they cannot spill into the
            // sign bit. Magnitude bits above 22 are dropped, so only magnitudes up to 0x7FFFFF
            // survive the round trip.
            MSB = (byte)((sign << 7) | (((magnitude >> 16) & 0x7F)));
        }


        //----------------------------------
        //--------Structures now----------
        //--------------------------------
        //Config1
        [BitFieldNumberOfBits(16)]
        public struct InterfaceConfig_t : IBitField
        {
            /*
0	SOT_curve	Second 10-bit Secondary Output Truncation number to select which SOT curve to use 	    0 (First SOT curve defined by SOT_tco, SOT_tcg and SOT_sens) 
       1 (Second SOT curve defined by SOT_tco, SOT_tcg and SOT_sens)
            */
            [BitFieldInfo(15, 1)]
            public uint SOT_curve { get; set; }
            /*
1	CYC_period	Settings to define the cycle time 	    0 (minimum cycle time)
B00_11 (maximum cycle time)
            */
            [BitFieldInfo(12, 3)]
            public uint CYC_period { get; set; }
            /*
2	CKP_CKE	Clock polarity and clock phase mode settings according to Serial Peripheral Interface protocol 	    00 (CPOL = 0 / CPHA = 0)
    01 (CPOL = 0 / CPHA = 1)
   10 (CPOL = 1 / CPHA = 0)
   11 (CPOL = 1 / CPHA = 1)
            */
            [BitFieldInfo(10, 2)]
            public uint CKP_CKE { get; set; }
            /*
3	SS_polarity	Polarity of SS signal 	    0 (signal low sets active mode)
 1 (signal high sets active mode)
            */
            [BitFieldInfo(9, 1)]
            public uint SS_polarity { get; set; }
            /*4	INT_setup	Configuration of INT signal	    
            0 (INT activated only in Active mode) 
 1 (INT activated in Active and Idle mode) D
 2 (INT as signal for Idle mode) 
 3 (Settings prohibited)
            */
            [BitFieldInfo(7, 2)]
            public uint INT_setup { get; set; }
            /*
            5-32	Slave address	I2C target address (7 bit)	
            Please select an I2C address conforming to the I2C specification and not conflicting with other I2C nodes on a system.
              (7-bit only)
            */
            [BitFieldInfo(0, 7)]
            public uint Slave_addr { get; set; }
        };
        //Config2
        [BitFieldNumberOfBits(16)]
        public struct SmartSensorFeature1_t : IBitField
        {
            /*Default_mode	Default Mode at POR or after waking up from Power Down Mode
                    
 0 (1 cycle of measurement)

01 (1 cycles of measurement with Offset Auto-Zero)
0	CP_off	Charge pump control		
This bit control the power down of the internal charge pump in Power Down Mode

0 (Charge pump is turned off in Power Down Mode)

1 (Charge pump is always on)
            */
            [BitFieldInfo(0, 2)]
            public uint Default_mode { get; set; }
            /// <summary>
            /// In BitFieldInfo the first argument is the starting bit and the second is the width.
            /// Fields within one struct must not overlap and must fit inside the 16 bits declared
            /// on the struct.
            /// </summary>
            [BitFieldInfo(2, 1)]
            public uint OWI_su_length { get; set; }
            /*
3	OWI_su_case	Setting OWI start up delay depending the application (smart sensor impresses signal voltages via CRint, CPint and CPext) 	   0 ( 1ms start up delay. Suitable for test mode and calibration mode via OWI interface) 
 1 (10ms start up delay. Suitable for all other operation modes, especially for smart start-up operation via OWI interconnection).
            */
            [BitFieldInfo(3, 1)]
            public uint OWI_su_case { get; set; }
            /*
4	Temp_source	Source selection for temperature measurement 	    
000: Internal (Measurement of on-chip temperature) 
001: External differential (external temperature source via connection pins AINP and AINN)
            */
            [BitFieldInfo(4, 3)]
            public uint Temp_source { get; set; }

            /*            
            
            7	Sensor_supply	Selection of sensor supply connection	
            0 (Analog output at minimum output level can be started immediately during power up at AOUT , without waiting for OWI interface startup – see electrical characteristics.)
            1 (Analog output at minimum output level can be started immediately during power up at AOUT AND start OWI interface is required for enabling communication.)
                        
                        */
            [BitFieldInfo(7, 2)]
            public uint Sensor_supply { get; set; }
            /*
			
			9	Internal_RT	Enabling the internal termination resistors to balance the internal temperature source

000:No RT used (no internal temperature sensor used) 
001:§RT of AINP, AINN enabled 
010:§RT of AINP enabled 
100:RT of AINN enabled
*/
            [BitFieldInfo(9, 3)]
            public uint Internal_RT { get; set; }
            /*
             
			 
			 12	Extra_RT	Additional resistor required for balancing external temperature sensor
0 (No extra RT resistor connected to pin AINP) 
1 (Extra RT resistor (6.8kΩ - ) connected to pin AINP ) */
            [BitFieldInfo(12, 1)]
            public uint Extra_RT { get; set; }
            /*
			13	OWI_off	Switch off OWI implicitly
0 (OWI is enabled as and when required) 
1 (OWI is always switched off)*/
            [BitFieldInfo(13, 1)]
            public uint OWI_off { get; set; }

            /*
			14	Lock	Lock PWR and CFG registers to make settings permanent	
0 (Possibility to write to registers) 
1 (All registers are locked for any write commands. PWR and CFG commands will send contents of internal register.)*/
            [BitFieldInfo(14, 1)]
            public uint Lock { get; set; }
            /// <summary>
            /// Bit 15, the top bit of this 16-bit register.
            /// </summary>
            [BitFieldInfo(15, 1)]
            public uint CP_off { get; set; }
        }; // End of Config 2

        /*
        Data	Value	Description  
0-1	DAC_res	Selection of DAC resolution 	00 (8-bit DAC version) 
01 (10-bit DAC version) 
10 (9-bit DAC version) 
11 (14-bit, external output required)
2	Dither_off	Dithering of DAC output	0 (Dithering of DAC output enables 12-bit resolution @AOUT)
 1 (Dithering switched off. Analog output resolution is 8-bit or 10-bit only.) */
        //Config3
        [BitFieldNumberOfBits(16)]
        public struct SmartSensorFeature2_t : IBitField
        {
            [BitFieldInfo(0, 2)]
            public uint DAC_res { get; set; }
            [BitFieldInfo(2, 1)]
            public uint Dither_off { get; set; }
            /*3	DAC_out_type	Selection DAC Output Type	0 (DAC is a current source. A resistor must be connected from AOUT to GND) 
1 (DAC is a voltage output)
 4	ANA_outn	Supply domain of internally digital analog output path
 0 (Supply domain of internally digital analog output path is VDD)
1 (Supply domain of internally digital analog output path is VDDext)

            */
            [BitFieldInfo(3, 1)]
            public uint DAC_out_type { get; set; }
            /*5-7	Aout_setup	Setup of valid analog range - 10% and +90% of full scale span
            
            0 (up to 90%)
1 (up to 80%)
2 (up to 85% )
3 (up to 95%)
4 (disabled) 
5-7 Settings prohibited*/
            [BitFieldInfo(4, 1)]
            public uint ANA_outn { get; set; }

            /// <summary>
            /// A 3-bit field at bits 5..7, holding values 0..7.
            /// </summary>
            [BitFieldInfo(5, 3)]
            public uint Aout_setup { get; set; }

            /*
            8	Diag_out_en	Activation of digital outputs	
            0 (Digital outputs off)
            1 (Digital outputs on)
            */
            [BitFieldInfo(8, 1)]
            public uint Diag_out_en { get; set; }
            /*
9	Disable_ldoctrl	Activation of VDD control for LDO
 0 (VDD control for LDO connected to pin VDD-CTRL)
 1 (VDD control disconnected and LDO operate in fixed mode follows VDDext supply))
                        */
            [BitFieldInfo(9, 1)]
            public uint Disable_ldoctrl { get; set; }
            /*10-11	VDD_ldoctrl_target 	LDO output target voltage (in case of Disable_ldoctrl=1)	
            00: 1.8V
                01: 3.0V
                1X: 5.0V
                12	AZMs_on	Activation of Offset Auto-Zero before standalone (S) signal value measurements	
                0 (Offset Auto-Zero off)
1 (Offset Auto-Zero before each standalone measurement)
13	AZMt_on	Activation of Offset Auto-Zero before standalone (T) temperature measurements	
0 (Offset Auto-Zero off)
1 (Offset Auto-Zero before each standalone measurement)
14-15	Oversamp_cyc 	Oversampling of 1, 2, 4 or 8 measurement cycles	
00: No oversampling (1 cycle) 
01: 2 Cycle average
1X: single measurement (Signal + Temperature measurement)*/
            [BitFieldInfo(10, 2)]
            public uint VDD_ldoctrl_target { get; set; }
            [BitFieldInfo(12, 1)]
            public uint AZMs_on { get; set; }
            [BitFieldInfo(13, 1)]
            public uint AZMt_on { get; set; }
            [BitFieldInfo(14, 2)]
            public uint Oversamp_cyc { get; set; }
        };//end of Config3

        //Config4
        [BitFieldNumberOfBits(16)]
        public struct GainOffset_MSB_t : IBitField
        {
            /*
0-7	Gain_S MSB	Most significant byte of Gain_S value	
The minumum value is  -150,000
The maximum value is  +150,000

*/
            [BitFieldInfo(0, 8)]
            public uint Gain_S { get; set; }
            /*
8-15	Offset_S MSB	Most significant byte of Offset_S value	
The minimum value is  -150,000
The maximum value is  +150,000
*/
            [BitFieldInfo(8, 8)]
            public uint Offset_S { get; set; }

        };//end of Config4
        //Config 5
        [BitFieldNumberOfBits(16)]
        public struct TcoTcg_MSB_t : IBitField
        {
            /*
            0-7	Tco MSB	Most significant byte of Tco value	
            The minumum value is -150,000
            The maximum value is +150,000
            */
            [BitFieldInfo(0, 8)]
            public uint Tco { get; set; }
            /*8-15	Tcg MSB	Most significant byte of Tcg value	
            The minimum value is  -150,000
            The maximum value is  +150,000
            */
            [BitFieldInfo(8, 8)]
            public uint Tcg { get; set; }
        };

        //Config6
        [BitFieldNumberOfBits(16)]
        public struct SOT_tcg_tco_msb_t : IBitField
        {
            /*0-7	SOT Shared Tcg MSB	Most significant byte of SOT_Tcg value	
            The minumum value is -150,000
            The maximum value is +150,000
            */
            [BitFieldInfo(0, 8)]
            public uint SOT_tcg { get; set; }
            /*            
            8-15	SOT Shared Tco MSB	Most significant byte of SOT_Tco value	
            The minimum value is -150,000
            The maximum value is +150,000
            */
            [BitFieldInfo(8, 8)]
            public uint SOT_tco { get; set; }
        };

        //Config7
        [BitFieldNumberOfBits(16)]
        public struct Offset_T_SOT_sens_msb_t : IBitField
        {
            /*
            0-7	Offset_T MSB	Most significant byte of Offset_T value	
            The minumum value is -150,000
            The maximum value is +150,000
            */
            [BitFieldInfo(0, 8)]
            public uint Offset_T { get; set; }
            /*8-15	SOT Shared Sensitivity MSB	Most significant byte of SOT_Sensitivity value	
            The minimum value is -150,000 
            The maximum value is +150,000
            */
            [BitFieldInfo(8, 8)]
            public uint SOT_sens { get; set; }
        }
        //Config8
        [BitFieldNumberOfBits(16)]
        public struct SOT_T_Gain_T_msb_t : IBitField
        {
            /*0-7	SOT Shared SOT_T MSB	Most significant byte of SOT_T value	
            The minumum value is -150,000
            The maximum value is +150,000
            */
            [BitFieldInfo(0, 8)]
            public uint SOT_T { get; set; }
            /*          
            8-15	Gain_T MSB	Most significant byte of Gain_T value	
            The minimum value is -150,000
            The maximum value is +150,000
            */
            [BitFieldInfo(8, 8)]
            public uint Gain_T { get; set; }
        };


        //Config 9 - 16 for ADC and PGAs
        [BitFieldNumberOfBits(16)]
        public struct MeasurementConfig1_t : IBitField
        {
            /*0-3	Gain_stage1	4 bit setting of the 1st mux input signal for amplitude gains (amplitude gain contribution x2 … x31)
            
            0000 = Gain_0
0001 = Gain_1
0010 = Gain_2
0011 = Gain_3
0100 = Gain_4
0101 = Gain_5
0110 = Gain_6
0111 = Gain_7
1000 = Gain_8
1001 = Gain_9
1010 = Gain_10
1011 = Gain_11
1100 = Gain_12
1101 = Gain_13
1110 = Gain_14
1111 = Gain_15 */
            [BitFieldInfo(0, 4)]
            public uint Gain_stage1 { get; set; }

            /*
            4-6	Gain_stage2	3 bit setting of the 2nd mux input signal (phase A) for phase gains (phase gains 1, A, A)

            000 = Gain_OUT (phase gain A=1)
            001 = Gain_IN1 (phase gain A=2)
            010 = Gain_IN2 (phase gain A=4)
            011 = Gain_IN3 (phase gain A=6)
            100 = Gain_IN4 (phase gain A=8)
            101 = Gain_IN5 (phase gain A=10)
            110 = Gain_IN6 (phase gain A=12)
            111 = 0 dB (phase gain setting ignored)*/
            [BitFieldInfo(4, 3)]
            public uint Gain_stage2 { get; set; }

            /*7	Gain_polarity	1-bit setting of Amplitude phase (phase input A), Setting of amplitude phase
0 = Gain_POL (relative input is 1)
1 = Gain_POL (relative input is -1)*/
            [BitFieldInfo(7, 1)]
            public uint Gain_polarity { get; set; }


            /*8-11	ADC_bits	4-bit setting for ADC resolution, Setting of ADC resolution
            
            0000: 7 bit
0001: 8 bit
0010: 9 bit
0011: 10 bit
0100: 11 bit
0101: 12 bit
0110: 13 bit
0111: 14 bit
1000: 15 bit
1001: 16 bit
1010…1111: prohibited
*/
            [BitFieldInfo(8, 4)]
            public uint ADC_bits { get; set; }

            /*
            12-14	ADC_offset	3 bit setting for ADC offset*
            
            000 =  0 LBSs
001 = +1 LBSs
010 = +2 LBSs
011 = +3 LBSs
100 = +4 LBSs
101 = -4 LBSs
110 = -3 LBSs
111 = -2 LBSs
             */
            [BitFieldInfo(12, 3)]
            public uint ADC_offset { get; set; }

            /*
            15	Sel_ref1	1-bit setting for ADC reference voltage, Setting of ADC reference 
            
            0 = ADC_REFN1	(Normal operation)
1 = ADC_REFP1*/
            [BitFieldInfo(15, 1)]
            public uint Sel_ref1 { get; set; }

        };//end of config 9

        //Config 10
        [BitFieldNumberOfBits(16)]
        public struct MeasurementConfig2_t : IBitField
        {
            /*
            0-4	Ioffsc	Five bit setting for input current offset compensation	
            
            00000 = -124.8nA
null
11111 = +130.2nA*/
            [BitFieldInfo(0, 5)]
            public uint Ioffsc { get; set; }

            /*5-7	Tbiasout	Three bit setting for amplitude of input current offset compensation	
            
            000 = 0 A
001 = 5 * Ioffsc
010 = 10 * Ioffsc
011 = 15 * Ioffsc
100 = 20 * Ioffsc
101 = 25 * Ioffsc
110 = 30 * Ioffsc
111 = 35 * Ioffsc
*/
            [BitFieldInfo(5, 3)]
            public uint Tbiasout { get; set; }

            /*8	ADC_en_shift	1-bit enabling of the ADC in the signal path	
            0 = ADC measurement path disabled
1 = ADC measurement path enabled
*/
            [BitFieldInfo(8, 1)]
            public uint ADC_en_shift { get; set; }

            /*
            9	PGA_en_shift	1-bit enabling of the PGA in the internal measurement path	
            0 = PGA measurement path disabled. The data measurement and output is bypassed.
1 = PGA measurement path enabled. LMS is disable
*/
            [BitFieldInfo(9, 1)]
            public uint PGA_en_shift { get; set; }

        };//end of Config 10
        /*
			Data	Value	Description  
			0-3	Gain_stage1	4 bit setting of the 1st mux input signal for amplitude gains (amplitude gain contribution x2 … x31)	0000: Gain_0 
			0001: Gain_1 
			0010: Gain_2 
			0011: Gain_3 
			0100: Gain_4 
			0101: Gain_5 
			0110: Gain_6 
			0111: Gain_7 
			1000: Gain_8 
			1001: Gain_9 
			1010: Gain_10 
			1011: Gain_11 
			1100: Gain_12 
			1101: Gain_13 
			1110: Gain_14 
			1111: Gain_15
4-6	Gain_stage2	3 bit setting of the 2nd mux input signal (phase A) for phase gains (phase gains 1, A, A)	000: Gain_OUT (phase gain A=1) 
001: Gain_IN1 (phase gain A=2) 
010: Gain_IN2 (phase gain A=4) 
011: Gain_IN3 (phase gain A=6) 
100: Gain_IN4 (phase gain A=8) 
101: Gain_IN5 (phase gain A=10) 
110: Gain_IN6 (phase gain A=12) 
111: 0 dB (phase gain setting ignored)
7	Gain_polarity	1-bit setting of Amplitude phase (phase input A), Setting of amplitude phase	0: Gain_POL (relative input is 1) 
1: Gain_POL (relative input is -1)
8-11	ADC_bits	4-bit setting for ADC resolution, Setting of ADC resolution	0000: 7 bit 
0001: 8 bit 
0010: 9 bit 
0011: 10 bit 
0100: 11 bit 
0101: 12 bit 
0110: 13 bit 
0111: 14 bit 
1000: 15 bit 
1001: 16 bit 
1010…1111: prohibited
12-14	ADC_offset	3 bit setting for ADC offset*	000: 0 LBSs 
001: +1 LBSs 
010: +2 LBSs 
011: +3 LBSs 
100: +4 LBSs 
101: -4 LBSs 
110: -3 LBSs 
111: -2 LBSs 
15	Sel_ref1	1-bit setting for ADC reference voltage, Setting of ADC reference 	0: ADC_REFN1 (Normal operation) 
1: ADC_REFP1
        */

        //Config 11
        [BitFieldNumberOfBits(16)]
        public struct ExtTempConfig1_t : IBitField
        {
            /// <summary>
            /// Same bit layout as MeasurementConfig1_t. Only the name of the bit-15 field differs
            /// (Sel_ref2).
            /// </summary>
            [BitFieldInfo(0, 4)]
            public uint Gain_stage1 { get; set; }
            [BitFieldInfo(4, 3)]
            public uint Gain_stage2 { get; set; }
            [BitFieldInfo(7, 1)]
            public uint Gain_polarity { get; set; }
            [BitFieldInfo(8, 4)]
            public uint ADC_bits { get; set; }
            [BitFieldInfo(12, 3)]
            public uint ADC_offset { get; set; }
            [BitFieldInfo(15, 1)]
            public uint Sel_ref2 { get; set; }
        }; //end of config 11


        //Config 12
        [BitFieldNumberOfBits(16)]
        public struct ExtTempConfig2_t : IBitField
        {
            /// <summary>
            /// Same bit layout as MeasurementConfig2_t. Bits 10..15 have no field.
            /// </summary>
            [BitFieldInfo(0, 5)]
            public uint Ioffsc { get; set; }
            [BitFieldInfo(5, 3)]
            public uint Tbiasout { get; set; }
            [BitFieldInfo(8, 1)]
            public uint ADC_en_shift { get; set; }
            [BitFieldInfo(9, 1)]
            public uint PGA_en_shift { get; set; }
        }; //end

        //Config 13
        [BitFieldNumberOfBits(16)]
        public struct TRSH_msb_t : IBitField
        {
            /// <summary>
            /// The upper bytes of TRSH1 (bits 0..7) and TRSH2 (bits 8..15). Their low words are the
            /// registers at indexes 24 and 25.
            /// </summary>
            [BitFieldInfo(0, 8)]
            public uint TRSH1 { get; set; }
            [BitFieldInfo(8, 8)]
            public uint TRSH2 { get; set; }
        }; //end of config 13

        //Config 14
        [BitFieldNumberOfBits(16)]
        public struct T_SENS_shift_msb_t : IBitField
        {
            /// <summary>
            /// The upper bytes of T_shift (bits 0..7) and SENS_shift (bits 8..15). Their low words
            /// are the registers at indexes 28 and 27.
            /// </summary>
            [BitFieldInfo(0, 8)]
            public uint T_shift { get; set; }
            [BitFieldInfo(8, 8)]
            public uint SENS_shift { get; set; }
        }; //end of config 14

        //Config 15
        [BitFieldNumberOfBits(16)]
        public struct CyclicOperationSequence1_t : IBitField
        {
            /*
중개0-1Cyc_wsn중개Wait slot number after an internal signal measurement or the first signal measurement in a burst&middLE;
00: 0 slots
01: 2 slots
10: 4 slots
11: 8 slots
중개2-3Cyc_wtn중개Wait slot number after an internal temperature measurement or the first temperature measurement in a burst&middLE;
00: 0 slots
01: 2 slots
10: 4 slots
11: 8 slots
중개4-5Cyc_wscn중개Wait slot number after the signal and temperature measurement pair or sigle signal or single temperature measurement in a burst&middLE;
00: 0 slots
01: 2 slots
10: 4 slots
11: 8 slots
중개7StartS_wfirstn중GSignal measurement before first standalone temperature measurement in a burst (Sn)•
0: Temperature measurement before signal measurement in a burst (Tn)
1: Signal measurement before temperature measurement in a burst (Sn)
중개8StartAZS_wfirstn중GAuto-Zero Offset mesaurement before signal measurement before first standalone temperature measurement in a burst
0: Temperature Auto-Zero Offset measurement before temperature measurement in a burst (Tn)
1: Signal Auto-Zero Offset measurement before signal measurement in a burst (Sn)
중개9StartT_wfirstn중GTemperature measurement before first standalone temperature measurement in a burst (Tn)•
0: Signal measurement before temperature measurement in a burst(Sn)
1: Temperature measurement before signal measurement in a burst (Tn)
중개10-11StartAZT_wfirstn중GAuto-Zero Offset measurement before first standalone temperature measurement in a burst
00: no Start Auto-Zero Offset measurement
01: Signal Auto-Zero Offset measurement before signal measurement in a burst (Sn)
10: Temperature Auto-Zero Offset measurement before temperature measurement in a burst (Tn)
중개12StartSC_wfirstn중GSignal and temperature measurement in pair (Cn) before first standalone temperature measurement in a burst (Sn)•
0: Signal and temperature measurement in pair(Cn) before signal measurement in a burst (Sn)
1: standalone signal measurement before measurement of signal and temperature in pair (Cn) in a burst
중개13-15Slots_T중 Number of calibrated temperature measurement sequences in a burst in a non-interupted measurement mode (C → Tn → Cn → Tn → …)
000: 0
010: 2
100: 4
110: 6
001: 1
011: 3
101: 5
111: 7
*/
            [BitFieldInfo(0, 1)]
            public uint Cyc_wsn { get; set; }
            [BitFieldInfo(1, 1)]
            public uint Cyc_wtn { get; set; }
            [BitFieldInfo(3, 1)]
            public uint Cyc_wscn { get; set; }
            [BitFieldInfo(4, 1)]
            public uint StartS_wfirstn { get; set; }
            [BitFieldInfo(5, 1)]
            public uint StartAZS_wfirstn { get; set; }
            [BitFieldInfo(6, 1)]
            public uint StartT_wfirstn { get; set; }
            [BitFieldInfo(7, 1)]
            public uint StartAZT_wfirstn { get; set; }
            [BitFieldInfo(9, 1)]
            public uint StartSC_wfirstn { get; set; }
            /// <summary>
            /// Six bits at 10..15. Together with the fields above, this leaves bits 2 and 8 without
            /// a field.
            /// </summary>
            [BitFieldInfo(10, 6)]
            public uint Slots_T { get; set; }
        }; //end of config 15


        //Config 16
        [BitFieldNumberOfBits(16)]
        public struct CyclicOperationSequence2_t : IBitField
        {
            /*
            0-5	Slots_AZT	Trigger number of Offset Auto-Zero before standalone temperature measurement1*	
            000000: 63 
            000001: 0 
            000010: 1 
            000011: 2 
            000100: 3 
            000101: 4 
            000110: 5 
            000111: 6 
            001000: 7 
            001001: 8 
            001010: 9 
            001011: 10 
            001100: 11 
            001101: 12 
            001110: 13 
            001111: 14 
            010000: 15 
            010001: 16 
            010010: 17 
            010011: 18 
            010100: 19 
            010101: 20 
            010110: 21 
            010111: 22 
            011000: 23 
            011001: 24 
            011010: 25 
            011011: 26 
            011100: 27 
            011101: 28 
            011110: 29 
            011111: 30 
            100000: 31 
            100001: 32 
            100010: 33 
            100011: 34 
            100100: 35 
            100101: 36 
            100110: 37 
            100111: 38 
            101000: 39 
            101001: 40 
            101010: 41 
            101011: 42 
            101100: 43 
            101101: 44 
            101110: 45 
            101111: 46 
            110000: 47 
            110001: 48 
            110010: 49 
            110011: 50 
            110100: 51 
            110101: 52 
            110110: 53 
            110111: 54 
            111000: 55 
            111001: 56 
            111010: 57 
            111011: 58 
            111100: 59 
            111101: 60 
            111110: 61 
            111111: 62
            
            6-9	Slots_S	Standalone signal measurement after every (Slots_S+1) slots in a burst or before every signal and temperature measurement in in pair (Cn) in a burst	0000: 15 
0001: 0 
0010: 1 
0011: 2 
0100: 3 
0101: 4 
0110: 5 
0111: 6 
1000: 7 
1001: 8 
1010: 9 
1011: 10 
1100: 11 
1101: 12 
1110: 13 
1111: 14
10-13	Slots_AZS	Trigger number of Offset Auto-Zero before standalone signal measurement1*	0000: 15 
0001: 0 
0010: 1 
0011: 2 
0100: 3 
0101: 4 
0110: 5 
0111: 6 
1000: 7 
1001: 8 
1010: 9 
1011: 10 
1100: 11 
1101: 12 
1110:13 
1111:14
		
			 */
            [BitFieldInfo(0, 6)]
            public uint Slots_AZT { get; set; }
            [BitFieldInfo(6, 4)]
            public uint Slots_S { get; set; }
            [BitFieldInfo(10, 4)]
            public uint Slots_AZS { get; set; }
        }; //end of config 16

        //Config 17
        [BitFieldNumberOfBits(16)]
        public struct CyclicOperationSequence3_t : IBitField
        {
            /*
			0-5	N.A.	not assigned	-	 
6-15	Slots_SC	Number of signal and temperature measurement pairs in a burst in non-interrupted measurement mode (Cn)	00 0000 0000: 0 
10 0000 0000: 2 
01 0000 0000: 1 
11 0000 0000: 3 
00 1000 0000: 4
*/
            [BitFieldInfo(0, 6)]
            public uint NotAssigned { get; set; }
            /// <summary>
            /// Ten bits at 6..15, holding values 0..1023. Bits 0..5 are exposed separately as
            /// NotAssigned.
            /// </summary>
            [BitFieldInfo(6, 10)]
            public uint Slots_SC { get; set; }
        }; //end of config 17

        //Config 18
        [BitFieldNumberOfBits(16)]
        public struct ConnectionChecks_t : IBitField
        {
            /*Data	Value	Description  
            0	inp_check	Check pin AINP Connection	0 (Off) 
            1 (On)*/
            [BitFieldInfo(0, 1)]
            public uint inp_check { get; set; }
            /*
            1	inn_check	Check pin AINN Connectionnull Terminal	0 (Off) 
            1 (On)
            2	ANN_check	Check pin ANN Connection	        0 (Off) 
            1 (On)
3	inp_range_chcek	In-range check of input at AINP	0 (Off) 
1 (On)

            */
            [BitFieldInfo(1, 1)]
            public uint inn_check { get; set; }
            /// <summary>
            /// Bit 2 is mapped to inp_range_chcek here, and the later fields follow one bit after
            /// each other up to bit 9.
            /// </summary>
            [BitFieldInfo(2, 1)]
            public uint inp_range_chcek { get; set; }
            /*
            4	inn_range_check	In-range check of input at AINN	0 (Off) 
1 (On)
5	sens_short_check	Short connection check of pins ANP/ANN	0 (Off) 
1 (On)
6	text_open_check	Open connection check between of pins AINP/AINN	0 (Off) 
1 (On)
7	text_range_check	In-range check of external temperature source	0 (Off) 
1 (On)
8	text_inn_short_check	Terminal AINN shortcut check	0 (Off) 
1 (On)
9	text_inp_short_check	Terminal AINP shortcut check	0 (Off) 
1 (On)
10	crack_check	Cross check between signal and temperature measurements	0 (Off) 
1 (On)
*/
            [BitFieldInfo(3, 1)]
            public uint inn_range_check { get; set; }
            [BitFieldInfo(4, 1)]
            public uint sens_short_check { get; set; }
            [BitFieldInfo(5, 1)]
            public uint text_open_check { get; set; }
            [BitFieldInfo(6, 1)]
            public uint text_range_check { get; set; }
            [BitFieldInfo(7, 1)]
            public uint text_inn_short_check { get; set; }
            [BitFieldInfo(8, 1)]
            public uint text_inp_short_check { get; set; }
            /// <summary>
            /// Bit 9 is the highest field in this register, so bits 10..15 have no field.
            /// </summary>
            [BitFieldInfo(9, 1)]
            public uint crack_check { get; set; }
        }; //end of config 18


    }//end of class
}
