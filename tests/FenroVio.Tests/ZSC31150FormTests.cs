/*
 * Drives the ZSC31150 form as a user would, through FormDriver, and checks what the screen shows
 * and what it writes. Set takes name–value pairs and chooses how to apply each value by its type.
 * State turns controls, or the enabled contents of group boxes, into comparable text, and
 * Registers reads the nineteen register boxes in chip order. WriteToChip writes through the board
 * on a chosen channel and waits for a unique mark in free register 3 to come back; the read, copy
 * and save tests build on it. The calibration tests turn the coefficient boxes back into numbers
 * and check the fitted output with Output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenroVio.Tests
{
    /// <summary>The ZSC31150 screen, driven as a user does, against the stand-in board.</summary>
    [Collection("Programmer board")]
    public class ZSC31150FormTests
    {
        readonly Form screen = FormDriver.Show("ZSC31150_Form");

        /// <summary>The memory words in the order of the chip and of the configuration files.</summary>
        static readonly string[] registers = { "Offset", "Gain", "NL2nd", "NL3rd", "OTC1st", "OTC2nd", "GTC1st", "GTC2nd", "Lmin", "Lmax",
            "CMVLimit", "CFGAFE", "CFGAPP", "ADJREF", "Reserved", "Signature", "FreeRegister1", "FreeRegister2", "FreeRegister3" };

        /// <summary>
        /// Two configurations that differ in every setting: voltage excitation (VDDA) with an external voltage
        /// sensor, and voltage excitation (VBR) with the internal sensor and digital output.
        /// </summary>
        static readonly object[] first = { "Span_ComboBox", 12, "XZC_ComboBox", 31, "XZCNegative_Button", "+", "BridgeSignalPolarityNeg_RadioButton", true,
            "BridgeMode_ComboBox", 2, "TemperatureSensorExternal_RadioButton", true, "TemperatureSensorType_ComboBox", 1,
            "TemperatureSensorZeroPoint_ComboBox", 6, "TemperatureSensorChannel_ComboBox", 3, "CMSHE_CheckBox", true,
            "ADCRangeShift_ComboBox", 1, "ADCBitResolution_ComboBox", 3, "ADCOrder_ComboBox", 0, "ClockDivider_CheckBox", true,
            "FreqAdjust_ComboBox", 25, "ADCAdjustSeg_ComboBox", 5, "DigitalFilterPavg_TextBox", "3", "DigitalFilterPdiff_TextBox", "5",
            "BBoost_CheckBox", true, "EEPLock_CheckBox", true, "Adjust_31P_CheckBox", true, "BSettl_CheckBox", true, "ResDM_CheckBox", true,
            "ROM_CheckBox", true, "SCCSSC_CheckBox", true, "LowerSSCLimit_CheckBox", false, "TS_CheckBox", true,
            "CMV_CheckBox", false, "DigitalOut_CheckBox", false, "Min1_TextBox", "18.184", "Max1_TextBox", "72.736" };
        /// <summary>
        /// The temperature sensor type and zero point are not listed here, so after first they keep
        /// the values first set.
        /// </summary>
        static readonly object[] second = { "Span_ComboBox", 7, "XZC_ComboBox", 0, "XZCNegative_Button", "-", "BridgeSignalPolarityPos_RadioButton", true,
            "BridgeMode_ComboBox", 0, "TemperatureSensorInternal_RadioButton", true, "TemperatureSensorChannel_ComboBox", 1, "CMSHE_CheckBox", false,
            "ADCRangeShift_ComboBox", 2, "ADCBitResolution_ComboBox", 1, "ADCOrder_ComboBox", 1, "ClockDivider_CheckBox", false,
            "FreqAdjust_ComboBox", 18, "ADCAdjustSeg_ComboBox", 0, "DigitalFilterPavg_TextBox", "0", "DigitalFilterPdiff_TextBox", "0",
            "BBoost_CheckBox", false, "EEPLock_CheckBox", false, "Adjust_31P_CheckBox", false, "BSettl_CheckBox", false, "ResDM_CheckBox", false,
            "ROM_CheckBox", false, "SCCSSC_CheckBox", false, "LowerSSCLimit_CheckBox", true, "TS_CheckBox", false,
            "CMV_CheckBox", false, "DigitalOut_CheckBox", true, "Min1_TextBox", "10", "Max1_TextBox", "90" };

        /// <summary>
        /// Static and only ever incremented, so every write in a run gets a mark not used before;
        /// the first is "101".
        /// </summary>
        static int marks = 0x100;

        /// <summary>
        /// Find searches every level below the form. Single throws unless exactly one control has
        /// the name, so a misspelt name fails the test.
        /// </summary>
        T Get<T>(string name) where T : Control => (T)screen.Controls.Find(name, true).Single();

        string Text(string name) => FormDriver.Ui(() => Get<Control>(name).Text);

        /// <summary>Sets controls in turn, as a user does: a choice by its index, a check, a text, or a button clicked until it reads the text.</summary>
        void Set(params object[] settings) => FormDriver.Ui(() =>
        {
            // Values come in name–value pairs. An odd count indexes past the end of the array.
            for (int i = 0; i < settings.Length; i += 2)
            {
                Control control = Get<Control>((string)settings[i]);
                // The order of cases matters. An int always selects a combo index, so a
                // NumericUpDown must get a decimal such as 2m. A bool goes to a CheckBox if the
                // control is one, and otherwise to a RadioButton. A string on a Button clicks it
                // only once, so it reaches the text only when one click flips it. A value of any
                // other type is ignored.
                switch (settings[i + 1])
                {
                    case int index: ((ComboBox)control).SelectedIndex = index; break;
                    case decimal value: ((NumericUpDown)control).Value = value; break;
                    case bool on when control is CheckBox box: box.Checked = on; break;
                    case bool on: ((RadioButton)control).Checked = on; break;
                    case string text when control is Button button: if (button.Text != text) button.PerformClick(); break;
                    case string text: control.Text = text; break;
                }
            }
        });

        /// <summary>What the user sees in the controls given, or in the enabled ones below the groups given.</summary>
        string State(params string[] names) => FormDriver.Ui(() => string.Join("\n", names.Select(n => Get<Control>(n))
            .SelectMany(c => c is GroupBox ? Below(c).Where(b => b.Enabled && !(b is Label || b is GroupBox)) : new[] { c })
            .Select(c => c.Name + " = " + (c is ComboBox b ? b.SelectedIndex + " " + b.Text : c is CheckBox k ? k.Checked.ToString()
                : c is RadioButton r ? r.Checked.ToString() : c is NumericUpDown u ? u.Value.ToString() : c.Text))));

        /// <summary>
        /// Depth first: each control is followed by all of its descendants, so group boxes nested
        /// in groups are searched too. State then drops labels, group boxes and disabled controls.
        /// </summary>
        static IEnumerable<Control> Below(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Below(x)));

        /// <summary>
        /// Only settings inside these six groups take part in the Settings comparisons.
        /// </summary>
        string Settings() => State("BridgeSensorAdaptation", "ADCAdjust_GroupBox", "TemperatureSensor_GroupBox", "DigitalFilter_GroupBox",
            "AdjustFailsafeOscillator_GroupBox", "groupBox7");

        /// <summary>The register boxes of the Write column, or of another ("_Read").</summary>
        string[] Registers(string column = "") => FormDriver.Ui(() => registers.Select(r => Get<TextBox>(r + column + "_TextBox").Text).ToArray());

        /// <summary>
        /// Each word is padded to four digits, so "3" becomes 0003, and the nineteen words make 76
        /// characters in the form the configuration files use.
        /// </summary>
        static string Hex(string[] words) => string.Concat(words.Select(w => w.PadLeft(4, '0')));

        /// <summary>Chooses the channel, sets the configuration with a new mark in free register 3, writes it and waits for the read-back.</summary>
        string[] WriteToChip(int channel, object[] configuration)
        {
            // Waiting for this mark in the read column proves the read-back comes from this write
            // and not from an earlier one.
            string mark = (++marks).ToString("X");
            // Channels are numbered from 1 here and from 0 in the combo box.
            Set("ChannelNumber_ComboBox", channel - 1);
            Set(configuration);
            Set("FreeRegister3_TextBox", mark);
            FormDriver.Ui(() => Get<Button>("EEPROMWrite_Button").PerformClick());
            FormDriver.WaitFor(() => Get<TextBox>("FreeRegister3_Read_TextBox").Text == mark);
            // Returns the write column, which the read column is expected to equal.
            return Registers();
        }

        [Fact]
        public void FrequencyEstimateAndConversionTimeFollowEachFreqAdjustItem()
        {
            var adjust = Get<ComboBox>("FreqAdjust_ComboBox");
            // Second order at 14 bits: 32 × 12 clocks a conversion.
            Set("ADCOrder_ComboBox", 1, "ADCBitResolution_ComboBox", 1, "ClockDivider_CheckBox", false);

            Set("FreqAdjust_ComboBox", 2);
            // Item 2 is +68.2 %: 3 × 1.682 = 5.046 MHz, and 384 / 5.046 × 0.002 = 0.152 for the
            // conversion time.
            Assert.Equal(("+68.2%", "5.046", "0.152"), (Text("FreqAdjust_ComboBox"), Text("FreqEstim_TextBox"), Text("calcConvTime_Textbox")));

            for (int i = 0; i < 32; i++)
            {
                Set("FreqAdjust_ComboBox", i);
                // The percentage comes from the item text itself, with any "+/-" and the % sign
                // removed, and is applied to 3 MHz. Invariant culture keeps the decimal point
                // independent of the machine's settings.
                double megahertz = 3 * (1 + double.Parse(Text("FreqAdjust_ComboBox").Replace("+/-", "").TrimEnd('%'), CultureInfo.InvariantCulture) / 100);
                Assert.Equal((megahertz.ToString("F3"), (384 / megahertz * 0.002).ToString("F3")), (Text("FreqEstim_TextBox"), Text("calcConvTime_Textbox")));
            }

            // The clock divider halves the clock: the conversion takes twice as long.
            Set("FreqAdjust_ComboBox", 18, "ClockDivider_CheckBox", true);
            // Item 18 shows 3.000 unchanged, yet the conversion uses 1.5 MHz: 384 / 1.5 × 0.002 =
            // 0.512.
            Assert.Equal(("3.000", (384 / 1.5 * 0.002).ToString("F3")), (Text("FreqEstim_TextBox"), Text("calcConvTime_Textbox")));
            Set("ClockDivider_CheckBox", false);
        }

        [Fact]
        public void SettingsEditTheirFieldsOfTheRegistersAndTheSignature()
        {
            // second is applied before first, so every setting changes value, and its signature is
            // the baseline.
            Set(second);
            string signature = Text("Signature_TextBox");
            Set(first);

            string[] words = Registers();
            // Words 8 to 14 are Lmin, Lmax, CMVLimit, CFGAFE, CFGAPP, ADJREF and Reserved, as
            // first sets them.
            Assert.Equal(new[] { "2003", "8005", "FF00", "FF2E", "BBEB", "23B9", "3" }, words.Skip(8).Take(7));
            Assert.NotEqual(signature, words[15]);
            Assert.Equal(("2.8", "92.3"), (Text("Span_TextBox"), FormDriver.Ui(() => (string)Get<ComboBox>("XZC_ComboBox").Items[31])));

            // Digital output takes the whole range; the filter settings below it stay.
            Set("DigitalOut_CheckBox", true);
            Assert.Equal(("3", "FFFD"), (Text("Lmin_TextBox"), Text("Lmax_TextBox")));
        }

        [Fact]
        public void WriteSendsTheConfigurationToTheChipAndReadsItBackWithTheChipsSignature()
        {
            var led = Get<Button>("AccessStatus_LED");
            Set("ChannelNumber_ComboBox", 1);
            // The light is set red first, so that the wait sees this access turn it green.
            FormDriver.Ui(() => { led.BackColor = Color.Red; Get<Button>("AccessDUT_Button").PerformClick(); });
            FormDriver.WaitFor(() => led.BackColor == Color.LightGreen);

            // Channel 2 is the one accessed above, at combo index 1.
            string[] written = WriteToChip(2, first);

            Assert.Equal(written, Registers("_Read"));

            // A register box that holds no number is refused before anything is written.
            Set("Offset_TextBox", "");
            // FormDriver.Click returns while the message box is open, so the message is answered
            // afterwards.
            FormDriver.Click(Get<Button>("EEPROMWrite_Button"));
            Assert.Equal("Enter a hex number from 0 to FFFF in each register box.", FormDriver.AnswerMessageBox());
            // The offset written before is typed back, and the channel is returned to index 0.
            Set("Offset_TextBox", written[0], "ChannelNumber_ComboBox", 0);
        }

        [Fact]
        public void ReadShowsTheChipBesideTheEditsAndCopyTakesItsConfigurationIntoTheSettings()
        {
            // The chip's CMV limit was set around another CMV reading than the edits'.
            string[] chip = WriteToChip(3, first.Concat(new object[] { "CMV_TextBox", "-128", "CMV_CheckBox", true }).ToArray());
            // The settings as written to channel 3, kept for comparison after the copy.
            string settings = Settings();
            // Channel 4 gets second, so the write column differs from channel 3's in every setting
            // and in the CMV.
            string[] edits = WriteToChip(4, second.Concat(new object[] { "CMV_TextBox", "640" }).ToArray());

            // Index 2 selects channel 3 again. The read is done when that channel's mark,
            // chip[18], shows in the read column.
            Set("ChannelNumber_ComboBox", 2);
            FormDriver.Ui(() => Get<Button>("EEPROMRead_Button").PerformClick());
            FormDriver.WaitFor(() => Get<TextBox>("FreeRegister3_Read_TextBox").Text == chip[18]);
            Assert.Equal(chip, Registers("_Read"));
            // The read fills only the read column; the edits stay in the write column.
            Assert.Equal(edits, Registers());

            // The copy moves the chip's words into the write column and the settings back to what
            // channel 3 was written with.
            FormDriver.Ui(() => Get<Button>("CopyReadToWrite_Button").PerformClick());
            Assert.Equal(chip, Registers());
            Assert.Equal(settings, Settings());
            Set("CMV_CheckBox", false, "ChannelNumber_ComboBox", 0);
        }

        [Fact]
        public void SaveAndLoadConfigurationKeepEveryRegisterAndSetting()
        {
            string file = Path.Combine(FormDriver.Folder, Guid.NewGuid().ToString("N") + ".txt");
            Set(first);
            // Words typed straight into register boxes after the settings are saved as typed.
            Set("Offset_TextBox", "1111", "NL2nd_TextBox", "0", "GTC2nd_TextBox", "7777", "FreeRegister1_TextBox", "34", "FreeRegister3_TextBox", "B2B2");
            string[] words = Registers();
            string settings = Settings();

            FormDriver.Click(Get<Button>("SaveConfiguration_Button"));
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));
            // The file is the nineteen words in chip order, four hex digits each, with nothing
            // between them.
            Assert.Equal(Hex(words), File.ReadAllText(file));

            Set(second);
            Set("Offset_TextBox", "2222", "NL2nd_TextBox", "7", "GTC2nd_TextBox", "8888", "FreeRegister1_TextBox", "12", "FreeRegister3_TextBox", "A1A1");
            // The settings must differ before loading, or the equality after it would prove
            // nothing.
            Assert.NotEqual(settings, Settings());
            FormDriver.Click(Get<Button>("LoadConfiguration_Button"));
            FormDriver.AnswerFileDialog(file);
            // CFGAFE showing the saved word shows that the load has reached the register boxes.
            FormDriver.WaitFor(() => Get<TextBox>("CFGAFE_TextBox").Text == words[11]);
            Assert.Equal(words, Registers());
            Assert.Equal(settings, Settings());
        }

        [Fact]
        public void SaveReadConfigurationSavesWhatTheChipHolds()
        {
            string file = Path.Combine(FormDriver.Folder, Guid.NewGuid().ToString("N") + ".txt");
            // Channel 5 holds first while the edits hold second, so the file must hold the chip's
            // words.
            string[] chip = WriteToChip(5, first);
            Set(second);

            FormDriver.Click(Get<Button>("SaveReadConfiguration"));
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));
            Assert.Equal(Hex(chip), File.ReadAllText(file));
            Set("ChannelNumber_ComboBox", 0);
        }

        [Fact]
        public void MeasuredBridgeAndTemperatureFillThePointBoxesCheckedAgainstTheAdcRange()
        {
            // 14 bits, shifted 3/4: bridge -4095…+12287, temperature ±8191.
            Set("ADCBitResolution_ComboBox", 1, "ADCRangeShift_ComboBox", 2, "RngChk_CheckBox", false, "Pressure_Calib_combobox", 1, "Temp_Calib_combobox", 1,
                "P1M_box", "", "P2M_box", "", "P1U_box", "", "Temp_Med_box", "", "Temp_Upp_box", "");

            // 12000 lies inside -4095…+12287 and -200 inside ±8191, so both boxes turn light
            // green. -5000 and 9000 fall outside and turn red.
            FormDriver.Readings(12000, -200);
            Measure("P1M", "12000", Color.LightGreen);
            Measure("Temp_Med", "-200", Color.LightGreen);
            FormDriver.Readings(-5000, 9000);
            Measure("P2M", "-5000", Color.Red);
            Measure("Temp_Upp", "9000", Color.Red);

            // An empty range limit narrows nothing; one of 10 % narrows the bridge window to -2457…+10649.
            Set("deltaRange_TextBox", "", "RngChk_CheckBox", true);
            // With no limit the full range shows, signed: +12287 and -4095.
            Assert.Equal(("+12287", "-4095"), (Text("PressH_TextBox"), Text("PressL_TextBox")));
            Set("RngChk_CheckBox", true, "deltaRange_TextBox", "10");
            // The range is 12287 − (−4095) = 16382; 10 % of it is 1638, which gives 12287 − 1638 =
            // 10649 and −4095 + 1638 = −2457.
            Assert.Equal(("+10649", "-2457"), (Text("PressH_TextBox"), Text("PressL_TextBox")));
            FormDriver.Readings(12000, 0);
            // 12000 was inside the full range but is above 10649, so it is now red.
            Measure("P1U", "12000", Color.Red);
            Set("RngChk_CheckBox", false, "deltaRange_TextBox", "0");
        }

        void Measure(string point, string shown, Color colour)
        {
            // The box is not cleared here, so callers must start with empty point boxes, as the
            // test's first Set does. Otherwise the wait would end at once on old text.
            var box = Get<TextBox>(point + "_box");
            // (Find ignores case: the temperature buttons are named "_Button".)
            FormDriver.Ui(() => Get<Button>(point + "_button").PerformClick());
            FormDriver.WaitFor(() => box.Text != "");
            // Text and colour are read together on the UI thread.
            Assert.Equal((shown, colour), FormDriver.Ui(() => (box.Text, box.BackColor)));
        }

        [Fact]
        public void ReadCmvShowsTheCommonModeVoltageAndSetsTheLimitsAroundIt()
        {
            Set("CMV_CheckBox", true, "CMVPercVBRP_TextBox", "10", "CMVPercVBRN_TextBox", "20");
            FormDriver.Readings(0, 0, -128);
            FormDriver.Ui(() => Get<Button>("CMVRead_Button").PerformClick());
            FormDriver.WaitFor(() => Get<TextBox>("CMV_TextBox").Text == "-128");

            // -128 / 64 + 128 = 126: +10 % of 256 gives 152 (98), -20 % gives 75, one below is 74 (4A).
            Assert.Equal("984A", Text("CMVLimit_TextBox"));
            // A percentage being typed that is not yet a number leaves the limits.
            Set("CMVPercVBRP_TextBox", ".");
            Assert.Equal("984A", Text("CMVLimit_TextBox"));
            Set("CMVPercVBRP_TextBox", "10", "CMV_CheckBox", false);
            // With CMV off the limit register reads FF00.
            Assert.Equal("FF00", Text("CMVLimit_TextBox"));
        }

        [Fact]
        public void SaveAndLoadBridgeCoefficientsKeepThePointsTargetsAndCoefficients()
        {
            string file = Path.Combine(FormDriver.Folder, Guid.NewGuid().ToString("N") + ".xml");
            string[] boxes = { "P1L_box", "P2L_box", "P1M_box", "P2M_box", "P3M_box", "P4M_box", "P1U_box", "P2U_box", "Temp_Low_box", "Temp_Med_box",
                "Temp_Upp_box", "Low_perc_box", "High_perc_box", "Low_Med_perc_box", "High_Med_perc_box", "C0_box", "C1_box", "C2_box", "C3_box",
                "C4_box", "C5_box", "C6_box", "C7_box" };
            string[] all = boxes.Concat(new[] { "RngChk_CheckBox", "deltaRange_TextBox", "Pressure_Calib_combobox", "Temp_Calib_combobox",
                "SkipCnt_NumericBox", "AvgCnt_NumericBox" }).ToArray();
            // Each box gets a distinct number, from 100 upwards, so a value loaded into the wrong
            // box would show.
            Set(boxes.SelectMany((b, i) => new object[] { b, (100 + i).ToString() }).ToArray());
            // SkipCnt and AvgCnt are given decimals, so Set treats them as NumericUpDown values.
            Set("RngChk_CheckBox", true, "deltaRange_TextBox", "5", "Pressure_Calib_combobox", 3, "Temp_Calib_combobox", 2,
                "SkipCnt_NumericBox", 2m, "AvgCnt_NumericBox", 7m);
            string saved = State(all);

            FormDriver.Click(Get<Button>("SaveCalibrationCoefficients_Button"));
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));

            // Every box and setting is changed before loading, so each restored value must come
            // from the file.
            Set(boxes.SelectMany(b => new object[] { b, "1" }).ToArray());
            Set("RngChk_CheckBox", false, "deltaRange_TextBox", "0", "Pressure_Calib_combobox", 1, "Temp_Calib_combobox", 0,
                "SkipCnt_NumericBox", 0m, "AvgCnt_NumericBox", 5m);
            FormDriver.Click(Get<Button>("LoadCalibrationCoefficients_Button"));
            FormDriver.AnswerFileDialog(file);
            // AvgCnt back at 7 shows that the load is done.
            FormDriver.WaitFor(() => Get<NumericUpDown>("AvgCnt_NumericBox").Value == 7);
            Assert.Equal(saved, State(all));

            // A file that holds no coefficients is refused and leaves the boxes.
            File.WriteAllText(file, "<BridgeCoefficients_Wrapper><B1L>1");
            // The text opens the wrapper and one element and closes neither.
            FormDriver.Click(Get<Button>("LoadCalibrationCoefficients_Button"));
            FormDriver.AnswerFileDialog(file);
            Assert.Equal("Invalid Bridge Coefficients File", FormDriver.AnswerMessageBox());
            Assert.Equal(saved, State(all));
            Set("RngChk_CheckBox", false, "deltaRange_TextBox", "0");
        }

        /// <summary>Bridge points (mid, upper, lower temperature) and temperatures, all 14-bit readings, and targets in % of the output.</summary>
        static readonly object[] points = { "ADCBitResolution_ComboBox", 1, "P1M_box", "1000", "P2M_box", "9000", "P3M_box", "5100", "P4M_box", "6950",
            "P1U_box", "1100", "P2U_box", "9300", "P1L_box", "900", "P2L_box", "8800", "Temp_Low_box", "-3000", "Temp_Med_box", "500", "Temp_Upp_box", "4000",
            "Low_perc_box", "10", "High_perc_box", "90", "Low_Med_perc_box", "50", "High_Med_perc_box", "70" };

        /// <summary>Calculates with the given types and gives the coefficients shown, as registers (8192 = 1.0) turned to numbers.</summary>
        double[] Calculate(int pressure, int temperature)
        {
            // The points are set on every call, so an earlier calculation or refusal leaves
            // nothing behind. C0 is cleared, so its filling can be detected.
            Set(points);
            Set("Pressure_Calib_combobox", pressure, "Temp_Calib_combobox", temperature, "C0_box", "");
            FormDriver.Click(Get<Button>("CalcCalib_button"));
            // The wait ends on either outcome: C0 filled, or a modal box open. An empty C0 then
            // means a refusal, and the test fails with the box's text.
            FormDriver.WaitFor(() => Get<TextBox>("C0_box").Text != "" || Application.OpenForms.Cast<Form>().Any(f => f.Modal));
            if (Text("C0_box") == "") Assert.Fail(FormDriver.AnswerMessageBox());
            // Registers are 16-bit two's complement with 8192 as 1.0: 57344 reads as 57344 − 65536
            // = −8192, which is −1.0.
            return FormDriver.Ui(() => Enumerable.Range(0, 8).Select(i => float.Parse(Get<TextBox>("C" + i + "_box").Text, CultureInfo.InvariantCulture))
                .Select(r => (r < 32768 ? r : r - 65536) / 8192.0).ToArray());
        }

        /// <summary>
        /// The calibrated output for a bridge and a temperature reading (mid temperature 500), as the stand-in library's model
        /// has it; the screen hands it the targets as % × 0.006875.
        /// </summary>
        static double Output(double[] c, int bridge, int temperature)
        {
            // The bridge is scaled by 2^14, and the temperature is taken relative to the mid point
            // 500 on the same scale. c[6] and c[7] scale the bridge term with temperature.
            double z = bridge / 16384.0, t = (temperature - 500) / 16384.0;
            return c[0] + c[1] * z + c[2] * z * z + c[3] * z * z * z + c[4] * t + c[5] * t * t + (c[6] * t + c[7] * t * t) * z;
        }

        [Fact]
        public void CalculateCalibrationMapsTheTwoPointsOntoTheirTargetsAndFillsTheCoefficientRegisters()
        {
            // A linear bridge (index 1) with no temperature type (index 0).
            double[] c = Calculate(1, 0);

            // Targets of 10 % and 90 % come out as 0.06875 and 0.61875, to three decimals.
            Assert.Equal(0.1 * 0.6875, Output(c, 1000, 500), 3);
            Assert.Equal(0.9 * 0.6875, Output(c, 9000, 500), 3);
            Assert.Equal(new[] { 0.0, 0, 0, 0, 0, 0 }, c.Skip(2));
            // The C0 and C1 boxes show unsigned register values, which in hex equal the Offset and
            // Gain words.
            Assert.Equal(new[] { Text("C0_box"), Text("C1_box") }.Select(v => ushort.Parse(v).ToString("X")), Registers().Take(2));
        }

        [Fact]
        public void EachCalibrationTypeFitsItsOwnPointsAndTheMissingOnesAreRefused()
        {
            // Bridge types 1 to 3 fit c0 to c3 up to that order, and temperature types 1 and 2 add
            // the linear or the quadratic terms. The pair (1, 0) is tested above.
            for (int pressure = 1; pressure <= 3; pressure++)
            {
                for (int temperature = pressure == 1 ? 1 : 0; temperature <= 2; temperature++)
                {
                    double[] c = Calculate(pressure, temperature);
                    // Only the coefficients of the points given are fitted; the others stay 0.
                    var fitted = new[] { true, true, pressure >= 2, pressure == 3, temperature >= 1, temperature == 2, temperature >= 1, temperature == 2 };
                    Assert.All(c.Where((v, i) => !fitted[i]), v => Assert.Equal(0, v));
                    // pressure + 1 mid points are taken, so the linear fit uses the 10 % and 90 %
                    // points, and the cubic also uses 5100 at 50 % and 6950 at 70 %. The upper
                    // pair joins for temperature types 1 and 2, the lower pair for type 2.
                    var mid = new[] { (1000, 0.1), (9000, 0.9), (5100, 0.5), (6950, 0.7) }.Take(pressure + 1).Select(p => (p.Item1, 500, p.Item2));
                    var upper = new[] { (1100, 4000, 0.1), (9300, 4000, 0.9) }.Take(temperature >= 1 ? 2 : 0);
                    var lower = new[] { (900, -3000, 0.1), (8800, -3000, 0.9) }.Take(temperature == 2 ? 2 : 0);
                    foreach (var (bridge, temp, target) in mid.Concat(upper).Concat(lower))
                        Assert.Equal(target * 0.6875, Output(c, bridge, temp), 3);
                }
            }

            // The refusals in turn: no calibration type; a missing upper point for temperature
            // type 1; two equal bridge points, which have no solution; and an empty target
            // percentage.
            Set("Pressure_Calib_combobox", 0);
            FormDriver.Click(Get<Button>("CalcCalib_button"));
            Assert.Equal("No Calibration Selected", FormDriver.AnswerMessageBox());
            Set("Pressure_Calib_combobox", 1, "Temp_Calib_combobox", 1, "Temp_Upp_box", "");
            FormDriver.Click(Get<Button>("CalcCalib_button"));
            Assert.Equal("Values Missing", FormDriver.AnswerMessageBox());
            Set("Temp_Calib_combobox", 0, "P2M_box", "1000");
            FormDriver.Click(Get<Button>("CalcCalib_button"));
            Assert.Equal("Error message 2\nNo solution found for given input data.", FormDriver.AnswerMessageBox());
            Set("Low_perc_box", "");
            FormDriver.Click(Get<Button>("CalcCalib_button"));
            Assert.Equal("Please Enter a Number", FormDriver.AnswerMessageBox());
            // The percentage is restored, so the points are complete again.
            Set("Low_perc_box", "10");
        }
    }
}
