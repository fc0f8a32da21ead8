using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// The ZSSC3240's configuration as the hex image of its map: 216 characters, the 108 bytes of the
    /// map's 54 words. The chip keeps its serial number (words 0 and 1) and words 34 and 35;
    /// WriteEEPROM writes the rest and has the chip recompute its checksum, which the read-back shows.
    /// </summary>
    public class ZSSC3240_Form : ConfigurationImage_Form
    {
        public ZSSC3240_Form() : base(Device.ZSSC3240, 216)
        {
            Name = "ZSSC3240_Form";
            Text = "ZSSC3240 Configuration Tool";
        }

        protected override byte[] ConfigurationImage()
        {
            return MassCal.ZSSC3240_EEPROMMAP.toArray8bit();
        }

        protected override void SetConfigurationImage(byte[] image)
        {
            MassCal.ZSSC3240_EEPROMMAP.setFromArray8bit(image);
        }
    }
}
