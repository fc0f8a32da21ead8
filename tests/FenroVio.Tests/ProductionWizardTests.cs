/*
 * Drives the production wizard through its forms as a user would: setting a production
 * configuration on the programmer settings screen, opening the wizard on device selection,
 * choosing an amplifier, and programming the AFE with a gain. It then takes calibration points by
 * clicking the chart, calibrates, and checks the chip's EEPROM words through the library. The
 * helpers follow that order: OpenWizard comes before ChooseAmplifier, which leads to ProgramAfe,
 * and TakePoint clicks on the calibration page that ProgramAfe returns. Config fills a
 * configuration with a known byte pattern, and Word reads it back as the big-endian words the
 * EEPROM maps return, so a register can be compared with the byte pair it came from.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using FenroVio.DeviceProgramming.Devices;
using FenroVio.ProductionWizard.ProductionWizard_ChildForms;
using FenroVio.Top_Level;
using PN034_ProgrammingDLL;
using Xunit;
using static FenroVio.Tests.FormDriver;

// The program's async methods do their work in Task.Run; the tests wait for them.
#pragma warning disable xUnit1031

namespace FenroVio.Tests
{
    /// <summary>
    /// The production wizard as the program joins it: the main window's wizard screen with its device
    /// selection, AFE and calibration pages, the production configurations set on the programmer
    /// settings screen, on the stand-in board.
    /// </summary>
    [Collection("Programmer board")]
    public class ProductionWizardTests
    {
        /// <summary>Sets an amplifier's production configuration on the programmer settings screen.</summary>
        static void SetProductionConfig(string button, byte[] config)
        {
            Form settings = Show("ProgrammerSettings_Form");
            string file = Path.Combine(Folder, "production.txt");
            // The file holds the bytes as one hex string without separators, two characters per
            // byte.
            File.WriteAllText(file, BitConverter.ToString(config).Replace("-", ""));
            Click(Find<Button>(settings, button));
            // The button opens a file dialog, which is answered with the file just written.
            AnswerFileDialog(file);
        }

        /// <summary>
        /// Byte i is i × 7 + 3 truncated to 8 bits, so neighbouring bytes differ: 3, 10, 17, and so
        /// on, with byte 37 being 262 − 256 = 6.
        /// </summary>
        static byte[] Config(int length) => Enumerable.Range(0, length).Select(i => (byte)(i * 7 + 3)).ToArray();

        /// <summary>
        /// Big-endian pair: word 2 is bytes 4 and 5 (31 and 38), giving 31 × 256 + 38 = 7974.
        /// </summary>
        static ushort Word(byte[] config, int word) => (ushort)(config[2 * word] << 8 | config[2 * word + 1]);

        /// <summary>The wizard back on its device selection page, the programmer connected.</summary>
        static ProductionWizard_Form OpenWizard()
        {
            var wizard = (ProductionWizard_Form)Show("ProductionWizard_Form");
            // Back is pressed until the device selection page shows, whichever page an earlier
            // test left the wizard on.
            while (Ui(() => wizard.CurrentWizardPage) != ProductionWizard_Form.WizardPage_Enum.DeviceSelection)
                Ui(() => Find<Button>(FormDriver.Main, "BackButton").PerformClick());
            // Waits until the selection page reports the programmer before any amplifier button is
            // used.
            WaitFor(() => Find<Button>(wizard.Stored_PW_DeviceSelection_Form, "ProgrammerStatus_Button").Text == "Programmer Connected");
            return wizard;
        }

        /// <summary>
        /// Returns the single visible page of type T in the wizard panel, or null when none is
        /// visible; SingleOrDefault throws if two are visible.
        /// </summary>
        static T Page<T>(ProductionWizard_Form wizard) where T : Form =>
            Ui(() => Find<Panel>(wizard, "Wizard_Panel").Controls.OfType<T>().SingleOrDefault(page => page.Visible));

        /// <summary>Chooses an amplifier, starting a new calibration, and gives the AFE page.</summary>
        static PW_AFE_Form ChooseAmplifier(ProductionWizard_Form wizard, string button)
        {
            Click(Find<Button>(wizard.Stored_PW_DeviceSelection_Form, button));
            Form box = null;
            // The amplifier button asks its question in a modal message box, found here by its
            // type name.
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name == "MessageBoxForm")) != null);
            // Answering No starts a new calibration and leads on to the AFE page. The ampersand is
            // stripped because it marks the button's mnemonic.
            Ui(() => box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "No").PerformClick());
            WaitFor(() => Page<PW_AFE_Form>(wizard) != null);
            return Page<PW_AFE_Form>(wizard);
        }

        /// <summary>Programs the AFE with a gain and gives the calibration page once it has read the chip.</summary>
        static PW_Calibration_Form ProgramAfe(ProductionWizard_Form wizard, PW_AFE_Form afe, int gain)
        {
            // The gain is chosen by its index in the combo box, the same index that
            // SetPGAGainRegistersFromSelectedIndex takes in the IUA test.
            Ui(() => Find<ComboBox>(afe, "Gain_ComboBox").SelectedIndex = gain);
            Click(Find<Button>(afe, "Program_Button"));
            // The calibration page appearing is not enough; a non-empty serial number shows that
            // the chip has been read.
            WaitFor(() => Page<PW_Calibration_Form>(wizard) is PW_Calibration_Form page && Find<TextBox>(page, "SerialNumber_TextBox").Text != "");
            return Page<PW_Calibration_Form>(wizard);
        }

        /// <summary>Clicks a point of the chart, the board reading that bridge, and waits for its capture.</summary>
        static void TakePoint(Chart chart, int index, int bridge)
        {
            // Before the click, the board is set to return this bridge reading with a fixed
            // temperature reading of 2000000.
            Readings(bridge, temperature: 2000000);
            DataPoint point = Ui(() =>
            {
                DataPoint clicked = chart.Series.FindByName("CalPoints").Points[index];
                ChartArea area = chart.ChartAreas[0];
                // The point's value coordinates are converted to pixels of the first chart area,
                // so the click lands on that point.
                var click = new MouseEventArgs(MouseButtons.Left, 1, (int)area.AxisX.ValueToPixelPosition(clicked.XValue),
                    (int)area.AxisY.ValueToPixelPosition(clicked.YValues[0]), 0);
                // OnMouseClick is protected, so it is invoked by reflection to raise the chart's
                // click handling.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { click });
                return clicked;
            });
            // The capture is complete once the point's label shows the bridge reading.
            WaitFor(() => point.Label == bridge.ToString());
        }

        [Fact]
        public void CalibratesAnIuaThroughTheWizardSavesLoadsAndStartsAgainOnAnotherChannel()
        {
            ProgrammingDLL board = ProgrammerTests.Connect();
            // SetChannel and writeSerialNo return false on success. Serial 3333 is written on
            // channel 3 so that the later switch to channel 3 can be recognised by it.
            Assert.False(board.SetChannel(3));
            board.SetDevice(Device.ZSSC3240);
            Assert.False(board.writeSerialNo(3333).GetAwaiter().GetResult());
            // 108 bytes is the length of the default configuration for this device, shown as 216
            // hex characters on the settings screen.
            byte[] config = Config(108);
            SetProductionConfig("ZSSC3240_DefaultConfig_Button", config);

            ProductionWizard_Form wizard = OpenWizard();
            // The wizard works on channel 2, which leaves channel 3 with its serial number.
            Ui(() => Find<NumericUpDown>(wizard.Stored_PW_DeviceSelection_Form, "ChannelNumber_NumericControl").Value = 2);
            Assert.Equal(2, FormDriver.Main.MassCal.ChannelID);
            PW_Calibration_Form calibration = ProgramAfe(wizard, ChooseAmplifier(wizard, "IUA_Button"), gain: 10);

            // The calibration page has read the chip back: the production configuration, with the
            // chosen gain in the two PGA stages of the bridge measurement.
            ushort[] words = Ui(() => FormDriver.Main.MassCal.ZSSC3240_EEPROMMAP.toArray16bit());
            Assert.Equal(Word(config, 2), words[2]);
            new ZSSC3240(null).SetPGAGainRegistersFromSelectedIndex(10, out byte stage1, out byte stage2);
            // Word 20 keeps the configuration's upper bits, and its low seven bits are replaced by
            // stage2 shifted left four OR stage1, which is gain index 10 split over both PGA
            // stages.
            Assert.Equal((ushort)(Word(config, 20) & ~0x7F | stage2 << 4 | stage1), words[20]);

            var chart = Find<Chart>(calibration, "CalPoints_Chart");
            TakePoint(chart, 0, bridge: 1000000);
            TakePoint(chart, 1, bridge: 5000000);
            Click(Find<Button>(calibration, "Calibrate_Button"));
            // Calibrating ends with the library switched to a voltage output.
            WaitFor(() => FormDriver.Main.MassCal.deviceType == DeviceType.Voltage);
            // The chip outputs 10 % and 90 % of its span (0.5 V and 4.5 V of 5 V) at the two readings.
            Assert.False(FormDriver.Main.MassCal.ReadEEPROM().GetAwaiter().GetResult());
            ZSSC3240_EEPROM_MAP chip = FormDriver.Main.MassCal.ZSSC3240_EEPROMMAP;
            // Gain_S spans two registers, with the high part in GainOffset_MSB. 80 % of 65536
            // codes over Δx = 4000000 / 2^23 ≈ 0.4768 gives 52428.8 × 2^23 / 4000000 ≈ 109951.16,
            // which is stored as 109951.
            Assert.Equal(109951u, chip.GainOffset_MSB.Gain_S << 16 | chip.Gain_S.Value);

            string file = Path.Combine(Folder, "calibration.xml");
            Click(Find<Button>(calibration, "SaveCalibration_Button"));
            AnswerFileDialog(file);
            // The second captured reading is saved as P4T1, and waiting for its text ensures the
            // file has been written out.
            WaitFor(() => File.Exists(file) && File.ReadAllText(file).Contains("<P4T1>5000000</P4T1>"));
            var mainType = Find<ComboBox>(calibration, "MainType_ComboBox");
            // The main type is changed first, so the load can be seen setting it back to index 0.
            Ui(() => mainType.SelectedIndex = 1);
            Click(Find<Button>(calibration, "Load_Calibration_Button"));
            AnswerFileDialog(file);
            WaitFor(() => mainType.SelectedIndex == 0);
            Assert.Equal("5000000", Ui(() => chart.Series.FindByName("CalPoints").Points[1].Label));

            Click(Find<Button>(calibration, "StartNewCalibration_Button"));
            Form dialog = null;
            // Starting a new calibration asks for the channel in a NewChannelDialog.
            WaitFor(() => (dialog = Application.OpenForms.OfType<NewChannelDialog>().FirstOrDefault()) != null);
            Ui(() => Find<NumericUpDown>(dialog, "Channel_NumericControl").Value = 3);
            Ui(() => Find<Button>(dialog, "OK_Button").PerformClick());
            // Serial 3333 can only come from the chip on channel 3 that was written at the start.
            WaitFor(() => Find<TextBox>(calibration, "SerialNumber_TextBox").Text == "3333");
            Assert.Equal("3", Find<TextBox>(calibration, "CurrentChannel_Textbox").Text);
            // The new calibration goes on to read the chip's settings.
            WaitFor(() => FormDriver.Main.CurrentOperation == "Successfully read EEPROM");
        }

        [Fact]
        public void ContinuesAThirdOrderIpaCalibrationFromItsFileAndCalibrates()
        {
            ProductionWizard_Form wizard = OpenWizard();
            string file = Path.Combine(Folder, "third-order.xml");
            // The file holds only the four temperature-1 readings and the third-order type; every
            // other field keeps its default.
            var saved = new PW_Calibration_Form.CalibrationUtility { P1T1 = 100000, P2T1 = 400000, P3T1 = 700000, P4T1 = 1100000,
                MainCalType = PW_Calibration_Form.CalibrationUtility.MainCalibrationType_Enum.NL3 };
            using (var stream = File.Create(file))
                new XmlSerializer(saved.GetType()).Serialize(stream, saved);

            Click(Find<Button>(wizard.Stored_PW_DeviceSelection_Form, "IPA_Button"));
            // After this question, the answer leads to a file dialog for the saved calibration.
            Assert.Equal("Continue Existing Calibration?", AnswerMessageBox());
            AnswerFileDialog(file);
            // The page has read the chip, as a user sees by its serial number, before Calibrate is clicked.
            WaitFor(() => Page<PW_Calibration_Form>(wizard) is PW_Calibration_Form page && Find<ComboBox>(page, "MainType_ComboBox").SelectedIndex >= 0
                && Find<TextBox>(page, "SerialNumber_TextBox").Text != "");
            PW_Calibration_Form calibration = Page<PW_Calibration_Form>(wizard);
            // The page takes 3RD ORDER from the file, with no temperature calibration and a 0 V to
            // 5 V output.
            Assert.Equal(("3RD ORDER", "NONE", "Voltage (0V to 5V)"), Ui(() => (Find<ComboBox>(calibration, "MainType_ComboBox").Text,
                Find<ComboBox>(calibration, "TempType_ComboBox").Text, Find<ComboBox>(calibration, "OutputType_ComboBox").Text)));
            // The chart points are labelled with the loaded readings in order, P1T1 to P4T1.
            Assert.Equal(new[] { "100000", "400000", "700000", "1100000" },
                Ui(() => Find<Chart>(calibration, "CalPoints_Chart").Series.FindByName("CalPoints").Points.Select(p => p.Label).ToArray()));

            Click(Find<Button>(calibration, "Calibrate_Button"));
            WaitFor(() => FormDriver.Main.MassCal.deviceType == DeviceType.Voltage);
        }

        [Fact]
        public void ContinuingFromAMalformedCalibrationFileShowsAnErrorAndReleasesTheFile()
        {
            ProductionWizard_Form wizard = OpenWizard();
            string file = Path.Combine(Folder, "malformed.xml");
            // The root element is never closed, so deserialising the file fails.
            File.WriteAllText(file, "<CalibrationUtility><P1T1>100000</P1T1>");

            Click(Find<Button>(wizard.Stored_PW_DeviceSelection_Form, "IPA_Button"));
            Assert.Equal("Continue Existing Calibration?", AnswerMessageBox());
            AnswerFileDialog(file);
            // The failed load is reported in a message box rather than as an exception.
            Assert.Equal("Failed to load calibration data. Please ensure that the file holds a saved calibration.", AnswerMessageBox());
            // The file is closed again: it can be overwritten.
            File.WriteAllText(file, "");
        }

        [Fact]
        public void AfeProgramsTheIpaConfigurationWithItsGainIntoNvmAndOffersTheGainAgain()
        {
            // 116 bytes is the length of the IPA configuration, shown as 232 hex characters on the
            // settings screen.
            byte[] config = Config(116);
            SetProductionConfig("IPA_DefaultConfig_Button", config);
            ProductionWizard_Form wizard = OpenWizard();
            PW_AFE_Form afe = ChooseAmplifier(wizard, "IPA_Button");
            // The IPA gain list offers 32 entries.
            Assert.Equal(32, Ui(() => Find<ComboBox>(afe, "Gain_ComboBox").Items.Count));
            ProgramAfe(wizard, afe, gain: 5);

            // Power cycling reloads the shadow registers from NVM.
            Assert.False(FormDriver.Main.MassCal.SetDeviceType(4, true));
            // Reading after the power cycle shows what the AFE stored in NVM rather than what
            // remained in the shadow registers.
            Assert.False(FormDriver.Main.MassCal.ReadEEPROM().GetAwaiter().GetResult());
            ushort[] words = FormDriver.Main.MassCal.RAA2S4251B_EEPROMMAP.toArray16bit();
            Assert.Equal(Word(config, 1), words[1]);
            // Word 5 keeps every bit except bits 1 to 5 (mask 0x3E), which hold the gain index
            // shifted left one: 5 << 1 = 0x0A.
            Assert.Equal((ushort)(Word(config, 5) & ~0x3E | 5 << 1), words[5]);

            Ui(() => Find<Button>(FormDriver.Main, "BackButton").PerformClick());
            // Going back shows the same AFE page instance, and it still holds the chosen gain.
            Assert.Same(afe, Page<PW_AFE_Form>(wizard));
            Assert.Equal(5, Ui(() => Find<ComboBox>(afe, "Gain_ComboBox").SelectedIndex));
        }
    }
}
