using System;
using System.Windows.Forms;

using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// Reads and writes the ZSSC3240 configuration as the hex image of its map, which the user
    /// can edit before writing, and saves or loads it as a text file.
    /// </summary>
    public partial class ZSSC3240_Form : Form
    {
        Main MainFormControl;
        ProgrammingDLL MassCal;
        private FenroVio.Top_Level.MassCalControl MassCalibratorControls = new FenroVio.Top_Level.MassCalControl();

        public ZSSC3240_Form()
        {
            InitializeComponent();
        }

        public void Initialise(Main MainForm)
        {
            MainFormControl = MainForm;
            MassCal = MainForm.MassCal;
            MassCalibratorControls.Initialise(MainForm);

            // Attach the form to the panel and 'show' it so it will appear
            MassCalibratorControls.TopLevel = false;
            MassCalibratorControls.AutoScroll = false;
            MassCalPanel.Controls.Add(MassCalibratorControls);
            MassCalibratorControls.FormBorderStyle = FormBorderStyle.None;
            MassCalibratorControls.Dock = DockStyle.Fill;
            MassCalibratorControls.Show();
            // The chip is selected again each time the screen is shown, since other screens select
            // theirs, and the box shows its map.
            VisibleChanged += (sender, e) =>
            {
                if (Visible)
                {
                    MassCal.SetDevice(Device.ZSSC3240);
                    Configuration_TextBox.Text = MassCal.DeviceUnderTest.FormatDeviceConfigurationAsString();
                }
            };
        }

        /// <summary>
        /// Takes the edited hex into the map. Returns true, after telling the user, when the text
        /// is not hex for at least the whole map.
        /// </summary>
        private bool ConfigurationFromTextBox()
        {
            try
            {
                MassCal.ZSSC3240_EEPROMMAP.setFromArray8bit(MainFormControl.HexStringToByteArray(Configuration_TextBox.Text));
                return false;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Hex String Format");
                return true;
            }
        }

        private async void EEPROMRead_Button_Click(object sender, EventArgs e)
        {
            if (await MassCal.ReadEEPROM())
            {
                MassCal.AmpErr();
                return;
            }
            Configuration_TextBox.Text = MassCal.DeviceUnderTest.FormatDeviceConfigurationAsString();
        }

        /// <summary>
        /// The chip keeps its serial number (words 0 and 1) and words 34 and 35; WriteEEPROM
        /// writes the rest and has the chip recompute its checksum, which the read-back shows.
        /// </summary>
        private async void EEPROMWrite_Button_Click(object sender, EventArgs e)
        {
            if (ConfigurationFromTextBox()) return;
            if (await MassCal.WriteEEPROM())
            {
                MassCal.AmpErr();
                return;
            }
            EEPROMRead_Button_Click(this, EventArgs.Empty);
        }

        private void SaveConfiguration_Button_Click(object sender, EventArgs e)
        {
            if (ConfigurationFromTextBox()) return;
            MainFormControl.saveHexString(MassCal.ZSSC3240_EEPROMMAP.toArray8bit());
        }

        private void LoadConfiguration_Button_Click(object sender, EventArgs e)
        {
            // 216 characters are the 108 bytes of the map's 54 words.
            if (MainFormControl.loadHexString(216, out byte[] loadedHex)) return;
            MassCal.ZSSC3240_EEPROMMAP.setFromArray8bit(loadedHex);
            Configuration_TextBox.Text = MassCal.DeviceUnderTest.FormatDeviceConfigurationAsString();
        }
    }
}
