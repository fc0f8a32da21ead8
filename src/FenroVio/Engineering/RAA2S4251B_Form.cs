using FenroVio.DeviceProgramming.Devices;
using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// The RAA2S4251B's configuration as the hex image of its map: 232 characters, the 116 bytes of
    /// the map's 58 words.
    /// </summary>
    public class RAA2S4251B_Form : ConfigurationImage_Form
    {
        public RAA2S4251B_Form() : base(Device.RAA2S4251B, 232)
        {
            Name = "RAA2S4251B_Form";
            Text = "RAA2S4251B Configuration Tool";
        }

        protected override byte[] ConfigurationImage()
        {
            return MassCal.RAA2S4251B_EEPROMMAP.toArray8bit();
        }

        protected override void SetConfigurationImage(byte[] image)
        {
            MassCal.RAA2S4251B_EEPROMMAP.setFromArray8bit(image);
        }

        /// <summary>
        /// WriteEEPROM fills only the shadow registers, so they are then copied to the chip's
        /// non-volatile memory.
        /// </summary>
        protected override bool KeepWrittenConfiguration()
        {
            return ((RAA2S4251B)MassCal.DeviceUnderTest).CopyShadowToNVM();
        }
    }
}
