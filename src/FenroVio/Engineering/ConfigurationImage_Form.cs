using System;
using System.Windows.Forms;

using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    /// <summary>
    /// A screen that reads and writes a chip's configuration as the hex image of its map, which the
    /// user can edit before writing, and saves or loads it as a text file. Each chip's screen says
    /// which chip it selects, how long the image's hex is, and how the image is taken from and put
    /// into the map.
    /// </summary>
    public abstract partial class ConfigurationImage_Form : Form
    {
        protected Main MainFormControl;
        protected ProgrammingDLL MassCal;
        private FenroVio.Top_Level.MassCalControl MassCalibratorControls = new FenroVio.Top_Level.MassCalControl();
        private readonly Device Chip;
        private readonly int HexLength;

        protected ConfigurationImage_Form(Device chip, int hexLength)
        {
            InitializeComponent();
            Chip = chip;
            HexLength = hexLength;
        }

        protected abstract byte[] ConfigurationImage();

        protected abstract void SetConfigurationImage(byte[] image);

        /// <summary>
        /// Runs after WriteEEPROM, for a chip whose written registers must then be kept; returns true
        /// on failure.
        /// </summary>
        protected virtual bool KeepWrittenConfiguration()
        {
            return false;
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
                    MassCal.SetDevice(Chip);
                    ShowConfiguration();
                }
            };
        }

        private void ShowConfiguration()
        {
            Configuration_TextBox.Text = MainFormControl.ByteArrayToHexString(ConfigurationImage());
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
            if (await MassCal.WriteEEPROM() || KeepWrittenConfiguration())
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
            if (MainFormControl.loadHexString(HexLength, out byte[] loadedHex)) return;
            SetConfigurationImage(loadedHex);
            ShowConfiguration();
        }
    }
}
