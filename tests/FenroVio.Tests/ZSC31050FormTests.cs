/*
 * Drives the ZSC31050 form through FormDriver as a user would: it sets controls on the UI thread,
 * clicks buttons, answers modal message boxes and file dialogs, then waits for the handler's
 * result to show. Each check reads back either the hex register boxes, which Register parses, or
 * the EEPROM map held by the main form's MassCal, so an edit is shown to reach both the write
 * column and the map. Writes go through the programmer board, whose read-back fills the _Read
 * boxes. ClickAndWait clears a result box first, so a wait ends only on the new value. Files are
 * written under FormDriver.Folder with fresh names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FenroVio.DeviceProgramming.Devices;
using Xunit;

namespace FenroVio.Tests
{
    /// <summary>
    /// The ZSC31050 screen, driven as a user would in the running program, against the stand-in
    /// board and the native replacements.
    /// </summary>
    [Collection("Programmer board")]
    public class ZSC31050FormTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this lookup runs once per test. The
        /// collection attribute keeps these tests from running in parallel with the other tests
        /// that use the board.
        /// </summary>
        readonly Form form = FormDriver.Show("ZSC31050_Form");

        string Text(string name) => FormDriver.Ui(() => FormDriver.Find<Control>(form, name).Text);

        /// <summary>
        /// Text and Set both run on the UI thread through FormDriver.Ui, so setting Text raises the
        /// control's change handlers there.
        /// </summary>
        void Set(string name, string text) => FormDriver.Ui(() => { FormDriver.Find<Control>(form, name).Text = text; });

        /// <summary>
        /// Only ever sets Checked to true. A control that is neither a CheckBox nor a RadioButton
        /// throws InvalidCastException at the cast.
        /// </summary>
        void Check(string name) => FormDriver.Ui(() =>
        {
            Control control = FormDriver.Find<Control>(form, name);
            if (control is CheckBox box) box.Checked = true; else ((RadioButton)control).Checked = true;
        });

        /// <summary>
        /// Register boxes hold hex without a prefix: a box that reads "1F" gives 31.
        /// </summary>
        int Register(string name) => Convert.ToInt32(Text(name + "_TextBox"), 16);

        ZSC31050_EEPROMMAP_Class Map => FormDriver.Main.MassCal.ZSC31050_EEPROMMAP;

        /// <summary>
        /// The map's 8-bit array in hex, two characters per byte; the save test expects 128
        /// characters, so 64 bytes.
        /// </summary>
        string MapHex() => FormDriver.Ui(() => FormDriver.Main.ByteArrayToHexString(Map.toArray8bit()));

        void Click(string button) => FormDriver.Click(FormDriver.Find<Button>(form, button));

        /// <summary>Does the action while the message box it opens is answered, and gives the message.</summary>
        static string Answered(Action action)
        {
            // The answering task is started before the action, because the action, run through Ui,
            // does not return until the box it opens is closed. Result then waits for the answer
            // and rethrows any failure wrapped in an AggregateException.
            var answer = System.Threading.Tasks.Task.Run(() => FormDriver.AnswerMessageBox());
            action();
            return answer.Result;
        }

        /// <summary>Clicks and waits until the box the handler fills is no longer empty.</summary>
        void ClickAndWait(string button, string box)
        {
            // Clearing first means the wait below can end only on text written by this click's
            // handler, not on text left from an earlier one.
            Set(box, "");
            Click(button);
            FormDriver.WaitFor(() => FormDriver.Find<Control>(form, box).Text != "");
        }

        /// <summary>
        /// A fresh GUID in "N" format is 32 hex digits without dashes, so files from different
        /// tests and runs never share a name.
        /// </summary>
        string NewFile(string extension) => Path.Combine(FormDriver.Folder, Guid.NewGuid().ToString("N") + extension);

        [Fact]
        public void EditingTheControlsChangesTheRegistersAndTheSignature()
        {
            // The signature is taken under a different span, so the edits that follow can be shown
            // to change it.
            Set("Span_ComboBox", "3");
            string signature = Text("Signature_TextBox");
            Set("Span_ComboBox", "12");
            Check("EnableT2Measurement_CheckBox");
            Check("BridgeSignalPolarityNeg_RadioButton");

            // Span 12 puts 5 in the low four bits of CFGAFE; span 8 puts 4 there in the write
            // test. Each of the other three checks looks at the single bit that its checkbox or
            // radio button sets.
            Assert.Equal(5, Register("CFGAFE") & 0xF);
            Assert.Equal(2, Register("CFGCYC") & 2);
            Assert.Equal(0x40, Register("CFGSIF") & 0x40);
            Assert.Equal(0x8000, Register("CFGAPP") & 0x8000);
            // The register box and the map hold the same word, so the edit reached both.
            Assert.Equal(Register("CFGAFE"), FormDriver.Ui(() => Map.CFGAFE));
            Assert.NotEqual(signature, Text("Signature_TextBox"));

            // Limits being typed that are not yet numbers leave their registers.
            Set("Min1_TextBox", "12.5");
            // Min1 ends empty and Max1 holds a lone minus sign. The tuple reads both registers as
            // integers, so 250 and 1900 are the parsed hex words.
            Set("Min1_TextBox", "");
            Set("Max1_TextBox", "-");
            Assert.Equal((250, 1900), (Register("Lmin"), Register("Lmax")));
            Set("Min1_TextBox", "5");
            Set("Max1_TextBox", "95");
            // UpdateSignature is called on the map so the box can be compared with a freshly
            // computed signature, formatted "X": uppercase hex with no padding.
            FormDriver.Ui(() => Map.UpdateSignature());
            Assert.Equal(FormDriver.Ui(() => Map.Signature).ToString("X"), Text("Signature_TextBox"));
        }

        [Fact]
        public void TheAlarm2ThresholdHysteresisAndDelayTakeTheUsersValues()
        {
            Set("PortmodeIO2_ComboBox", "ALARM2");
            Set("Alarm2ThresOnPerc_TextBox", "50");
            Set("Alarm2ThresOffPerc_TextBox", "40");
            Set("Alarm2Onms_TextBox", "100");
            Set("Alarm2Offms_TextBox", "1000");
            // 50 % of the 16-bit range is 32768, or 0x8000. The hysteresis 0x199A is 6554, which
            // is 10 % of 65536 (6553.6) rounded, the gap between the on and off percentages.
            Assert.Equal("8000", Text("Alarm2Threshold_TextBox"));
            Assert.Equal("199A", Text("Alarm2Hysteresis_TextBox"));
            Assert.Equal("3232", Text("Alarm2OnOffDelay_TextBox"));
        }

        [Fact]
        public void WritesTheEepromAndReadsItBackIntoTheReadColumn()
        {
            Set("Span_ComboBox", "8");
            Set("FreeMem1_TextBox", "1234");
            // FreeMem2_Read is the box the write handler fills, so the other read boxes compared
            // below are expected to be set by the time it is.
            ClickAndWait("RAMWrite_Button", "FreeMem2_Read_TextBox");
            // Each write box must match its read-back box exactly as text, Signature included, so
            // the chip holds every listed word as it was written.
            foreach (string register in new[] { "Offset", "Lmax", "Alarm2Hysteresis", "CFGAFE", "CFGAPP", "CFGOUT", "ADJREF", "Signature", "FreeMem1" })
                Assert.Equal(Text(register + "_TextBox"), Text(register + "_Read_TextBox"));
            // Span 8 comes back as 4 in the low four bits of the CFGAFE read-back.
            Assert.Equal(4, Convert.ToInt32(Text("CFGAFE_Read_TextBox"), 16) & 0xF);
        }

        [Fact]
        public void CopiesTheReadColumnToTheWriteColumnAndTheControls()
        {
            Set("Span_ComboBox", "50");
            Set("BridgeMode_ComboBox", "Current, Vref=VDDA");
            Set("PortmodeIO1_ComboBox", "ALARM1");
            Set("Alarm1ThresOffPerc_TextBox", "20");
            Set("Alarm1ThresOnPerc_TextBox", "25");
            Check("EnableT2Measurement_CheckBox");
            Set("T2SensorType_ComboBox", "Ext. Volt.");
            Set("CoarseOscillator_ComboBox", "4MHz");
            Set("PressMeasCycle_ComboBox", "16");
            // Snapshot of the map as written. The edits below change the map, and the copy has to
            // bring it back byte for byte.
            string written = MapHex();
            ClickAndWait("RAMWrite_Button", "FreeMem2_Read_TextBox");

            Set("Span_ComboBox", "24");
            Set("BridgeMode_ComboBox", "Voltage, Vref=VBR");
            Set("PortmodeIO1_ComboBox", "PWM1");
            FormDriver.Ui(() => { FormDriver.Find<CheckBox>(form, "EnableT2Measurement_CheckBox").Checked = false; });
            Set("CoarseOscillator_ComboBox", "1MHz");
            Set("PressMeasCycle_ComboBox", "1");
            // PerformClick raises the click directly on the UI thread inside Ui, and the checks
            // follow without a wait.
            FormDriver.Ui(() => FormDriver.Find<Button>(form, "CopyReadToWrite_Button").PerformClick());

            Assert.Equal(written, MapHex());
            Assert.Equal(FormDriver.Ui(() => Map.CFGAFE), Register("CFGAFE"));
            Assert.Equal(FormDriver.Ui(() => Map.Alarm1Hysteresis), Register("Alarm1Hysteresis"));
            // The copy also sets the controls from the copied registers. Span, bridge mode, IO1
            // alarm, oscillator and cycle come back, T1's sensor type shows Bridge CMV, and
            // IN3Mode is enabled again with T2 measurement.
            Assert.Equal("50", Text("Span_ComboBox"));
            Assert.Equal("Current, Vref=VDDA", Text("BridgeMode_ComboBox"));
            Assert.Equal("Bridge CMV", Text("T1SensorType_ComboBox"));
            Assert.Equal("ALARM1", Text("PortmodeIO1_ComboBox"));
            // The alarm percentage is compared as a number to three decimals, because the value
            // rebuilt from the registers need not print as exactly 25.
            Assert.Equal(25, Convert.ToDouble(Text("Alarm1ThresOnPerc_TextBox")), 3);
            Assert.True(FormDriver.Ui(() => FormDriver.Find<CheckBox>(form, "EnableT2Measurement_CheckBox").Checked));
            Assert.Equal("Ext. Volt.", Text("T2SensorType_ComboBox"));
            Assert.True(FormDriver.Ui(() => FormDriver.Find<ComboBox>(form, "IN3Mode_ComboBox").Enabled));
            Assert.Equal("4MHz", Text("CoarseOscillator_ComboBox"));
            Assert.Equal("16", Text("PressMeasCycle_ComboBox"));
        }

        [Fact]
        public void SavesAndLoadsTheConfiguration()
        {
            Set("Span_ComboBox", "80");
            Set("BridgeMode_ComboBox", "Current, Vref=VBR");
            Set("PortmodeIO1_ComboBox", "PWM1");
            Set("Min2_TextBox", "12.5");
            Set("Offset_TextBox", "1234");
            Set("Gain_TextBox", "2345");
            Set("FreeMem2_TextBox", "3456");
            // The file must hold exactly the map's hex, 128 characters, with nothing added.
            string saved = MapHex(), file = NewFile(".txt");
            // Click returns while the save dialog is open. AnswerFileDialog then enters the path,
            // and the file appearing ends the wait.
            Click("SaveConfiguration_Button");
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));
            Assert.Equal(saved, File.ReadAllText(file));
            Assert.Equal(128, saved.Length);

            Set("Span_ComboBox", "24");
            Set("BridgeMode_ComboBox", "Voltage, Vref=VDDA");
            Set("PortmodeIO1_ComboBox", "disabled");
            Set("Offset_TextBox", "0");
            Set("Gain_TextBox", "0");
            Set("FreeMem2_TextBox", "0");
            Click("LoadConfiguration_Button");
            FormDriver.AnswerFileDialog(file);
            // Offset reading 1234 again shows that the load has run through to the controls.
            FormDriver.WaitFor(() => FormDriver.Find<Control>(form, "Offset_TextBox").Text == "1234");

            Assert.Equal(saved, MapHex());
            Assert.Equal("3456", Text("FreeMem2_TextBox"));
            // Loading restores the map, the register boxes and the controls derived from them,
            // including the Min2 limit typed as 12.5.
            Assert.Equal(FormDriver.Ui(() => Map.CFGAPP), Register("CFGAPP"));
            Assert.Equal("80", Text("Span_ComboBox"));
            Assert.Equal("Current, Vref=VBR", Text("BridgeMode_ComboBox"));
            Assert.Equal("PWM1", Text("PortmodeIO1_ComboBox"));
            Assert.Equal("12.5", Text("Min2_TextBox"));
        }

        [Fact]
        public void SavesTheConfigurationReadFromTheChip()
        {
            // ABC goes to the chip, then DEF is typed into the write column. The file must carry
            // the chip's value: the first word, padded to 0ABC.
            Set("Offset_TextBox", "ABC");
            ClickAndWait("RAMWrite_Button", "FreeMem2_Read_TextBox");
            Set("Offset_TextBox", "DEF");
            string file = NewFile(".txt");
            Click("SaveReadConfiguration_Button");
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));
            Assert.StartsWith("0ABC", File.ReadAllText(file));
        }

        [Fact]
        public void SavesAndLoadsTheBridgeCoefficients()
        {
            Set("Pressure_Calib_combobox", "NL 2nd");
            Set("P3M_box", "333");
            Set("Temp_Med_box", "777");
            Check("TempF_RadioButton");
            Set("TMedC_TextBox", "77");
            Set("Ct1_box", "12345");
            string file = NewFile(".xml");
            Click("SaveCalibrationCoefficients_Button");
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => File.Exists(file));
            // Fahrenheit is saved as TempUnit_CnotF false.
            Assert.Contains("<TempUnit_CnotF>false</TempUnit_CnotF>", File.ReadAllText(file));

            // Every box is changed or cleared before loading, so each check proves its value came
            // from the file. Ct1 being filled again ends the wait.
            Set("Pressure_Calib_combobox", "NO");
            Set("P3M_box", "");
            Set("Temp_Med_box", "");
            Check("TempC_RadioButton");
            Set("Ct1_box", "");
            Click("LoadCalibrationCoefficients_Button");
            FormDriver.AnswerFileDialog(file);
            FormDriver.WaitFor(() => FormDriver.Find<Control>(form, "Ct1_box").Text != "");

            Assert.Equal("NL 2nd", Text("Pressure_Calib_combobox"));
            Assert.Equal("333", Text("P3M_box"));
            Assert.Equal("777", Text("Temp_Med_box"));
            Assert.True(FormDriver.Ui(() => FormDriver.Find<RadioButton>(form, "TempF_RadioButton").Checked));
            Assert.Equal("77", Text("TMedC_TextBox"));
            Assert.Equal("12345", Text("Ct1_box"));
        }

        [Fact]
        public void MeasuresBridgeAndTemperatureAveragesIntoThePointBoxes()
        {
            // Sets the bridge and temperature values the board returns. A constant reading
            // averages to itself, so each point box must show it unchanged.
            FormDriver.Readings(-1234, 567);
            Set("Pressure_Calib_combobox", "LINEAR");
            Set("Temp_Calib_combobox", "LINEAR");
            ClickAndWait("P2M_button", "P2M_box");
            ClickAndWait("Temp_Upp_button", "Temp_Upp_box");
            Assert.Equal("-1234", Text("P2M_box"));
            Assert.Equal("567", Text("Temp_Upp_box"));

            // An empty range limit narrows nothing.
            string limits = Text("PressH_TextBox") + Text("TempH_TextBox");
            Set("deltaRange_TextBox", "");
            Check("RngChk_CheckBox");
            Assert.Equal(limits, Text("PressH_TextBox") + Text("TempH_TextBox"));
            FormDriver.Ui(() => { FormDriver.Find<CheckBox>(form, "RngChk_CheckBox").Checked = false; });
            Set("deltaRange_TextBox", "0");
        }

        [Fact]
        public void ReadsTheCmvAndSetsTheCmvWindow()
        {
            // The third reading is the common-mode value, -100, which CMVRead shows.
            FormDriver.Readings(0, 0, -100);
            Check("EnableCMVMeasurement_CheckBox");
            Set("CMVPercVBRP_TextBox", "10");
            Set("CMVPercVBRN_TextBox", "10");
            ClickAndWait("CMVRead_Button", "CMV_TextBox");
            Assert.Equal("-100", Text("CMV_TextBox"));
            // With ±10 % around the CMV, the window goes to the alarm 2 registers: hysteresis 602
            // and threshold F936, in hex.
            Assert.Equal("602", Text("Alarm2Hysteresis_TextBox"));
            Assert.Equal("F936", Text("Alarm2Threshold_TextBox"));
        }

        /// <summary>
        /// Fills a linear 14-bit calibration with bridge points at 10 % and 90 % of the output and
        /// two temperature readings. tempOutput picks what AddTempOutput adds to the output.
        /// </summary>
        void EnterLinearCalibrationPoints(string tempOutput)
        {
            Set("ADCBitResolution_ComboBox", "14");
            Set("Pressure_Calib_combobox", "LINEAR");
            Set("Temp_Calib_combobox", "LINEAR");
            Set("AddTempOutput_ComboBox", tempOutput);
            Set("Low_perc_box", "10");
            Set("High_perc_box", "90");
            Set("P1M_box", "-4000");
            Set("P2M_box", "4000");
            Set("P1U_box", "-3900");
            Set("P2U_box", "4100");
            Set("Temp_Med_box", "8000");
            Set("Temp_Upp_box", "16000");
        }

        [Fact]
        public void CalculatesTheBridgeCoefficientsWithoutTheTemperatureOutput()
        {
            EnterLinearCalibrationPoints("None");
            ClickAndWait("CalcCalib_button", "C1_box");
            float c0 = Convert.ToSingle(Text("C0_box")), c1 = Convert.ToSingle(Text("C1_box"));
            Assert.NotEqual(0, c1);
            // The Offset and Gain registers take the coefficients cast to ushort, which truncates,
            // shown in hex: 8192.0 would read 2000.
            Assert.Equal(((ushort)c0).ToString("X"), Text("Offset_TextBox"));
            Assert.Equal(((ushort)c1).ToString("X"), Text("Gain_TextBox"));
            // With no temperature output, the temperature coefficient and its offset register stay
            // 0.
            Assert.Equal("0", Text("Ct0_box"));
            Assert.Equal("0", Text("OffsetTemperature1_TextBox"));
            Assert.Equal((ushort)c1, FormDriver.Ui(() => Map.Gain));
        }

        /// <summary>
        /// The T1 targets go to the library as output fractions of the target range, so two
        /// ranges that put the points at the same percentages give the same coefficients, in
        /// either unit, and the temperatures stay as entered.
        /// </summary>
        [Fact]
        public void CalculatesTheTemperatureOutputFromTheTargetPercentages()
        {
            EnterLinearCalibrationPoints("T1");
            Check("TempC_RadioButton");
            Set("TminPerc_TextBox", "10");
            Set("TmaxPerc_TextBox", "90");
            Set("TminC_TextBox", "0");
            Set("TMedC_TextBox", "25");
            Set("TUppC_TextBox", "85");
            Set("TmaxC_TextBox", "100");
            // 25 lies 25 % of the way from 0 to 100, which maps to 10 + 0.25 × (90 − 10) = 30 % of
            // the output.
            Assert.Equal("30.00", Text("TMedPerc_TextBox"));
            ClickAndWait("CalcCalib_button", "Ct1_box");
            string ct0 = Text("Ct0_box"), ct1 = Text("Ct1_box");
            Assert.NotEqual("0", ct1);
            Assert.Equal("25", Text("TMedC_TextBox"));
            Assert.Equal(((ushort)Convert.ToSingle(ct1)).ToString("X"), Text("GainTemperature1_TextBox"));

            Check("TempF_RadioButton");
            // −58, 32, 248 and 302 °F are −50, 0, 120 and 150 °C. So 0 °C sits at 50/200 = 25 % of
            // the range and 120 °C at 85 %, the same fractions as the Celsius run.
            Set("TminC_TextBox", "-58");
            Set("TMedC_TextBox", "32");
            Set("TUppC_TextBox", "248");
            Set("TmaxC_TextBox", "302");
            ClickAndWait("CalcCalib_button", "Ct1_box");
            Assert.Equal(ct0, Text("Ct0_box"));
            Assert.Equal(ct1, Text("Ct1_box"));
            // After this calculation the mid box reads 0.0, the Celsius value of 32 °F.
            Assert.Equal("0.0", Text("TMedC_TextBox"));

            // Cleared boxes stay cleared across a change of unit, and Calculate refuses them.
            Set("AddTempOutput_ComboBox", "None");
            Set("TminPerc_TextBox", "");
            Set("TMedC_TextBox", "");
            Check("TempF_RadioButton");
            // Checking Fahrenheit again changes nothing: the cleared mid box stays empty and Tmin
            // keeps -58.0.
            Assert.Equal(("", "-58.0"), (Text("TMedC_TextBox"), Text("TminC_TextBox")));
            Assert.Equal("Please Enter a Number", Answered(() => Set("AddTempOutput_ComboBox", "T1")));
            Click("CalcCalib_button");
            Assert.Equal("Please Enter a Number", FormDriver.AnswerMessageBox());
            Set("AddTempOutput_ComboBox", "None");
            Check("TempC_RadioButton");
            // Back in Celsius, Tmin converts to -50.0, but the cleared box is not filled with a
            // converted value.
            Assert.Equal(("", "-50.0"), (Text("TMedC_TextBox"), Text("TminC_TextBox")));
            // The blanked boxes are filled again, so the screen ends with numbers in them.
            Set("TminPerc_TextBox", "10");
            Set("TMedC_TextBox", "25");
        }
    }
}
