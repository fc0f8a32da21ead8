/*
 * Small regression checks on the device layer: register fields that must survive a write and read
 * of chip memory, measurements and writes that must report failure when the board link drops
 * partway, and parsers of output memory, EEPROM blocks and configuration text. Board-based tests
 * connect through ProgrammerTests.Connect, optionally naming the byte sequence after which replies
 * stop. The async EEPROM calls return false on success, and the measurements return a failure flag
 * together with the value.
 */
using FenroVio.DeviceProgramming.Devices;
using PN034_ProgrammingDLL;
using Xunit;

// The program's async methods do their work in Task.Run; the tests wait for them.
#pragma warning disable xUnit1031

namespace FenroVio.Tests
{
    /// <summary>Slips in the device layer.</summary>
    [Collection("Programmer board")]
    public class DeviceSlipTests
    {
        [Fact]
        public void Mlx90320ClampKeepsBit5ThroughTheEepromAndItsHexView()
        {
            var massCal = ProgrammerTests.Connect();
            massCal.SetDevice(Device.MLX90320);
            // 42 is binary 101010: bit 5 is set and bit 4 is clear, so losing bit 5 would read
            // back as 10.
            massCal.MLX90320_EEPROMMAP.CLAMP = 42;
            Assert.False(massCal.WriteEEPROM().GetAwaiter().GetResult());
            // CLAMP is zeroed before the read, so the 42 can only come from the chip.
            massCal.MLX90320_EEPROMMAP.CLAMP = 0;
            Assert.False(massCal.ReadEEPROM().GetAwaiter().GetResult());
            Assert.Equal(42u, massCal.MLX90320_EEPROMMAP.CLAMP);
            // Cell 23 holds CLAMP bit 4 in its bit 3 and CLAMP bit 5 in its bit 2.
            Assert.Equal("04", massCal.DeviceUnderTest.FormatDeviceConfigurationAsString().Substring(2 * 23, 2));
        }

        [Fact]
        public void Raa2s4251bMeasurementReportsALostReplyAsFailure()
        {
            // The link drops once the measurement cycle has started, before the output memory is read.
            var massCal = ProgrammerTests.Connect(dropAfter: "A5-5A-03-6F-00-01");
            massCal.SetDevice(Device.RAA2S4251B);
            // A failed measurement comes back as (true, 0), with the flag set and no reading.
            Assert.Equal((true, 0), massCal.MeasureBridgeAZC().GetAwaiter().GetResult());
        }

        [Fact]
        public void Zssc3240MeasurementsReportALostReplyAsFailure()
        {
            // The link drops once comms with the chip have started.
            var massCal = ProgrammerTests.Connect(dropAfter: "A5-5A-01-A4");
            massCal.SetDevice(Device.ZSSC3240);
            Assert.Equal((true, 0), massCal.MeasureBridgeAZC().GetAwaiter().GetResult());
            // The temperature measurement must fail the same way on the same dropped link.
            Assert.Equal((true, 0), massCal.MeasureTempAZC().GetAwaiter().GetResult());
        }

        [Fact]
        public void Raa2s4251bNegativeBridgeLimitsSurviveReadingTheEeprom()
        {
            var massCal = ProgrammerTests.Connect();
            massCal.SetDevice(Device.RAA2S4251B);
            var map = massCal.RAA2S4251B_EEPROMMAP;
            // Both limits are negative, so the read has to keep their sign rather than return
            // large positive values.
            map.BrsLimMin = new RAA2S4251B_EEPROM_MAP.BrsLimMin_t { Value = -1000 };
            map.BrsLimMax = new RAA2S4251B_EEPROM_MAP.BrsLimMax_t { Value = -10 };
            Assert.False(massCal.WriteEEPROM().GetAwaiter().GetResult());
            // Clearing the map with 116 zero bytes first means the limits checked below can only
            // come from the read.
            map.setFromArray8bit(new byte[116]);
            Assert.False(massCal.ReadEEPROM().GetAwaiter().GetResult());
            Assert.Equal(-1000, map.BrsLimMin.Value);
            Assert.Equal(-10, map.BrsLimMax.Value);
        }

        [Fact]
        public void Raa2s4251bSerialNumberWriteReportsAFailedCopyToNvm()
        {
            // The link drops at the NVM write authorisation, once both shadow words are written.
            var massCal = ProgrammerTests.Connect(dropAfter: "A5-5A-01-77");
            massCal.SetDevice(Device.RAA2S4251B);
            // writeSerialNo returns true when the copy to NVM fails, even though the shadow words
            // were written.
            Assert.True(massCal.writeSerialNo(0x2468ACE1).GetAwaiter().GetResult());
        }

        [Fact]
        public void Raa2s4251bKeepsItsFailureFlagsAndFreeMemory()
        {
            byte[] output = new byte[64];
            // The failure flags sit in the last two output bytes; these two values set CompStatus
            // and BrsRngStatus and leave BrsRawRngStatus clear.
            output[62] = 0x80;
            output[63] = 0x02;
            var status = new RAA2S4251B_OutputMemory(output).FailureStatus;
            Assert.Equal((true, true, false), (status.CompStatus, status.BrsRngStatus, status.BrsRawRngStatus));

            var map = new RAA2S4251B_EEPROM_MAP();
            ushort[] free = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            // Nine words of free memory go in and must come back unchanged and in the same order.
            map.SetFreeMemory(free);
            Assert.Equal(free, map.GetFreeMemory());
        }

        [Fact]
        public void IntaccChecksumIsReadFromItsOwnByte()
        {
            var map = new INTACC_EEPROM_MAP { LPFC = 0x11223344 };
            byte[] block = map.Internal_toArray8bit();
            // Byte 34 is overwritten after serialising, so the Checksum parsed back can only have
            // come from that byte.
            block[34] = 0x5A;
            map.Internal_setFromArray8bit(block);
            Assert.Equal(0x5A, map.Checksum);
        }

        [Fact]
        public void Zsc31050ConfigurationTextDecodesEachFieldFromItsOwnBits()
        {
            // The register values make ToString print known settings. Fragments are matched as
            // substrings, and those that begin with the tail of the previous line also fix which
            // line follows it.
            var map = new ZSC31050_EEPROMMAP_Class { CFGCYC = 0x007D, CFGSIF = 0x0100, CFGAPP = 0x3445, CFGAFE = 0xA400, CFGTMP = 0x0800 };
            string text = map.ToString();
            foreach (string line in new[]
            {
                "ACOS2 - Temperature 2\nACOS1 - Temperature 2\nCMVE - Enabled\nT2E - Disabled\nROMCHE - Enabled\n",
                "OWIE - Enabled\n", "SIFOUTP - Disabled\n",
                "(+ 1/2 VADC_REF)]\nIN3 - Supply voltage VDDA / 2\n", "OSCF - 4MHz\n", "VDC - VDDA = 5.0V\nVDCE - Enabled\n",
                "(+ 7/8 VADC_REF)]\nXZC - ", "PETS2 - To VDDA\nPETS1 - To VSS\n",
            })
                Assert.Contains(line, text);
        }
    }
}
