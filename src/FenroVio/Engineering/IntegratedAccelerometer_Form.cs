using System;
using System.Linq;
using System.Windows.Forms;

using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// Reads and writes the integrated accelerometer's configuration as the hex image of its map,
    /// which the user can edit before writing, and saves or loads it as a text file. The image is
    /// the map's 39 internal bytes followed by its 17 accelerometer register bytes.
    /// </summary>
    public partial class IntegratedAccelerometer_Form : Form
    {
        Main MainFormControl;
        ProgrammingDLL MassCal;
        private FenroVio.Top_Level.MassCalControl MassCalibratorControls = new FenroVio.Top_Level.MassCalControl();

        public IntegratedAccelerometer_Form()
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
                    MassCal.SetDevice(Device.PN004_INTACC);
                    ShowConfiguration();
                }
            };
        }

        private byte[] ConfigurationImage()
        {
            return MassCal.INTACC_EEPROMMAP.Internal_toArray8bit().Concat(MassCal.INTACC_EEPROMMAP.Accel_toArray8bit()).ToArray();
        }

        private void ShowConfiguration()
        {
            Configuration_TextBox.Text = MainFormControl.ByteArrayToHexString(ConfigurationImage());
        }

        /// <summary>
        /// The internal part gets exactly its 39 bytes, because a 40th would be taken as
        /// ChipDevice.
        /// </summary>
        private void SetConfigurationImage(byte[] image)
        {
            MassCal.INTACC_EEPROMMAP.Internal_setFromArray8bit(image.Take(39).ToArray());
            MassCal.INTACC_EEPROMMAP.Accel_setFromArray8bit(image.Skip(39).ToArray());
        }

        /// <summary>
        /// Takes the edited hex into the map. Returns true, after telling the user, when the text
        /// is not hex for at least the whole map.
        /// </summary>
        private bool ConfigurationFromTextBox()
        {
            try
            {
                SetConfigurationImage(MainFormControl.HexStringToByteArray(Configuration_TextBox.Text));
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
            ShowConfiguration();
        }

        /// <summary>
        /// The read-back shows what the chip now holds.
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
            MainFormControl.saveHexString(ConfigurationImage());
        }

        private void LoadConfiguration_Button_Click(object sender, EventArgs e)
        {
            // 112 characters are the 56 bytes of the image.
            if (MainFormControl.loadHexString(112, out byte[] loadedHex)) return;
            SetConfigurationImage(loadedHex);
            ShowConfiguration();
        }
    }
}
