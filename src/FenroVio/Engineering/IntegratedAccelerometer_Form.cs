using System.Linq;

using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// The integrated accelerometer's configuration as the hex image of its map: the map's 39
    /// internal bytes followed by its 17 accelerometer register bytes, 112 characters.
    /// </summary>
    public class IntegratedAccelerometer_Form : ConfigurationImage_Form
    {
        public IntegratedAccelerometer_Form() : base(Device.PN004_INTACC, 112)
        {
            Name = "IntegratedAccelerometer_Form";
            Text = "Integrated Accelerometer Configuration Tool";
        }

        protected override byte[] ConfigurationImage()
        {
            return MassCal.INTACC_EEPROMMAP.Internal_toArray8bit().Concat(MassCal.INTACC_EEPROMMAP.Accel_toArray8bit()).ToArray();
        }

        /// <summary>
        /// The internal part gets exactly its 39 bytes, because a 40th would be taken as
        /// ChipDevice.
        /// </summary>
        protected override void SetConfigurationImage(byte[] image)
        {
            MassCal.INTACC_EEPROMMAP.Internal_setFromArray8bit(image.Take(39).ToArray());
            MassCal.INTACC_EEPROMMAP.Accel_setFromArray8bit(image.Skip(39).ToArray());
        }
    }
}
