using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FenroVio.Tests
{
    /// <summary>The RAA2S4251B, ZSSC3240 and integrated accelerometer screens.</summary>
    [Collection("Programmer board")]
    public class EngineeringScreensTests
    {
        /// <summary>
        /// Text that is not hex is refused; an edited word goes to the chip, which keeps it through a
        /// power cycle; the configuration is saved to a file and another one loaded from it. The word
        /// edited is a whole 16-bit register; ZSSC3240's last word is the checksum its chip
        /// recomputes, so the read-back is compared before it.
        /// </summary>
        [Theory]
        [InlineData("RAA2S4251B_Form", 0x22, 232)]
        [InlineData("ZSSC3240_Form", 5, 212)]
        [InlineData("IntegratedAccelerometer_Form", 3, 112)]
        public void WriteReadBackSaveAndLoadTheConfiguration(string name, int word, int compared)
        {
            Form screen = FormDriver.Show(name);
            var box = FormDriver.Find<TextBox>(screen, "Configuration_TextBox");
            var read = FormDriver.Find<Button>(screen, "EEPROMRead_Button");
            var write = FormDriver.Find<Button>(screen, "EEPROMWrite_Button");

            FormDriver.Ui(() => box.Text = "Z0");
            FormDriver.Click(write);
            Assert.Equal("Invalid Hex String Format", FormDriver.AnswerMessageBox());

            FormDriver.Ui(() => box.Text = "");
            FormDriver.Click(read);
            FormDriver.WaitFor(() => box.Text != "");
            string edited = FormDriver.Ui(() => box.Text).Remove(word * 4, 4).Insert(word * 4, "A53C");
            // Write reads back, so the box fills again once it is done.
            FormDriver.Ui(() => { box.Text = edited; write.PerformClick(); box.Text = ""; });
            FormDriver.WaitFor(() => box.Text != "");
            // Measure powers the chip off and on, so only what it keeps is read back.
            var measure = FormDriver.Find<RadioButton>(screen, "Measure_RadioButton");
            var program = FormDriver.Find<RadioButton>(screen, "Program_RadioButton");
            FormDriver.Ui(() => { measure.Checked = true; program.Checked = true; box.Text = ""; });
            FormDriver.Click(read);
            FormDriver.WaitFor(() => box.Text != "");
            Assert.Equal(edited.Substring(0, compared), FormDriver.Ui(() => box.Text).Substring(0, compared));

            string file = Path.Combine(FormDriver.Folder, name + ".txt");
            FormDriver.Click(FormDriver.Find<Button>(screen, "SaveConfiguration_Button"));
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));
            Assert.Equal(FormDriver.Ui(() => box.Text), File.ReadAllText(file));

            string other = File.ReadAllText(file).Remove(word * 4, 4).Insert(word * 4, "5AC3");
            File.WriteAllText(file, other);
            FormDriver.Click(FormDriver.Find<Button>(screen, "LoadConfiguration_Button"));
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => box.Text == other);
        }
    }
}
