/*
 * Wraps a native calibration library. Calibrate copies the measured raw readings and target values
 * from a CalibrationStruct into fixed-index arrays and adds fixed setup values. It passes these to
 * ZsVbCalibrate2, then unpacks the returned coefficient array into a
 * RAA2S425X_CalibrationCoefficients value. Array positions come from the ZSC enums, so the arrays
 * must stay large enough for every enum index used. The DLL version, the native log and the
 * results go to the console, and a nonzero native result ends in an ArithmeticException instead of
 * a return value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace FenroVio
{
    /// <summary>
    /// Zssc41xxCalbDll simplifies the use of the calibration *.dll for calibration parameter calculation.
    /// 
    /// Please don't modify the names or functionality
    /// of the C#/VB wrapper DLL, since these names are used by the included calibration tools.
    /// 
    /// For compatibility reasons the functions name are identical to calibration DLL version v13.
    /// However, depending on the users Zssc41xxCalbDll version the sensor model designation may be 'RAA' instead of 'ZSSC' and
    /// the ASIC may be not as indicated by the design name.
    /// For example if you are using the RAA2S4251B, the motherboard is regarded as ZSC313 A2 register compatible at URK step
    /// and the design name will be ZSC313 even if the unit in use is an RAA2S4251B.
    /// </summary>
    public class Zssc41xxCalbDll
    {
        /// <summary>
        /// Both imports load zsscCalbToVB.dll by name on first call; if it cannot be loaded, the
        /// call throws DllNotFoundException rather than returning an error code.
        /// </summary>
        [DllImport("zsscCalbToVB.dll", EntryPoint = "ZsVbGetDllVersion")]
        private static extern int ZsVbGetDllVersion();
        /// <summary>
        /// The native side fills polyCoeffs, marked [Out] so its contents come back to the caller,
        /// and writes up to logLen characters of log text into logMsg; Calibrate reads a return of
        /// 0 as success.
        /// </summary>
        [DllImport("zsscCalbToVB.dll", EntryPoint = "ZsVbCalibrate2")]
        private static extern int ZsVbCalibrate2(double[] tgtData, int[] rawData,
            [Out] int[] polyCoeffs, StringBuilder logMsg, int logLen);

        /// <summary>
        /// Inputs for one calibration: six target values copied into tgtData, fourteen raw readings
        /// copied into rawData, and the calibration type that Calibrate offsets by 128.
        /// </summary>
        public struct CalibrationStruct
        {
            public double P1_Target;
            public double P2_Target;
            public double P3_Target;
            public double P4_Target;
            public double PMin_Target;
            public double PMax_Target;
            public int P1T0;
            public int P2T0;
            public int P3T0;
            public int P4T0;
            public int P1T1;
            public int P2T1;
            public int P1T2;
            public int P2T2;
            public int P1T3;
            public int P2T3;
            public int T0;
            public int T1;
            public int T2;
            public int T3;
            public ZSC2CalibrTypeEnums CalibrationType;
        }

        /// <summary>
        /// Output of Calibrate, in three groups of four nibble weights and four 16-bit
        /// coefficients; each group is filled from one packed weight entry and four coefficient
        /// entries.
        /// </summary>
        public struct RAA2S425X_CalibrationCoefficients
        {
            public Byte brsNonlinWght0;             // Weighting factor 0 for non-linearity compensation ( 0 .. F )
            public Byte brsNonlinWght1;             //  -                1                        ( 0 .. F )
            public Byte brsNonlinWght2;             //  -                2                        ( 0 .. F )
            public Byte brsNonlinWght3;             //  -                3                        ( 0 .. F )
            public short brsNonlinCoeff3;      //  -                coefficient 3            ( -32768 .. 32767 )
            public short brsNonlinCoeff2;      //  -                coefficient 2            ( -32768 .. 32767 )
            public short brsNonlinCoeff1;      //  -                coefficient 1            ( -32768 .. 32767 )
            public short brsNonlinCoeff0;      //  -                coefficient 0            ( -32768 .. 32767 )

            public Byte brsGainWght0;               // Weighting factor 0 for gain adjustment ( 0 .. F )
            public Byte brsGainWght1;               //  -                1                      ( 0 .. F )
            public Byte brsGainWght2;               //  -                2                      ( 0 .. F )
            public Byte brsGainWght3;               //  -                3                      ( 0 .. F )
            public short brsGainCoeff3;        //  -                coefficient 3          ( -32768 .. 32767 )
            public short brsGainCoeff2;        //  -                coefficient 2          ( -32768 .. 32767 )
            public short brsGainCoeff1;        //  -                coefficient 1          ( -32768 .. 32767 )
            public short brsGainCoeff0;        //  -                coefficient 0          ( -32768 .. 32767 )

            public Byte brsOffsWght0;               // Weighting factor 0 for offset compensation ( 0 .. F )
            public Byte brsOffsWght1;               //  -                1                         ( 0 .. F )
            public Byte brsOffsWght2;               //  -                2                         ( 0 .. F )
            public Byte brsOffsWght3;               //  -                3                         ( 0 .. F )
            public short brsOffsCoeff3;        //  -                coefficient 3             ( -32768 .. 32767 )
            public short brsOffsCoeff2;        //  -                coefficient 2             ( -32768 .. 32767 )
            public short brsOffsCoeff1;        //  -                coefficient 1             ( -32768 .. 32767 )
            public short brsOffsCoeff0;        //  -                coefficient 0             ( -32768 .. 32767 )
        }


        public static RAA2S425X_CalibrationCoefficients Calibrate(CalibrationStruct calstruct)
        {
            // Sizes 23 and 16 must cover the highest ZSC2RawDataEnums and ZSCTgtDataEnums index
            // written below, or those assignments throw IndexOutOfRangeException.
            int[] rawData = new int[23];
            double[] tgtData = new double[16];
            int[] polyCoeffs = new int[(int)ZSC2PolyCoeffEnums.ZSC2_PolyPGOLast];
            // The StringBuilder's capacity is the buffer the native call writes the log into, so
            // logLen and that capacity must stay equal.
            int logLen = 65000;
            StringBuilder logMsg = new StringBuilder(logLen);
            var rtrnVal = -1;
            int version32 = 0;
            string version;

            version32 = ZsVbGetDllVersion();

            // Formats the version as eight hex digits and prints them as four dotted pairs; for
            // example, 0x01020304 prints as 01.02.03.04.
            version = version32.ToString("X8");
            Console.WriteLine("DLL version:" + version.Substring(0, 2) + "." + version.Substring(2, 2) + "." + version.Substring(4, 2) + "." + version.Substring(6, 2));

            // Each value goes to the slot named by its enum rather than by its place in the
            // struct, so the struct's field order does not matter.
            tgtData[(int)ZSCTgtDataEnums.ZSC_P1tgt] = calstruct.P1_Target;
            tgtData[(int)ZSCTgtDataEnums.ZSC_P2tgt] = calstruct.P2_Target;
            tgtData[(int)ZSCTgtDataEnums.ZSC_P3tgt] = calstruct.P3_Target;
            tgtData[(int)ZSCTgtDataEnums.ZSC_P4tgt] = calstruct.P4_Target;
            tgtData[(int)ZSCTgtDataEnums.ZSC_PTgtMin] = calstruct.PMin_Target;
            tgtData[(int)ZSCTgtDataEnums.ZSC_PTgtMax] = calstruct.PMax_Target;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P1AtT0raw] = calstruct.P1T0; // Measured data 
            rawData[(int)ZSC2RawDataEnums.ZSC2_P2AtT0raw] = calstruct.P2T0;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P3AtT0raw] = calstruct.P3T0;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P4AtT0raw] = calstruct.P4T0;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P1AtT1raw] = calstruct.P1T1;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P2AtT1raw] = calstruct.P2T1;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P1AtT2raw] = calstruct.P1T2;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P2AtT2raw] = calstruct.P2T2;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P1AtT3raw] = calstruct.P1T3;
            rawData[(int)ZSC2RawDataEnums.ZSC2_P2AtT3raw] = calstruct.P2T3;
            rawData[(int)ZSC2RawDataEnums.ZSC2_T0raw] = calstruct.T0;
            rawData[(int)ZSC2RawDataEnums.ZSC2_T1raw] = calstruct.T1;
            rawData[(int)ZSC2RawDataEnums.ZSC2_T2raw] = calstruct.T2;
            rawData[(int)ZSC2RawDataEnums.ZSC2_T3raw] = calstruct.T3;

            // The native call receives the enum value raised by 128, while the normalisation and
            // minimum-bit settings below are the same for every calibration type.
            rawData[(int)ZSC2RawDataEnums.ZSC2_CalibrType] = (int)calstruct.CalibrationType + 128; // ZSSC3219 calibration;  
            rawData[(int)ZSC2RawDataEnums.ZSC2_PNormBits] = 15;        // ZSSC3219 calibration;        setup for first calibration options in GUI 
            rawData[(int)ZSC2RawDataEnums.ZSC2_TNormBits] = 15;
            rawData[(int)ZSC2RawDataEnums.ZSC2_PPMinBits] = 0x7;
            rawData[(int)ZSC2RawDataEnums.ZSC2_PGMinBits] = 0x7;
            rawData[(int)ZSC2RawDataEnums.ZSC2_POMinBits] = 0x7;
            rawData[(int)ZSC2RawDataEnums.ZSC2_Zero2One] = 0; //no effect in calibration calculation

            // Blocks until the native calculation finishes; logMsg is printed whether or not it
            // succeeded.
            rtrnVal = ZsVbCalibrate2(tgtData, rawData, polyCoeffs, logMsg, logLen);

            Console.WriteLine("Log message:");
            Console.WriteLine(logMsg);

            if (0 == rtrnVal)
            {
                Console.WriteLine(System.Environment.NewLine + "Calibration successful." + "\r\n");
                Console.WriteLine("Coefficients array:");
                for (int i = 0; i < (int)ZSC2PolyCoeffEnums.ZSC2_PolyPGOLast; i++)
                {
                    Console.WriteLine("(" + i.ToString() + ") " + polyCoeffs[i].ToString());
                }
                Console.WriteLine(System.Environment.NewLine);
                Console.WriteLine("Refer to the calibration DLL documentation and");
                Console.WriteLine("C++ sample for details regarding the coefficients");
                Console.WriteLine("array structure and usage!" + System.Environment.NewLine);

                // Starts from all zeroes, so every field holds only what the unpacking below
                // writes.
                RAA2S425X_CalibrationCoefficients CalCoefficients = default(RAA2S425X_CalibrationCoefficients);

                int[] nibbles = new int[4];
                int tempval;

                // Splits the packed weight word low nibble first: 0x4321 gives weights 1, 2, 3 and
                // 4 for indices 0 to 3, and any bits above the lowest 16 are ignored.
                tempval = polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyPCalWgt];
                for (int i = 0; i < 4; i++)
                {
                    nibbles[i] = tempval & 0xf;
                    tempval >>= 4;
                }
                CalCoefficients.brsNonlinWght0 = (Byte)nibbles[0];
                CalCoefficients.brsNonlinWght1 = (Byte)nibbles[1];
                CalCoefficients.brsNonlinWght2 = (Byte)nibbles[2];
                CalCoefficients.brsNonlinWght3 = (Byte)nibbles[3];
                // In an unchecked context the casts to short keep only the low 16 bits, so a
                // coefficient outside -32768..32767 wraps instead of failing; 40000 becomes
                // -25536.
                CalCoefficients.brsNonlinCoeff3 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyPCalC3];
                CalCoefficients.brsNonlinCoeff2 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyPCalC2];
                CalCoefficients.brsNonlinCoeff1 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyPCalC1];
                CalCoefficients.brsNonlinCoeff0 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyPCalC0];
                // The gain and offset groups repeat the same nibble split and casts on their own
                // entries; nibbles is reused, and each loop overwrites all four slots before they
                // are read.
                tempval = polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTGainWgt];
                for (int i = 0; i < 4; i++)
                {
                    nibbles[i] = tempval & 0xf;
                    tempval >>= 4;
                }
                CalCoefficients.brsGainWght0 = (Byte)nibbles[0];
                CalCoefficients.brsGainWght1 = (Byte)nibbles[1];
                CalCoefficients.brsGainWght2 = (Byte)nibbles[2];
                CalCoefficients.brsGainWght3 = (Byte)nibbles[3];
                CalCoefficients.brsGainCoeff3 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTGainC3];
                CalCoefficients.brsGainCoeff2 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTGainC2];
                CalCoefficients.brsGainCoeff1 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTGainC1];
                CalCoefficients.brsGainCoeff0 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTGainC0];
                tempval = polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTOffWgt];
                for (int i = 0; i < 4; i++)
                {
                    nibbles[i] = tempval & 0xf;
                    tempval >>= 4;
                }
                CalCoefficients.brsOffsWght0 = (Byte)nibbles[0];
                CalCoefficients.brsOffsWght1 = (Byte)nibbles[1];
                CalCoefficients.brsOffsWght2 = (Byte)nibbles[2];
                CalCoefficients.brsOffsWght3 = (Byte)nibbles[3];
                CalCoefficients.brsOffsCoeff3 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTOffC3];
                CalCoefficients.brsOffsCoeff2 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTOffC2];
                CalCoefficients.brsOffsCoeff1 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTOffC1];
                CalCoefficients.brsOffsCoeff0 = (short)polyCoeffs[(int)ZSC2PolyCoeffEnums.ZSC2_PolyTOffC0];

                return (CalCoefficients);

            }
            else
            {
                // Callers get no coefficients and must catch ArithmeticException, which carries no
                // detail, so the native log printed above is the only record of why the
                // calculation failed.
                Console.WriteLine(System.Environment.NewLine + "Calibration failed." + "\r\n");
                throw new ArithmeticException();
            }
        }

        /// <summary>
        /// Fills both arrays with fixed sample inputs at literal indices rather than the enum
        /// positions Calibrate uses: six target entries and rawData 0 to 20, leaving rawData 21 and
        /// 22 untouched.
        /// </summary>
        private static void setDataComp2(int[] rawData, double[] tgtData)
        {
            tgtData[0] = 0.2;
            tgtData[1] = 0.9;                                 
            tgtData[2] = 0.5;
            tgtData[3] = 0.65;
            tgtData[4] = 0.0;
            tgtData[5] = 1.0;                                                             
            rawData[7] = 59; // Measured data
            rawData[8] = 198;
            rawData[9] = 129;
            rawData[10] = 165;
            rawData[11] = 67;
            rawData[12] = 222;
            rawData[13] = 48;
            rawData[14] = 144;
            rawData[15] = 52;
            rawData[16] = 165;
            rawData[17] = 10000;
            rawData[18] = 5900;
            rawData[19] = 20000;
            rawData[20] = 15800;

            // Indices 0 to 6 receive 128, 15, 15, 7, 7, 7 and 0, the same setup values Calibrate
            // writes for a calibration type whose value is 0.
            rawData[0] = 128;   
            rawData[1] = 15;    
            rawData[2] = 15;    
            rawData[3] = 7;
            rawData[4] = 7;
            rawData[5] = 7;
            rawData[6] = 0;// no impact on calculation
        }
    }
}
