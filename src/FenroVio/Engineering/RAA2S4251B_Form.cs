using System;
using System.Windows.Forms;

using FenroVio.DeviceProgramming.Devices;
using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// Reads and writes the RAA2S4251B configuration as the hex image of its map, which the user
    /// can edit before writing, and saves or loads it as a text file.
    /// </summary>
    public partial class RAA2S4251B_Form : Form
    {
        Main MainFormControl;
        ProgrammingDLL MassCal;
        private FenroVio.Top_Level.MassCalControl MassCalibratorControls = new FenroVio.Top_Level.MassCalControl();

        public RAA2S4251B_Form()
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
                    MassCal.SetDevice(Device.RAA2S4251B);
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
                MassCal.RAA2S4251B_EEPROMMAP.setFromArray8bit(MainFormControl.HexStringToByteArray(Configuration_TextBox.Text));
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
        /// WriteEEPROM fills only the shadow registers, so they are then copied to the chip's
        /// non-volatile memory. The read-back shows what the chip now holds.
        /// </summary>
        private async void EEPROMWrite_Button_Click(object sender, EventArgs e)
        {
            if (ConfigurationFromTextBox()) return;
            if (await MassCal.WriteEEPROM() || ((RAA2S4251B)MassCal.DeviceUnderTest).CopyShadowToNVM())
            {
                MassCal.AmpErr();
                return;
            }
            EEPROMRead_Button_Click(this, EventArgs.Empty);
        }

        private void SaveConfiguration_Button_Click(object sender, EventArgs e)
        {
            if (ConfigurationFromTextBox()) return;
            MainFormControl.saveHexString(MassCal.RAA2S4251B_EEPROMMAP.toArray8bit());
        }

        private void LoadConfiguration_Button_Click(object sender, EventArgs e)
        {
            // 232 characters are the 116 bytes of the map's 58 words.
            if (MainFormControl.loadHexString(232, out byte[] loadedHex)) return;
            MassCal.RAA2S4251B_EEPROMMAP.setFromArray8bit(loadedHex);
            Configuration_TextBox.Text = MassCal.DeviceUnderTest.FormatDeviceConfigurationAsString();
        }
    }
}
