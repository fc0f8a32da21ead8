/*
 * Checks the program shell through its windows. This covers the title and status at start, and
 * each engineering-tools menu button opening the screen named by its Tag and returning through
 * Back and Main Menu. It also covers the starting channel and default configurations on the
 * programmer settings screen, the debugging window, the trace window with its pause and log file,
 * and the surface plot. Every test works on the single main window that FormDriver holds, and each
 * test hides or closes the extra windows it opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenroVio.SurfacePlot;
using OpenControls.Wpf.SurfacePlot;
using Xunit;

namespace FenroVio.Tests
{
    /// <summary>The program as a whole: its start, its menu, and the windows that serve every screen.</summary>
    [Collection("Programmer board")]
    public class ProgramTests
    {
        [Fact]
        public void StartsOnTheMenuWithItsVersionAndTheProgrammerConnected()
        {
            Main main = FormDriver.Main;

            // These are compared with the values FormDriver kept from the start, because the main
            // title changes with each screen shown.
            Assert.Equal("Calibration Tools: Engineering Tools", FormDriver.TitleAtStart);
            Assert.Equal("Programmer connected", FormDriver.OperationAtStart);
            // The label shows the same version string that the trace log writes at its start.
            Assert.Equal(MelriTo.SVNVersionDetails.VersionString, FormDriver.Ui(() => main.Controls.Find("VersionNumber_Label", true).Single().Text));
        }

        [Fact]
        public void EachMenuButtonShowsItsScreenAndMainMenuAndBackReturn()
        {
            Form menu = FormDriver.Show("EngineeringTools");
            // Only buttons whose Tag is a string lead to screens, and that Tag must equal the
            // screen's Name.
            Button[] buttons = FormDriver.Ui(() => menu.Controls.OfType<Button>().Where(b => b.Tag is string).ToArray());
            Assert.Equal(7, buttons.Length);

            foreach (Button button in buttons)
            {
                FormDriver.Ui(() => button.PerformClick());
                // After a menu click, exactly one of the main window's active forms is visible.
                Form screen = FormDriver.Ui(() => FormDriver.Main.ActiveForms.Single(f => f.Visible));
                Assert.Equal(button.Tag, screen.Name);
                // The main title follows the shown screen, prefixed with the program's name.
                Assert.Equal("Calibration Tools: " + screen.Text, FormDriver.Ui(() => FormDriver.Main.Text));

                // Back must return to the menu from every screen.
                FormDriver.Ui(() => FormDriver.Find<Button>(FormDriver.Main, "BackButton").PerformClick());
                Assert.True(FormDriver.Ui(() => menu.Visible));
            }

            // Main Menu is checked once, from the first screen.
            FormDriver.Ui(() => buttons[0].PerformClick());
            FormDriver.Ui(() => FormDriver.Find<Button>(FormDriver.Main, "MainMenu").PerformClick());
            Assert.True(FormDriver.Ui(() => menu.Visible));
        }

        [Fact]
        public void ProgrammerSettingsWriteAndReadTheStartingChannelAndSetTheDefaultConfiguration()
        {
            Form settings = FormDriver.Show("ProgrammerSettings_Form");
            var channel = FormDriver.Find<NumericUpDown>(settings, "StartingChannel_NumericControl");
            FormDriver.Ui(() => channel.Value = 9);
            FormDriver.Ui(() => FormDriver.Find<Button>(settings, "SetStartingChannel_Button").PerformClick());
            // The field is set to 1 before reading, so the 9 can only come back from the board.
            FormDriver.Ui(() => channel.Value = 1);
            FormDriver.Ui(() => FormDriver.Find<Button>(settings, "ReadStartingChannel_Button").PerformClick());
            Assert.Equal(9, FormDriver.Ui(() => channel.Value));

            // Lengths count hex characters: 216 for 108 bytes and 232 for 116 bytes, the
            // configuration sizes the wizard tests load.
            foreach (var (button, box, length) in new[] { ("ZSSC3240_DefaultConfig_Button", "ZSSC3240_DefaultConfig_TextBox", 216), ("IPA_DefaultConfig_Button", "IPA_DefaultConfig_TextBox", 232) })
            {
                var defaultConfig = FormDriver.Find<TextBox>(settings, box);
                string shown = FormDriver.Ui(() => defaultConfig.Text);
                // Another configuration, then the one shown (as long as the button takes it) again.
                foreach (string config in new[] { new string('0', length), shown.Substring(0, length) })
                {
                    string file = Path.Combine(FormDriver.Folder, "config.txt");
                    File.WriteAllText(file, config);
                    FormDriver.Click(FormDriver.Find<Button>(settings, button));
                    FormDriver.AnswerFileDialog(file);
                    // The text box shows a configuration once the file has been read.
                    FormDriver.WaitFor(() => defaultConfig.Text == config);
                }
            }
        }

        [Fact]
        public void DebuggingOptionsBombardFlushAndSetTheStartingChannelAndShowTheConnection()
        {
            Main main = FormDriver.Main;
            Form debug = main.debug;
            FormDriver.Ui(() => FormDriver.Find<Button>(main, "ShowDebug_Button").PerformClick());
            // The connection checkbox is waited for before any debugging button is used.
            FormDriver.WaitFor(() => main.debug.MassCalibratorConnected_CheckBox.Checked);

            FormDriver.Ui(() => FormDriver.Find<Button>(debug, "BombardComms_Button").PerformClick());
            // Bombarding the link must leave the failures box empty.
            Assert.Equal("", FormDriver.Ui(() => FormDriver.Find<TextBox>(debug, "CommsFailures_TextBox").Text));
            FormDriver.Ui(() => FormDriver.Find<Button>(debug, "Flush_Comms_Button").PerformClick());

            var channel = FormDriver.Find<NumericUpDown>(debug, "StartingChannel_NumericControl");
            FormDriver.Ui(() => channel.Value = 17);
            FormDriver.Ui(() => FormDriver.Find<Button>(debug, "SetStartingChannel_Button").PerformClick());
            // As on the settings screen, the field is reset to 1 before reading, so 17 must come
            // back from the board.
            FormDriver.Ui(() => channel.Value = 1);
            FormDriver.Ui(() => FormDriver.Find<Button>(debug, "ReadStartingChannel_Button").PerformClick());
            Assert.Equal(17, FormDriver.Ui(() => channel.Value));
            FormDriver.Ui(() => debug.Hide());
        }

        [Fact]
        public void TraceWindowShowsTextClearsPausesAndLogsToFile()
        {
            ZalreVia.TraceOutput trace = FormDriver.Main.DebugTrace;
            FormDriver.Ui(() => FormDriver.Find<Button>(FormDriver.Main, "ShowDebug_Button").PerformClick());
            var output = FormDriver.Find<RichTextBox>(trace, "DataOutput");
            var pause = FormDriver.Find<CheckBox>(trace, "PauseButton");
            var log = FormDriver.Find<CheckBox>(trace, "LogEnable");

            // When unpaused, appended text shows in the window.
            FormDriver.Ui(() => pause.Checked = false);
            trace.AppendText("first line\n");
            Assert.Contains("first line", FormDriver.Ui(() => output.Text));
            FormDriver.Ui(() => FormDriver.Find<Button>(trace, "ClearButton").PerformClick());
            Assert.Equal("", FormDriver.Ui(() => output.Text));

            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // CreateDirectory does nothing when the folder already exists; the log file is written
            // to the desktop.
            Directory.CreateDirectory(desktop);
            FormDriver.Ui(() => { pause.Checked = true; log.Checked = true; });
            // While paused, the text stays out of the window but is still written to the log.
            trace.AppendText("while paused\n");
            FormDriver.Ui(() => log.Checked = false);
            Assert.Equal("", FormDriver.Ui(() => output.Text));
            // The log is read only after logging has been switched off.
            string logged = File.ReadAllText(Path.Combine(desktop, "SoftwareLog.dat"));
            // The log begins with the software version.
            Assert.Contains("Software Version: " + MelriTo.SVNVersionDetails.VersionString, logged);
            // Each appended text is followed by a line ending in the file.
            Assert.EndsWith("while paused\n" + Environment.NewLine, logged);
            FormDriver.Ui(() => { trace.Hide(); FormDriver.Main.debug.Hide(); });
        }

        [Fact]
        public void SurfacePlotHandsItsDataToThePlot()
        {
            Form menu = FormDriver.Show("EngineeringTools");
            FormDriver.Ui(() => FormDriver.Find<Button>(menu, "SurfacePlot_Button").PerformClick());
            Form plotForm = FormDriver.Ui(() => Application.OpenForms.OfType<SurfacePlotForm>().Last());
            FormDriver.Ui(() => FormDriver.Find<Button>(plotForm, "Activate3DView_Button").PerformClick());

            SurfacePlotControl plot = FormDriver.Ui(() => plotForm.Controls.OfType<SurfacePlotControl>().Single());
            // The control's text describes the plotted data: 50 × 50 points and the ranges of x, y
            // and z.
            Assert.Equal("Surface of 50 × 50 points: x -50…50, y -50…50, z -150…150", FormDriver.Ui(() => plot.Text));
            Assert.Equal(DockStyle.Fill, FormDriver.Ui(() => plot.Dock));
            // The plot form is closed so later tests find no extra open form.
            FormDriver.Ui(() => plotForm.Close());
        }
    }
}
