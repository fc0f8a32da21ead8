using System;
using System.IO;
using System.Linq;
using FenroVio.DeviceProgramming.Devices;
using FTDI_Interface_Class;
using PN034_ProgrammingDLL;
using Xunit;

// The program's async methods do their work in Task.Run; the tests wait for them.
#pragma warning disable xUnit1031

namespace FenroVio.Tests
{
    [Collection("Programmer board")]
    public class ProgrammerTests
    {
        static readonly string ReadingsFile = Path.GetTempFileName();

        /// <summary>
        /// Connects to the programmer as Main does and selects channel 1. When dropAfter is given,
        /// the link drops, as when the programmer's cable is pulled, once a frame holding those
        /// bytes has been sent.
        /// </summary>
        internal static ProgrammingDLL Connect(string dropAfter = null)
        {
            var massCal = new ProgrammingDLL();
            massCal.Initialisation(text =>
            {
                if (dropAfter != null && text.Contains(dropAfter)) massCal.MassCallFTDIInterface.Initilise();
            }, _ => { }, _ => { });
            Assert.Equal(FTDI_Interface.FTDI_Info.OK, massCal.TimerEvent());
            Assert.False(massCal.SetChannel(1));
            return massCal;
        }

        /// <summary>The readings the stand-in board measures from now on.</summary>
        internal static void Readings(int bridge, int temperature)
        {
            File.WriteAllText(ReadingsFile, $"bridge = {bridge}\ntemperature = {temperature}\ncmv = 0\n");
            Environment.SetEnvironmentVariable("FENROVIO_READINGS", ReadingsFile);
        }

        /// <summary>
        /// The map's byte image, and the way to load one, for each chip: words for the ZSC and
        /// RAA/ZSSC maps, cells for the MLX90320, the controller's bytes then the accelerometer's for
        /// the integrated accelerometer.
        /// </summary>
        static (Func<byte[]> image, Action<byte[]> load) Map(ProgrammingDLL massCal, Device device)
        {
            switch (device)
            {
                case Device.ZSC31150: return (massCal.ZSC31150_EEPROMMAP.toArray8bit, massCal.ZSC31150_EEPROMMAP.setFromArray8bit);
                case Device.ZSC31050: return (massCal.ZSC31050_EEPROMMAP.toArray8bit, massCal.ZSC31050_EEPROMMAP.setFromArray8bit);
                case Device.MLX90320: return (massCal.MLX90320_EEPROMMAP.toArray8bit, massCal.MLX90320_EEPROMMAP.setFromArray8bit);
                case Device.RAA2S4251B: return (massCal.RAA2S4251B_EEPROMMAP.toArray8bit, massCal.RAA2S4251B_EEPROMMAP.setFromArray8bit);
                case Device.ZSSC3240: return (massCal.ZSSC3240_EEPROMMAP.toArray8bit, massCal.ZSSC3240_EEPROMMAP.setFromArray8bit);
                default:
                    var intacc = massCal.INTACC_EEPROMMAP;
                    return (() => intacc.Internal_toArray8bit().Concat(intacc.Accel_toArray8bit()).ToArray(), bytes =>
                    {
                        intacc.Internal_setFromArray8bit(bytes.Take(39).ToArray());
                        intacc.Accel_setFromArray8bit(bytes.Skip(39).ToArray());
                    });
            }
        }

        [Theory]
        [InlineData(Device.ZSC31150)]
        [InlineData(Device.ZSC31050)]
        [InlineData(Device.MLX90320)]
        [InlineData(Device.PN004_INTACC)]
        [InlineData(Device.RAA2S4251B, 0, 30, 31)]      // RefAdj and the serial number aren't written,
        [InlineData(Device.ZSSC3240, 0, 1, 34, 35, 53)] // nor these; the chip sums its checksum, word 53, itself
        public void WritesTheEepromAndSerialNumberAndReadsThemBack(Device device, params int[] wordsNotWritten)
        {
            var massCal = Connect();
            massCal.SetDevice(device);
            var map = Map(massCal, device);
            Func<byte[]> written = () => map.image().Select((b, i) => wordsNotWritten.Contains(i / 2) ? (byte)0 : b).ToArray();
            Assert.False(massCal.startDUTComms().GetAwaiter().GetResult());
            map.load(Enumerable.Range(0, map.image().Length).Select(i => (byte)((i * 37 + 11) & 0x7F)).ToArray());

            Assert.False(massCal.WriteEEPROM().GetAwaiter().GetResult());
            if (device == Device.RAA2S4251B) Assert.False(((RAA2S4251B)massCal.DeviceUnderTest).CopyShadowToNVM());
            byte[] sent = written();
            Assert.False(massCal.stopDUTComms().GetAwaiter().GetResult());
            map.load(new byte[sent.Length]);
            Assert.False(massCal.ReadEEPROM().GetAwaiter().GetResult());
            Assert.Equal(sent, written());

            Assert.False(massCal.writeSerialNo(0x2468ACE1).GetAwaiter().GetResult());
            Assert.Equal((false, 0x2468ACE1), massCal.readSerialNo().GetAwaiter().GetResult());
        }

        [Theory]
        [InlineData(Device.ZSC31150)]
        [InlineData(Device.ZSC31050)]
        [InlineData(Device.RAA2S4251B)]
        [InlineData(Device.ZSSC3240)]
        public void MeasuresBridgeAndTemperature(Device device)
        {
            Readings(bridge: -1234, temperature: 5678);
            var massCal = Connect();
            massCal.SetDevice(device);
            Assert.False(massCal.startDUTComms().GetAwaiter().GetResult());
            Assert.Equal((false, -1234), massCal.MeasureBridgeAZC().GetAwaiter().GetResult());
            Assert.Equal((false, 5678), massCal.MeasureTempAZC().GetAwaiter().GetResult());
        }

        [Fact]
        public void CalibratesAnMlx90320FromItsBridgeReadings()
        {
            var massCal = new ProgrammingDLL();
            Assert.Equal(1, massCal.Calibrate_MLX90320(0.0, 0.25, 1000, 10, 90, out _, out _, out _, out _, out _, out _, out _, out _));
            Assert.Equal(0u, massCal.MLX90320_EEPROMMAP.DACGainT1);

            Assert.Equal(0, massCal.Calibrate_MLX90320(0.0, 0.25, 1000, 90, 10, out _, out _, out _, out _, out _, out _, out _, out _));
            var map = massCal.MLX90320_EEPROMMAP;
            Assert.Equal(new uint[] { 0, 86, 227, 504, 1000, 1000 },
                new[] { map.CG, map.CSOF, map.DACGainG0, map.DACOffsetO0, map.DACGainT1, map.DACOffsetT1 });

            // A slope of 400, above the table's last entry but within the highest stage's reach.
            Assert.Equal(new[] { 0, 0, 0 }, new[]
            {
                massCal.Calibrate_MLX90320(0.0, 0.01, 1000, 90, 10, out int cg1, out _, out _, out _, out _, out _, out _, out _),
                massCal.Calibrate_MLX90320(0.0, 0.01, 0.0, 0.01, 1000, 1000, 90, 10, out int cg2, out _, out _, out _, out _, out _, out _, out _),
                massCal.Calibrate_MLX90320(0.0, 0.01, 0.0, 0.01, 0.0, 0.01, 1000, 1000, 1000, 90, 10, out int cg3, out _, out _, out _, out _, out _, out _, out _),
            });
            Assert.Equal(new[] { 7, 7, 7 }, new[] { cg1, cg2, cg3 });
        }

        [Fact]
        public void ReconnectsAfterADriverErrorInSetupOrWrite()
        {
            var massCal = new ProgrammingDLL();
            massCal.Initialisation(_ => { }, _ => { }, _ => { });
            // Setting the baud rate fails once the device is open; the next tick connects.
            FTD2XX_NET.FTDI.FailNext = true;
            Assert.Equal(FTDI_Interface.FTDI_Info.CLOSED, massCal.TimerEvent());
            Assert.Equal(FTDI_Interface.FTDI_Info.OK, massCal.TimerEvent());
            // A write fails once; the next tick connects again and commands go through.
            FTD2XX_NET.FTDI.FailNext = true;
            Assert.True(massCal.SetChannel(1));
            Assert.Equal(FTDI_Interface.FTDI_Info.OK, massCal.TimerEvent());
            Assert.False(massCal.SetChannel(1));
        }

        [Fact]
        public void ReportsACommandTheBoardRefusesAsFailure()
        {
            var massCal = Connect();
            massCal.SetDevice(Device.RAA2S4251B);
            // The shadow holds words 0x00 to 0x39 only.
            Assert.True(((RAA2S4251B)massCal.DeviceUnderTest).ReadShadowWord(0x3A, out ushort value));
            Assert.Equal(0, value);
        }
    }
}
