/*
 * Checks the calibration solvers of the programming library and of the two wizard calibration
 * wrappers against readings made from a known linear, quadratic or temperature-dependent transfer,
 * so every expected coefficient can be worked out by hand. The ProgrammingDLL cases run
 * CalibrateDUT and then read the coefficients back through the device's EEPROM map. The wrapper
 * cases compare the coefficient structures they return. Points with no solution are checked as
 * well: CalibrateDUT reports them with a return code, while the wrappers throw
 * ArithmeticException.
 */
using System;
using PN034_ProgrammingDLL;
using Xunit;
using static FenroVio.CalibrationL6Dll;

namespace FenroVio.Tests
{
    /// <summary>
    /// The calibration jobs through the native libraries, on points made from a known transfer.
    /// ZSC31050/ZSC31150 registers are 16-bit two's complement with 8192 = 1.0.
    /// </summary>
    [Collection("Programmer board")]
    public class CalibrationLibraryTests
    {
        /// <summary>
        /// Creates a library instance, initialises it with three callbacks that ignore their
        /// argument, and then selects the device whose map CalibrateDUT fills.
        /// </summary>
        static ProgrammingDLL Programmer(Device device)
        {
            var massCal = new ProgrammingDLL();
            massCal.Initialisation(_ => { }, _ => { }, _ => { });
            massCal.SetDevice(device);
            return massCal;
        }

        [Fact]
        public void Zsc31150CalibrationWithTemperatureCompensationFillsTheMap()
        {
            // out = 0.125 + 2 z (z = raw / 2^14) at mid temperature; 16384 counts warmer (t = 1) the
            // offset is 0.0625 (C4 = -0.0625) and the gain 4 (C6 = 2).
            var massCal = Programmer(Device.ZSC31150);
            float c0 = 0, c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0, c6 = 0, c7 = 0;
            // The first four raw values are the points at mid temperature and the next four are
            // the same targets at the warmer temperature. Target 0.25 needs z = 1/16 (1024 counts)
            // at mid temperature and z = 0.046875 (768 counts) where offset 0.0625 and gain 4
            // apply; 0.625 likewise gives 4096 and 2304. A return of 0 is success.
            Assert.Equal(0, massCal.CalibrateDUT(1024, 4096, 0, 0, 768, 2304, 0, 0, 0.25f, 0.625f, 0, 0,
                8000, 8000 + 16384, -33000, 14, ref c0, ref c1, ref c2, ref c3, ref c4, ref c5, ref c6, ref c7));
            var map = massCal.ZSC31150_EEPROMMAP;
            // Fixed point with 8192 = 1.0: offset 0.125 is 1024 and gain 2 is 16384. C4 = -0.0625
            // is -512, which reads back as the unsigned register 65536 - 512 = 65024.
            Assert.Equal(new ushort[] { 1024, 16384, 0, 0, 65536 - 512, 0, 16384, 0 }, new[] { map.Offset, map.Gain,
                map.NonLinearity2ndOrder, map.NonLinearity3rdOrder, map.TemperatureCoefficientOffset1stOrder,
                map.TemperatureCoefficientOffset2ndOrder, map.TemperatureCoefficientGain1stOrder,
                map.TemperatureCoefficientGain2ndOrder });
        }

        [Fact]
        public void Zsc31050SecondOrderCalibrationFillsTheMapAndEqualPointsHaveNoSolution()
        {
            // out = 0.125 + 2 z + 0.5 z^2 at z = 1/16, 1/4 and 1/8, without temperature compensation.
            var massCal = Programmer(Device.ZSC31050);
            float c0 = 0, c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0, c6 = 0, c7 = 0;
            // Each target follows the comment's curve: z = 1/16 gives 0.125 + 0.125 + 0.5/256 =
            // 0.251953125, z = 1/4 gives 0.65625 and z = 1/8 gives 0.3828125. All three
            // temperature slots hold the same -33000.
            Assert.Equal(0, massCal.CalibrateDUT(1024, 4096, 2048, 0, 0, 0, 0, 0, 0.251953125f, 0.65625f, 0.3828125f, 0,
                -33000, -33000, -33000, 14, ref c0, ref c1, ref c2, ref c3, ref c4, ref c5, ref c6, ref c7));
            var map = massCal.ZSC31050_EEPROMMAP;
            // The quadratic term 0.5 lands in NonLinearity2ndOrder as 0.5 × 8192 = 4096, and every
            // temperature coefficient stays 0.
            Assert.Equal(new ushort[] { 1024, 16384, 4096, 0, 0, 0, 0, 0 }, new[] { map.Offset, map.Gain,
                map.NonLinearity2ndOrder, map.NonLinearity3rdOrder, map.TemperatureCoefficientBridgeOffset1stOrder,
                map.TemperatureCoefficientBridgeOffset2ndOrder, map.TemperatureCoefficientGain1stOrder,
                map.TemperatureCoefficientGain2ndOrder });

            // Two equal raw readings for different targets cannot be solved, and CalibrateDUT
            // answers with 2 rather than throwing.
            Assert.Equal(2, massCal.CalibrateDUT(1024, 1024, 0, 0, 0, 0, 0, 0, 0.25f, 0.625f, 0, 0,
                -33000, -33000, -33000, 14, ref c0, ref c1, ref c2, ref c3, ref c4, ref c5, ref c6, ref c7));
            // After the failed call the offset still reads the 1024 of the successful run.
            Assert.Equal(1024, map.Offset);
        }

        [Fact]
        public void Zssc3240CalibrationReturnsTheCoefficientsItsTypeSelects()
        {
            // In output codes (25 % = 16384, 75 % = 49152) with x = raw / 2^23 and t = raw T / 2^23:
            // bridge = 8192 + 65536 x + 4096 t + 131072 t x; temperature = 16384 + 65536 t, where
            // 1.25 °C = 16384 and 83.75 °C = 49152 on -40..125 °C.
            var cal = new CalibrationStruct
            {
                P1_Target = 25, P2_Target = 75, P1T0 = 1048576, P2T0 = 5242880, P1T1 = 393216, P2T1 = 2490368,
                T0_deg = 1.25, T1_deg = 83.75, T0 = 0, T1 = 4194304, CalibrationType = ZSSC3240CalibrTypeEnums.P2,
            };
            // Traced through the transfer, P1T0 = 2^20 is x = 1/8, so 8192 + 65536/8 = 16384 (25
            // %), and P2T0 = 5 × 2^20 gives 8192 + 40960 = 49152 (75 %). The two-point type fills
            // only the bridge offset and gain.
            Assert.Equal(new ZSSC3240_CalibrationCoefficients { OFFSET_S = 8192, GAIN_S = 65536 }, Calibrate(cal));
            // At T1 = 2^22 (t = 0.5) the bridge is 10240 + 131072 x, so P1T1 = 3 × 2^17 (x = 3/64)
            // gives 16384 again. The temperature channel maps T0 = 0 to 16384 and T1 to 49152, and
            // the four-point type adds TCO, TCG, OFFSET_T and GAIN_T.
            cal.CalibrationType = ZSSC3240CalibrTypeEnums.P4;
            Assert.Equal(new ZSSC3240_CalibrationCoefficients
            {
                OFFSET_S = 8192, GAIN_S = 65536, TCO = 4096, TCG = 131072, OFFSET_T = 16384, GAIN_T = 65536,
            }, Calibrate(cal));
        }

        [Fact]
        public void Raa2s4251bTwoPointCalibrationReturnsWeightsAndCoefficients()
        {
            // out = 0.125 + 2 x with x = raw / 2^15; a coefficient is C * 2^(weight - 20).
            var c = Zssc41xxCalbDll.Calibrate(new Zssc41xxCalbDll.CalibrationStruct
            {
                P1_Target = 0.25, P2_Target = 0.75, PMax_Target = 1, P1T0 = 2048, P2T0 = 10240, T0 = 5000,
                CalibrationType = ZSC2CalibrTypeEnums.ZSC2_2PntP1T0,
            });
            // 2048 counts is x = 1/16 and 10240 counts is 5/16, which give 0.25 and 0.75. Exact
            // equality holds because scaling by a power of two loses nothing in a double.
            Assert.Equal(0.125, c.brsNonlinCoeff0 * Math.Pow(2, c.brsNonlinWght0 - 20));
            Assert.Equal(2, c.brsNonlinCoeff1 * Math.Pow(2, c.brsNonlinWght1 - 20));
            // A two-point calibration at one temperature leaves the higher-order, gain and offset
            // coefficients at zero.
            Assert.All(new[] { c.brsNonlinCoeff2, c.brsNonlinCoeff3, c.brsGainCoeff0, c.brsGainCoeff1, c.brsGainCoeff2,
                c.brsGainCoeff3, c.brsOffsCoeff0, c.brsOffsCoeff1, c.brsOffsCoeff2, c.brsOffsCoeff3 },
                v => Assert.Equal(0, v));
        }

        [Fact]
        public void WizardCalibrationsThrowOnPointsWithoutSolution()
        {
            // Equal raw readings leave the wizard wrappers with no solution, and unlike
            // CalibrateDUT they throw.
            Assert.Throws<ArithmeticException>(() => Calibrate(new CalibrationStruct
            {
                P1_Target = 25, P2_Target = 75, P1T0 = 1048576, P2T0 = 1048576, CalibrationType = ZSSC3240CalibrTypeEnums.P2,
            }));
            Assert.Throws<ArithmeticException>(() => Zssc41xxCalbDll.Calibrate(new Zssc41xxCalbDll.CalibrationStruct
            {
                P1_Target = 0.25, P2_Target = 0.75, PMax_Target = 1, P1T0 = 2048, P2T0 = 2048,
                CalibrationType = ZSC2CalibrTypeEnums.ZSC2_2PntP1T0,
            }));
        }
    }
}
