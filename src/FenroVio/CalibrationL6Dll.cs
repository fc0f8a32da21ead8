/*
 * Wraps a native calibration library: Calibrate turns one set of raw sensor readings and targets
 * into the point arrays the native solver expects, runs it, and copies its ten integer results
 * into a named struct. Pressure targets in percent and temperatures in degrees are first turned
 * into codes by the library's own conversion exports, using a fixed -40 to 125 degree range. The
 * chosen CalibrationType sets both how many points are sent and which coefficients are requested,
 * through a bit mask built from the CO_ flags. The class holds only constants, so calls share no
 * managed state.
 */
namespace FenroVio
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper around the calibration dll.
    /// </summary>
    public class CalibrationL6Dll
    {
        /// <summary>
        /// Each value selects a point count two higher than its numeric value: P2 is 0 and sends 2
        /// points, P7 is 5 and sends 7. Calibrate passes the count, not the enum value, to the
        /// solver.
        /// </summary>
        public enum ZSSC3240CalibrTypeEnums
        {
            P2 = 0,
            P3,
            P4,
            P5,
            P6,
            P7,
        }

        /// <summary>
        /// Structure passed to the calibration DLL that includes all required calibration normailsed values.
        /// </summary>
        public struct CalibrationStruct
        {
            /// <summary>
            /// Pressure targets in percent; Calibrate converts P1 to P3 with
            /// ConvertBridgeFromPercent and reuses the P1 and P2 targets at every temperature.
            /// </summary>
            public double P1_Target; //pressure
            public double P2_Target; //pressure
            public double P3_Target; //pressure
            public double PMin_Target; //calculated bridge target
            public double PMax_Target; //calculated bridge target

            /// <summary>
            /// Raw bridge readings named pressure then temperature, so P2T1 is the second pressure
            /// at the second temperature; P3 exists only at the first temperature, matching the P7
            /// layout.
            /// </summary>
            public int P1T0; //pressure at temperature 1
            public int P2T0; //pressure at temperature 1
            public int P3T0; //pressure at temperature 1
            public int P1T1; //pressure at temperature 2
            public int P2T1; //pressure at temperature 2
            public int P1T2; //pressure at temperature 3
            public int P2T2; //pressure at temperature 3

            /// <summary>
            /// Converted to temperature codes within -40 to 125 degrees to form the desired
            /// temperature of each point.
            /// </summary>
            public double T0_deg; //degrees in Celsius
            public double T1_deg; //degrees in Celsius
            public double T2_deg; //degrees in Celsius
            /// <summary>
            /// Raw temperature codes, copied once for each point taken at that temperature into
            /// tempRaw.
            /// </summary>
            public int T0;
            public int T1;
            public int T2;

            /// <summary>
            /// Chooses both the point layout and the coefficient mask in Calibrate; a value outside
            /// the enum falls back to the two-point case.
            /// </summary>
            public ZSSC3240CalibrTypeEnums CalibrationType;
        }

        /// <summary>
        /// Named copy of the solver output; field order matches the INDEX_ constants.
        /// </summary>
        public struct ZSSC3240_CalibrationCoefficients
        {
            public int OFFSET_S;
            public int GAIN_S;
            public int TCG;
            public int TCO;
            public int SOT_TCO;
            public int SOT_TCG;
            public int SOT_S;
            public int OFFSET_T;
            public int GAIN_T;
            public int SOT_T;
        }

        /// <summary>
        /// Length of the array the native solver fills; the ten INDEX_ constants below address its
        /// slots 0 to 9.
        /// </summary>
        private const int COEFFICIENT_COUNT = 10;
        private const int INDEX_OFFSET_S = 0;
        private const int INDEX_GAIN_S = 1;
        private const int INDEX_TCG = 2;
        private const int INDEX_TCO = 3;
        private const int INDEX_SOT_TCO = 4;
        private const int INDEX_SOT_TCG = 5;
        private const int INDEX_SOT_S = 6;
        private const int INDEX_OFFSET_T = 7;
        private const int INDEX_GAIN_T = 8;
        private const int INDEX_SOT_T = 9;

        /// <summary>
        /// Single-bit flags from 1 to 128, eight in all, so any combination fits in one byte.
        /// </summary>
        private const int NEG_SOT_S = 1;
        private const int NEG_SOT_TCO = 2;
        private const int NEG_SOT_TCG = 4;
        private const int NEG_SOT_T = 8;
        private const int NEG_TCO = 16;
        private const int NEG_TCG = 32;
        private const int NEG_OFFSET_S = 64;
        private const int NEG_OFFSET_T = 128;
        private const double UNITY = 0x800000;

        /// <summary>
        /// Single-bit selection flags for the ten coefficients, in the same order as the INDEX_
        /// constants; OR-ing all ten gives 1023.
        /// </summary>
        private const int CO_OFFSET_S = 1;
        private const int CO_GAIN_S = 2;
        private const int CO_TCG = 4;
        private const int CO_TCO = 8;
        private const int CO_SOT_TCO = 16;
        private const int CO_SOT_TCG = 32;
        private const int CO_SOT_S = 64;
        private const int CO_OFFSET_T = 128;
        private const int CO_GAIN_T = 256;
        private const int CO_SOT_T = 512;

        /// <summary>
        /// The native code writes results into coefficients and negCoeffs; the managed arrays are
        /// pinned for the call, so those writes are visible afterwards. Calibrate treats any
        /// nonzero return as failure.
        /// </summary>
        [DllImport("CalibrationL6.dll", EntryPoint = "CalculateCoefficients")]
        private static extern int CalculateCoefficients(
            int[] coefficients,
            int[] negCoeffs,
            int numPoints,
            int selCoeffs,
            int CalType,
            double[] bridgeRaw,
            double[] bridgeDesired,
            double[] tempRaw,
            double[] tempDesired);

        [DllImport("CalibrationL6.dll", EntryPoint = "VerifyCoefficients")]
        private static extern int VerifyCoefficients(int[] coefficients);

        [DllImport("CalibrationL6.dll", EntryPoint = "ConvertBridgeFromPercent")]
        private static extern double ConvertBridgeFromPercent(double bridgeInPercent);

        [DllImport("CalibrationL6.dll", EntryPoint = "ConvertBridgeToPercent")]
        private static extern double ConvertBridgeToPercent(double bridgeInCodes);

        [DllImport("CalibrationL6.dll", EntryPoint = "GetCorrectedBridge")]
        private static extern double GetCorrectedBridge(int[] coefficients, double RawB, double RawT);

        [DllImport("CalibrationL6.dll", EntryPoint = "GetCorrectedTemp")]
        private static extern double GetCorrectedTemp(int[] coefficients, double RawT);

        /// <summary>
        /// The converted code comes back through the ref argument; the int return is a separate
        /// status.
        /// </summary>
        [DllImport("CalibrationL6.dll", EntryPoint = "ConvertTempFromDegrees")]
        private static extern int ConvertTempFromDegrees(ref double tempInCodes, double tempInDegrees, double minTemp, double maxTemp);

        /// <summary>
        /// Takes the code as an int, so a double code must be truncated before the call.
        /// </summary>
        [DllImport("CalibrationL6.dll", EntryPoint = "ConvertTempToDegrees")]
        private static extern int ConvertTempToDegrees(ref double tempInDegrees, int tempInCodes, double minTemp, double maxTemp);

        [DllImport("CalibrationL6.dll", EntryPoint = "TwosComplementToDecimal")]
        private static extern int TwosComplementToDecimal(int input);

        /// <summary>
        /// Builds point lists for the chosen type and calls the native solver. It throws
        /// ArithmeticException when the solver returns an error code or VerifyCoefficients
        /// returns 1.
        /// </summary>
        public static ZSSC3240_CalibrationCoefficients Calibrate(CalibrationStruct calstruct)
        {
            int calculate_errorcode;
            int errorcode;
            int point;
            int coefficientReturn;
            int calType;
            // Filled in place by the native solver and read back by index after the call.
            int[] coefficients = new int[COEFFICIENT_COUNT];
            // A one-element array so the solver can write a value back; it is zeroed just before
            // the call.
            int[] negative_coeffs = new int[1];

            // Placeholders sized for the largest layout; every switch branch replaces them with
            // arrays exactly as long as the point count.
            double[] bridgeRaw = new double[7];
            double[] bridgeDesired = new double[7];
            double[] tempRaw = new double[7];
            double[] tempDesired = new double[7];

            // Sized 7 so the loop after the solver, which runs calType times and at most 7, stays
            // in bounds.
            double[] bridgeRawCorrected = new double[7];
            double[] bridgeDesiredPercent = new double[7];
            double[] tempRawCorrected = new double[7];
            double[] tempDesiredDeg = new double[7];
            // The same range goes to both temperature conversions, so codes map to degrees and
            // back on one scale.
            double TEMP_DEG_MIN = -40;
            double TEMP_DEG_MAX = 125;

            // Populate pressure targets and temperature points
            double target0 = ConvertBridgeFromPercent(calstruct.P1_Target);
            double target1 = ConvertBridgeFromPercent(calstruct.P2_Target);
            double target2 = ConvertBridgeFromPercent(calstruct.P3_Target);
            double T0 = 0;
            double T1 = 0;
            double T2 = 0;

            // Each call writes its code into the matching local; T0 to T2 then become the desired
            // temperatures in the switch.
            ConvertTempFromDegrees(ref T0, calstruct.T0_deg, TEMP_DEG_MIN, TEMP_DEG_MAX);
            ConvertTempFromDegrees(ref T1, calstruct.T1_deg, TEMP_DEG_MIN, TEMP_DEG_MAX);
            ConvertTempFromDegrees(ref T2, calstruct.T2_deg, TEMP_DEG_MIN, TEMP_DEG_MAX);

            // Masks per layout, traced from the CO_ values: P2 = 1|2 = 3, P3 = 3|64 = 67, P4 =
            // 1|2|4|8|128|256 = 399, P5 = 399|64 = 463, P6 = 959 (all but SOT_S), P7 = 1023 (all
            // ten).
            int CoeffReturnP2 = CalibrationL6Dll.CO_OFFSET_S | CalibrationL6Dll.CO_GAIN_S;                           //Calibration Point 2
            int CoeffReturnP3 = CalibrationL6Dll.CO_OFFSET_S | CalibrationL6Dll.CO_GAIN_S | CalibrationL6Dll.CO_SOT_S; //Calibration Point 3
            int CoeffReturnP4 = CalibrationL6Dll.CO_OFFSET_S | CalibrationL6Dll.CO_GAIN_S | CalibrationL6Dll.CO_TCG | CalibrationL6Dll.CO_TCO | CalibrationL6Dll.CO_OFFSET_T | CalibrationL6Dll.CO_GAIN_T;   //Calibration Point 4
            int CoeffReturnP5 = CalibrationL6Dll.CO_OFFSET_S | CalibrationL6Dll.CO_GAIN_S | CalibrationL6Dll.CO_TCG | CalibrationL6Dll.CO_TCO | CalibrationL6Dll.CO_OFFSET_T | CalibrationL6Dll.CO_GAIN_T | CalibrationL6Dll.CO_SOT_S;   //Calibration Point 5
            int CoeffReturnP6 = CalibrationL6Dll.CO_OFFSET_S | CalibrationL6Dll.CO_GAIN_S | CalibrationL6Dll.CO_TCG | CalibrationL6Dll.CO_TCO | CalibrationL6Dll.CO_SOT_TCO | CalibrationL6Dll.CO_SOT_TCG | CalibrationL6Dll.CO_OFFSET_T | CalibrationL6Dll.CO_GAIN_T | CalibrationL6Dll.CO_SOT_T;   //Calibration Point 6
            int CoeffReturnP7 = CalibrationL6Dll.CO_OFFSET_S | CalibrationL6Dll.CO_GAIN_S | CalibrationL6Dll.CO_TCG | CalibrationL6Dll.CO_TCO | CalibrationL6Dll.CO_SOT_TCO | CalibrationL6Dll.CO_SOT_TCG | CalibrationL6Dll.CO_SOT_S | CalibrationL6Dll.CO_OFFSET_T | CalibrationL6Dll.CO_GAIN_T | CalibrationL6Dll.CO_SOT_T;   //Calibration Point 7

            // Points are ordered by temperature, then pressure; bridgeRaw, bridgeDesired, tempRaw
            // and tempDesired stay index-aligned, so point i pairs a raw reading with its target
            // and both of its temperatures.
            switch (calstruct.CalibrationType)
            {
                case ZSSC3240CalibrTypeEnums.P2:
                    coefficientReturn = CoeffReturnP2;
                    // calType is the point count and is sent as numPoints, while the solver's
                    // CalType argument receives 0.
                    calType = 2;
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0 };
                    bridgeDesired = new double[] { target0, target1 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0 };
                    tempDesired = new double[] { T0, T0 };
                    break;
                case ZSSC3240CalibrTypeEnums.P3:
                    coefficientReturn = CoeffReturnP3;
                    calType = 3;
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0, calstruct.P3T0 };
                    bridgeDesired = new double[] { target0, target1, target2 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0, calstruct.T0 };
                    tempDesired = new double[] { T0, T0, T0 };
                    break;
                case ZSSC3240CalibrTypeEnums.P4:
                    coefficientReturn = CoeffReturnP4;
                    calType = 4;
                    // Four points: P1 and P2 at T0, then again at T1, with the same two targets
                    // repeated.
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0, calstruct.P1T1, calstruct.P2T1 };
                    bridgeDesired = new double[] { target0, target1, target0, target1 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0, calstruct.T1, calstruct.T1 };
                    tempDesired = new double[] { T0, T0, T1, T1 };
                    break;
                case ZSSC3240CalibrTypeEnums.P5:
                    coefficientReturn = CoeffReturnP5;
                    calType = 5;
                    // The P4 layout plus P3 at T0, placed third so the T0 points stay together.
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0, calstruct.P3T0, calstruct.P1T1, calstruct.P2T1 };
                    bridgeDesired = new double[] { target0, target1, target2, target0, target1 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0, calstruct.T0, calstruct.T1, calstruct.T1 };
                    tempDesired = new double[] { T0, T0, T0, T1, T1 };
                    break;
                case ZSSC3240CalibrTypeEnums.P6:
                    coefficientReturn = CoeffReturnP6;
                    calType = 6;
                    // P1 and P2 at all three temperatures.
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0, calstruct.P1T1, calstruct.P2T1, calstruct.P1T2, calstruct.P2T2 };
                    bridgeDesired = new double[] { target0, target1, target0, target1, target0, target1 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0, calstruct.T1, calstruct.T1, calstruct.T2, calstruct.T2 };
                    tempDesired = new double[] { T0, T0, T1, T1, T2, T2 };
                    break;
                case ZSSC3240CalibrTypeEnums.P7:
                    coefficientReturn = CoeffReturnP7;
                    calType = 7;
                    // The P6 layout with P3 added at T0; the only case that uses all seven raw
                    // readings.
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0, calstruct.P3T0, calstruct.P1T1, calstruct.P2T1, calstruct.P1T2, calstruct.P2T2 };
                    bridgeDesired = new double[] { target0, target1, target2, target0, target1, target0, target1 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0, calstruct.T0, calstruct.T1, calstruct.T1, calstruct.T2, calstruct.T2 };
                    tempDesired = new double[] { T0, T0, T0, T1, T1, T2, T2 };
                    break;
                default:
                    // Same as the P2 case, so an unknown type still runs a two-point calibration.
                    coefficientReturn = CoeffReturnP2;
                    calType = 2;
                    bridgeRaw = new double[] { calstruct.P1T0, calstruct.P2T0 };
                    bridgeDesired = new double[] { target0, target1 };
                    tempRaw = new double[] { calstruct.T0, calstruct.T0 };
                    tempDesired = new double[] { T0, T0 };
                    break;
            }

            // CALIBRATION
            negative_coeffs[0] = 0;

            // Run Calibration
            calculate_errorcode = CalculateCoefficients(coefficients, negative_coeffs, calType, coefficientReturn, 0, bridgeRaw, bridgeDesired, tempRaw, tempDesired);

            //Interpret the data and verify the coefficients
            for (point = 0; point < calType; point++)
            {
                tempRawCorrected[point] = GetCorrectedTemp(coefficients, tempRaw[point]);
                ConvertTempToDegrees(ref tempDesiredDeg[point], (int)tempRawCorrected[point], TEMP_DEG_MIN, TEMP_DEG_MAX);
                bridgeRawCorrected[point] = GetCorrectedBridge(coefficients, bridgeRaw[point], tempRaw[point]);
                bridgeDesiredPercent[point] = ConvertBridgeToPercent(bridgeRawCorrected[point]);
            }

            // Checks the coefficients the solver wrote; Calibrate reads only a return of 1 as a
            // failure.
            errorcode = VerifyCoefficients(coefficients);

            // The exception is raised only after the verify steps have run; when it is thrown no
            // coefficients are returned.
            if (calculate_errorcode != 0 || errorcode == 1)
                throw new System.ArithmeticException();

            // Copies array slots by INDEX_ constant: slot 0 becomes OFFSET_S and slot 9 becomes
            // SOT_T.
            return new ZSSC3240_CalibrationCoefficients()
            {
                OFFSET_S = coefficients[INDEX_OFFSET_S],
                GAIN_S = coefficients[INDEX_GAIN_S],
                TCG = coefficients[INDEX_TCG],
                TCO = coefficients[INDEX_TCO],
                SOT_TCO = coefficients[INDEX_SOT_TCO],
                SOT_TCG = coefficients[INDEX_SOT_TCG],
                SOT_S = coefficients[INDEX_SOT_S],
                OFFSET_T = coefficients[INDEX_OFFSET_T],
                GAIN_T = coefficients[INDEX_GAIN_T],
                SOT_T = coefficients[INDEX_SOT_T],
            };
        }
    }
}
