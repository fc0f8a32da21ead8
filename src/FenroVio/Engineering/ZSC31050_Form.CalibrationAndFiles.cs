/*
 * Turns the calibration tab and file buttons of this form into device settings and saved files.
 * Measured bridge and temperature points, averaged over several device readings, fill the point
 * boxes. The calculate button sends them with the chosen calibration types to
 * MassCal.CalibrateDUT, which fills the coefficient and register boxes and the temperature fields
 * of MassCal.ZSC31050_EEPROMMAP. Change handlers turn limit, alarm, PWM and CMV values into
 * register boxes through editRegister and derive temperature target percentages. The load paths
 * put bytes into the EEPROM map, then set the settings controls from a separate copy, then apply
 * the bytes again, because the controls' handlers rewrite the register boxes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading.Tasks;

namespace FenroVio.Engineering
{
    public partial class ZSC31050_Form : Form
    {
        /// <summary>
        /// Checks the selections first, then reads the point boxes for the chosen pressure and
        /// temperature types and scales the percentages for the device. It optionally computes the
        /// T1 output coefficients, then runs CalibrateDUT. Any FormatException from a box stops
        /// everything before the EEPROM map or the output boxes change.
        /// </summary>
        private void CalcCalib_button_Click(object sender, EventArgs e)
        {
            // A combo box with text typed in it has no selection. Index 0 of the pressure box is
            // what rejects "no calibration".
            if (ADCBitResolution_ComboBox.SelectedItem == null ||
                Pressure_Calib_combobox.SelectedItem == null ||
                Temp_Calib_combobox.SelectedItem == null)
            {
                MessageBox.Show("Select Calibration Type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (MassCal.device != PN034_ProgrammingDLL.Device.ZSC31150 && MassCal.device != PN034_ProgrammingDLL.Device.ZSC31050)
            {
                // Only the two listed device types get past this point. Anything else stops before
                // any box is parsed.
                MessageBox.Show("Select Device Type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Points the chosen types do not use stay 0, but they are still passed to
            // CalibrateDUT.
            int P1M_val = 0, P2M_val = 0, P3M_val = 0, P4M_val = 0;
            int P1U_val = 0, P2U_val = 0, P1L_val = 0, P2L_val = 0;
            int Tmed_val = 0, Tupp_val = 0, Tlow_val = 0;

            // These percentages are turned into fractions whose scale depends on the device. Those
            // the chosen type does not use stay 0.
            float PrLowPerc = 0, PrMedPerc = 0, PrMedHighPerc = 0, PrHighPerc = 0;

            try
            {
                // The pressure type index sets how many mid points are read: 1 reads P1M and P2M,
                // 2 adds P3M, 3 adds P4M. Any other index matches no case and leaves every point
                // and percentage at 0.
                switch(Pressure_Calib_combobox.SelectedIndex)
                {
                    case 0:
                        {
                            MessageBox.Show("No Calibration Selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    // Single point reads only the low and high percentages. PrMedPerc and
                    // PrMedHighPerc stay 0.
                    case 1: //Single Point
                        {
                            // Only emptiness is checked here. Text that is not an integer makes
                            // Convert.ToInt32 throw a FormatException, which the catch below reports.
                            if (string.IsNullOrWhiteSpace(P1M_box.Text) || string.IsNullOrWhiteSpace(P2M_box.Text))
                            {
                                MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            P1M_val = System.Convert.ToInt32(P1M_box.Text);
                            P2M_val = System.Convert.ToInt32(P2M_box.Text);

                            if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31050)
                            {
                                // Example: 10 typed in the low box gives 0.1.
                                PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.01);
                                PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.01);
                            }
                            else if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31150)
                            {
                                // Example: 50 typed in the box gives 50 × 0.006875 = 0.34375.
                                PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.006875);
                                PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.006875);
                            }

                            break;
                        }

                    // Two point adds P3M and the low-mid percentage, which is passed as PrMedPerc.
                    case 2: //Two Point
                        {
                            if (string.IsNullOrWhiteSpace(P1M_box.Text) || string.IsNullOrWhiteSpace(P2M_box.Text) ||
                                string.IsNullOrWhiteSpace(P3M_box.Text))
                            {
                                MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            P1M_val = System.Convert.ToInt32(P1M_box.Text);
                            P2M_val = System.Convert.ToInt32(P2M_box.Text);
                            P3M_val = System.Convert.ToInt32(P3M_box.Text);

                            if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31050)
                            {
                                PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.01);
                                PrMedPerc = (float)(System.Convert.ToDouble(Low_Med_perc_box.Text) * 0.01);
                                PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.01);
                            }
                            else if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31150)
                            {
                                PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.006875);
                                PrMedPerc = (float)(System.Convert.ToDouble(Low_Med_perc_box.Text) * 0.006875);
                                PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.006875);
                            }
                            break;
                        }

                    // Three point adds P4M and the high-mid percentage, which is passed as
                    // PrMedHighPerc.
                    case 3: //Three Point
                        {
                            if (string.IsNullOrWhiteSpace(P1M_box.Text) || string.IsNullOrWhiteSpace(P2M_box.Text) ||
                                string.IsNullOrWhiteSpace(P3M_box.Text) || string.IsNullOrWhiteSpace(P4M_box.Text))
                            {
                                MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            P1M_val = System.Convert.ToInt32(P1M_box.Text);
                            P2M_val = System.Convert.ToInt32(P2M_box.Text);
                            P3M_val = System.Convert.ToInt32(P3M_box.Text);
                            P4M_val = System.Convert.ToInt32(P4M_box.Text);
                            if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31050)
                            {
                                PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.01);
                                PrMedPerc = (float)(System.Convert.ToDouble(Low_Med_perc_box.Text) * 0.01);
                                PrMedHighPerc = (float)(System.Convert.ToDouble(High_Med_perc_box.Text) * 0.01);
                                PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.01);
                            }
                            else if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31150)
                            {
                                PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.006875);
                                PrMedPerc = (float)(System.Convert.ToDouble(Low_Med_perc_box.Text) * 0.006875);
                                PrMedHighPerc = (float)(System.Convert.ToDouble(High_Med_perc_box.Text) * 0.006875);
                                PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.006875);
                            }
                            break;
                        }

                }

                // The temperature type index decides which temperature points and upper and lower
                // pressure points are read.
                switch (Temp_Calib_combobox.SelectedIndex)
                {
                    case 0: //No Temp calibration
                        {
                            // -33000 goes into every temperature point this type does not measure.
                            // It is below -32768, the smallest signed 16-bit value. P1U, P2U, P1L
                            // and P2L stay 0.
                            Tlow_val = -33000;
                            Tmed_val = -33000;
                            Tupp_val = -33000;
                            break;
                        }
                    // Linear uses the medium and upper temperatures and the upper pressure pair.
                    // The low temperature gets the same -33000 as with no calibration.
                    case 1: //Linear
                        {
                            if (string.IsNullOrWhiteSpace(Temp_Med_box.Text) || string.IsNullOrWhiteSpace(Temp_Upp_box.Text) ||
                                string.IsNullOrWhiteSpace(P1U_box.Text) || string.IsNullOrWhiteSpace(P2U_box.Text))
                            {
                                MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            Tlow_val = -33000;
                            Tmed_val = System.Convert.ToInt32(Temp_Med_box.Text);
                            Tupp_val = System.Convert.ToInt32(Temp_Upp_box.Text);
                            P1U_val = System.Convert.ToInt32(P1U_box.Text);
                            P2U_val = System.Convert.ToInt32(P2U_box.Text);

                            break;
                        }
                    // 2nd order needs all three temperatures and both the upper and lower pressure
                    // pairs, seven boxes in all.
                    case 2: //2nd Order
                        {
                            if (string.IsNullOrWhiteSpace(Temp_Low_box.Text) || string.IsNullOrWhiteSpace(Temp_Med_box.Text) || string.IsNullOrWhiteSpace(Temp_Upp_box.Text) ||
                                string.IsNullOrWhiteSpace(P1U_box.Text) || string.IsNullOrWhiteSpace(P2U_box.Text) ||
                                string.IsNullOrWhiteSpace(P1L_box.Text) || string.IsNullOrWhiteSpace(P2L_box.Text))
                            {
                                MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            Tlow_val = System.Convert.ToInt32(Temp_Low_box.Text);
                            Tmed_val = System.Convert.ToInt32(Temp_Med_box.Text);
                            Tupp_val = System.Convert.ToInt32(Temp_Upp_box.Text);
                            P1U_val = System.Convert.ToInt32(P1U_box.Text);
                            P2U_val = System.Convert.ToInt32(P2U_box.Text);
                            P1L_val = System.Convert.ToInt32(P1L_box.Text);
                            P2L_val = System.Convert.ToInt32(P2L_box.Text);

                            break;
                        }
                }
                // The ADC resolution index plus 9 gives digiOut. Example: index 0 gives 9, index 3
                // gives 12. Both the 2nd-order temperature routine and CalibrateDUT take this
                // value.
                int digiOut = ADCBitResolution_ComboBox.SelectedIndex + 9;
                // CalibrateDUT fills these through ref parameters. They are read only when it
                // returns 0.
                float C0 = 0, C1 = 0, C2 = 0, C3 = 0, C4 = 0, C5 = 0, C6 = 0, C7 = 0;
                float offsT = 0;
                float gainT = 0;
                float non2T = 0;

                // The T1 coefficients are computed only when the output box text is exactly "T1".
                // In every other case offsT, gainT and non2T stay 0, and those zeros are still
                // written to the EEPROM map on success.
                if (AddTempOutput_ComboBox.Text == "T1")
                {
                    switch (Temp_Calib_combobox.SelectedIndex)
                    {
                        case 0:
                            {
                                // With no temperature calibration, T1 gets a fixed offset of 4096,
                                // a gain of 8192 and no nonlinearity term.
                                offsT = 4096;
                                gainT = 8192;
                                non2T = 0;
                                break;
                            }

                        case 1:
                            {
                                // The targets come from the temperature target boxes in the unit
                                // currently shown. TemperatureConversionForCalibration turns each
                                // one into the value the calibration routine takes.
                                float TmedTarget = TemperatureConversionForCalibration(Convert.ToDouble(TMedC_TextBox.Text));
                                float TuppTarget = TemperatureConversionForCalibration(Convert.ToDouble(TUppC_TextBox.Text));
                                // A true result is handled as a failure. The handler then returns
                                // before CalibrateDUT runs, so neither the boxes nor the map
                                // change.
                                bool temptest = MassCal.TemperatureCalibrationLinear(Tmed_val, Tupp_val,
                                    TmedTarget,
                                    TuppTarget,
                                    ref offsT, ref gainT);
                                // Linear calibration has no 2nd-order term, so non2T is forced to
                                // 0 whatever the routine left.
                                non2T = 0;
                                if (temptest)
                                {
                                    MessageBox.Show("Temperature Calibration Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;
                            }
                        case 2: // 3PT Calibration
                            {

                                float TlowTarget = TemperatureConversionForCalibration(Convert.ToDouble(TLowC_TextBox.Text));
                                float TmedTarget = TemperatureConversionForCalibration(Convert.ToDouble(TMedC_TextBox.Text));
                                float TuppTarget = TemperatureConversionForCalibration(Convert.ToDouble(TUppC_TextBox.Text));
                                // This routine takes the points in the order low, upper, medium,
                                // for both raw values and targets. It also needs digiOut and fills
                                // all three T1 values.
                                bool temptest= MassCal.TemperatureCalibration2ndOrder(Tlow_val, Tupp_val, Tmed_val, TlowTarget, TuppTarget, TmedTarget,
                                    digiOut, ref offsT, ref gainT, ref non2T);
                                if (temptest)
                                {
                                    MessageBox.Show("Temperature Calibration Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;
                            }
                    }
                }

                // The pressure points, the fractional percentages, the temperature points and
                // digiOut all go in one call. A nonzero result means an error.
                int err = (int)MassCal.CalibrateDUT(P1M_val, P2M_val, P3M_val, P4M_val, P1U_val, P2U_val, P1L_val, P2L_val,
                                                    PrLowPerc, PrHighPerc, PrMedPerc, PrMedHighPerc, Tmed_val, Tupp_val, Tlow_val, digiOut,
                                                    ref C0, ref C1, ref C2, ref C3, ref C4, ref C5, ref C6, ref C7);
                if (err != 0)
                {
                    // The code is shown in hex next to its text. Example: err 26 shows as "1A".
                    MessageBox.Show("Error message" + err.ToString("X") + "\n" + MassCal.ZMDIErrorCode(err), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Only the three T1 fields of the map are written here. The pressure
                    // coefficients go only into the text boxes. A float cast to ushort drops its
                    // fraction.
                    MassCal.ZSC31050_EEPROMMAP.OffsetTemperature1 = (ushort)offsT;
                    MassCal.ZSC31050_EEPROMMAP.GainTemperature1 = (ushort)gainT;
                    MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature1 = (ushort)non2T;

                    //Update text boxes
                    C0_box.Text = Convert.ToString(C0);
                    C1_box.Text = Convert.ToString(C1);
                    C2_box.Text = Convert.ToString(C2);
                    C3_box.Text = Convert.ToString(C3);
                    C4_box.Text = Convert.ToString(C4);
                    C5_box.Text = Convert.ToString(C5);
                    C6_box.Text = Convert.ToString(C6);
                    C7_box.Text = Convert.ToString(C7);
                    // The Ct boxes show the T1 values as decimal floats, and the register boxes
                    // below show the same values in hex.
                    Ct0_box.Text = Convert.ToString(offsT);
                    Ct1_box.Text = Convert.ToString(gainT);
                    Ct2_box.Text = Convert.ToString(non2T);

                    // Each register box shows its coefficient cast to ushort, in hex. Example: C0
                    // = 4096.7 gives 4096, shown as "1000".
                    Offset_TextBox.Text = ((ushort)C0).ToString("X");
                    Gain_TextBox.Text = ((ushort)C1).ToString("X");
                    NonLinearity2ndOrder_TextBox.Text = ((ushort)C2).ToString("X");
                    NonLinearity3rdOrder_TextBox.Text = ((ushort)C3).ToString("X");
                    TemperatureCoefficientBridgeOffset1stOrder_TextBox.Text = ((ushort)C4).ToString("X");
                    TemperatureCoefficientBridgeOffset2ndOrder_TextBox.Text = ((ushort)C5).ToString("X");
                    TemperatureCoefficientGain1stOrder_TextBox.Text = ((ushort)C6).ToString("X");
                    TemperatureCoefficientGain2ndOrder_TextBox.Text = ((ushort)C7).ToString("X");
                    OffsetTemperature1_TextBox.Text = ((ushort)offsT).ToString("X");
                    GainTemperature1_TextBox.Text = ((ushort)gainT).ToString("X");
                    NonLinearity2ndOrderTemperature1_TextBox.Text = ((ushort)non2T).ToString("X");
                }
            }
            catch (FormatException)
            {
                // A point, percentage or target box that holds no number stops the calculation
                // here, before anything is written.
                MessageBox.Show("Please Enter a Number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Takes AvgCnt + SkipCnt bridge readings, throws away the first SkipCnt, and averages the
        /// rest with integer division. Example: skip 2, average 4 gives six readings, and kept
        /// values 100, 101, 102, 104 sum to 407, so 407 / 4 = 101. A failed reading shows a message
        /// and returns 0, which callers write into the box like any other value.
        /// </summary>
        private async Task<int> ReadAverageBridge()
        {
            int mVal;
            // The buffer holds only the kept readings. Skipped ones are never stored.
            int[] buffer = new int[(int)AvgCnt_NumericBox.Value];

            // The loop bound and the skip test compare against the NumericUpDown values, which are
            // decimals.
            for (int i = 0; i < AvgCnt_NumericBox.Value + SkipCnt_NumericBox.Value; i++)
            {
                var (err, bridge) = await MassCal.MeasureBridgeAZC();
                if (err)
                {
                    MessageBox.Show("Error reading from device", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
                if (i >= SkipCnt_NumericBox.Value)
                {
                    // Subtracting the skip count puts the first kept reading at buffer index 0.
                    buffer[(int)(i - SkipCnt_NumericBox.Value)] = bridge;
                }
            }
            mVal = 0;
            for (int i = 0; i < AvgCnt_NumericBox.Value; i++)
            {
                mVal += buffer[i];
            }
            // Integer division truncates toward zero, so an average of -3.5 becomes -3.
            mVal = mVal / (int)AvgCnt_NumericBox.Value;
            return mVal;
        }
        /// <summary>
        /// Colors the box red when its value lies outside PressL..PressH and green otherwise. Both
        /// limits count as inside. All three values are parsed as Int16, so text that is not a
        /// number, or a value outside -32768..32767, throws to the caller instead.
        /// </summary>
        private void PressureRangeCheck(TextBox text) {
            if (System.Convert.ToInt16(text.Text) > System.Convert.ToInt16(PressH_TextBox.Text) || System.Convert.ToInt16(text.Text) < System.Convert.ToInt16(PressL_TextBox.Text)) {
                text.BackColor = System.Drawing.Color.Red;
            }
            else {
                text.BackColor = System.Drawing.Color.LightGreen;
            }
        }
        /// <summary>
        /// Same check for temperatures, except the box value is parsed as Int32 while the TempL and
        /// TempH limits are still parsed as Int16.
        /// </summary>
        private void TempRangeCheck(TextBox text)
        {
            if (System.Convert.ToInt32(text.Text) > System.Convert.ToInt16(TempH_TextBox.Text) || System.Convert.ToInt32(text.Text) < System.Convert.ToInt16(TempL_TextBox.Text))
            {
                text.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                text.BackColor = System.Drawing.Color.LightGreen;
            }
        }
        /// <summary>
        /// One handler serves all eight bridge point buttons. It finds the target box from the
        /// sender, fills it with an averaged bridge reading, and range-checks it.
        /// </summary>
        private async void Bridge_Button_Click(object sender, EventArgs e)
        {
            TextBox textbox = null;

            // Each button maps to the box with the same point name.
            if (sender == P1L_button) textbox = P1L_box;
            else if (sender == P2L_button) textbox = P2L_box;
            else if (sender == P1M_button) textbox = P1M_box;
            else if (sender == P2M_button) textbox = P2M_box;
            else if (sender == P3M_button) textbox = P3M_box;
            else if (sender == P4M_button) textbox = P4M_box;
            else if (sender == P1U_button) textbox = P1U_box;
            else if (sender == P2U_button) textbox = P2U_box;

            // A sender that is none of the eight buttons does nothing.
            if (textbox == null) return;

            // The range check runs only after the text is set, so a failed read shows 0 and is
            // colored by that 0.
            int val = await ReadAverageBridge();
            textbox.Text = Convert.ToString(val);
            PressureRangeCheck(textbox);
        }
        /// <summary>
        /// Works like ReadAverageBridge, but passes each raw temperature reading through
        /// convertFrom2sComplement with width 16 before storing it. The average is taken over the
        /// converted values.
        /// </summary>
        private async Task<int> ReadAverageTemp()
        {
            int mVal;
            int[] buffer = new int[(int)AvgCnt_NumericBox.Value];

            for (int i = 0; i < AvgCnt_NumericBox.Value + SkipCnt_NumericBox.Value; i++)
            {
                var (err,temp) = await MassCal.MeasureTempAZC();
                if (err)
                {
                    MessageBox.Show("Error reading from device", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
                if (i >= SkipCnt_NumericBox.Value)
                {
                    buffer[(int)(i - SkipCnt_NumericBox.Value)] = MassCal.convertFrom2sComplement(temp, 16);
                }

            }
            mVal = 0;
            for (int i = 0; i < AvgCnt_NumericBox.Value; i++)
            {
                mVal += buffer[i];
            }
            mVal = mVal / (int)AvgCnt_NumericBox.Value;
            return mVal;
        }
        /// <summary>
        /// Each of the three temperature buttons fills its own box with an averaged reading and
        /// then colors it against TempL..TempH.
        /// </summary>
        private async void Temp_Low_Button_Click(object sender, EventArgs e)
        {
            Temp_Low_box.Text = Convert.ToString(await ReadAverageTemp());
            TempRangeCheck(Temp_Low_box);
        }
        private async void Temp_Med_button_Click(object sender, EventArgs e)
        {
            Temp_Med_box.Text = Convert.ToString(await ReadAverageTemp());
            TempRangeCheck(Temp_Med_box);
        }
        private async void Temp_Upp_button_Click(object sender, EventArgs e)
        {
            Temp_Upp_box.Text = Convert.ToString(await ReadAverageTemp());
            TempRangeCheck(Temp_Upp_box);
        }
        /// <summary>
        /// Turns the temperature target boxes on only when the extra temperature output is at index
        /// 1. Which boxes are enabled follows the temperature type text. Text other than the three
        /// listed values leaves every box as it was.
        /// </summary>
        private void ConfigureTempTargetBoxes()
        {
            if(AddTempOutput_ComboBox.SelectedIndex == 1)
            {
                switch (Temp_Calib_combobox.Text)
                {
                    case "NO":
                        {
                            TminC_TextBox.Enabled = false;
                            TminPerc_TextBox.Enabled = false;
                            TLowC_TextBox.Enabled = false;
                            TMedC_TextBox.Enabled = false;
                            TUppC_TextBox.Enabled = false;
                            TmaxC_TextBox.Enabled = false;
                            TmaxPerc_TextBox.Enabled = false;
                            break;
                        }
                    // Linear uses only the medium and upper points, so only the low target box
                    // stays off.
                    case "LINEAR":
                        {
                            TminC_TextBox.Enabled = true;
                            TminPerc_TextBox.Enabled = true;
                            TLowC_TextBox.Enabled = false;
                            TMedC_TextBox.Enabled = true;
                            TUppC_TextBox.Enabled = true;
                            TmaxC_TextBox.Enabled = true;
                            TmaxPerc_TextBox.Enabled = true;
                            break;
                        }
                    case "NL 2nd":
                        {
                            TminC_TextBox.Enabled = true;
                            TminPerc_TextBox.Enabled = true;
                            TLowC_TextBox.Enabled = true;
                            TMedC_TextBox.Enabled = true;
                            TUppC_TextBox.Enabled = true;
                            TmaxC_TextBox.Enabled = true;
                            TmaxPerc_TextBox.Enabled = true;
                            break;
                        }
                }
            }
            else
            {
                // With any other output selection every target box is off, whatever the
                // temperature type.
                TminC_TextBox.Enabled = false;
                TminPerc_TextBox.Enabled = false;
                TLowC_TextBox.Enabled = false;
                TMedC_TextBox.Enabled = false;
                TUppC_TextBox.Enabled = false;
                TmaxC_TextBox.Enabled = false;
                TmaxPerc_TextBox.Enabled = false;
            }
        }
        /// <summary>
        /// Maps each target temperature linearly from Tmin..Tmax onto TminPerc..TmaxPerc and shows
        /// it with two decimals. Example: Tmin 0 at 10 %, Tmax 100 at 90 %, Tmed 25 gives 25 / 100
        /// × 80 + 10 = 30.00. Any parse failure shows one message and leaves the percent boxes as
        /// they were.
        /// </summary>
        private void CalcTempTargetPercs()
        {
            try
            {
                if (AddTempOutput_ComboBox.SelectedIndex == 1)
                {
                    
                        // All seven boxes are parsed before the type switch. So under output index
                        // 1 even the low target box, which is disabled in linear mode, must hold a
                        // number, or the message appears.
                        double PERCmax = Convert.ToDouble(TmaxPerc_TextBox.Text);
                        double PERCmin = Convert.ToDouble(TminPerc_TextBox.Text);
                        double TempTOmax = Convert.ToDouble(TmaxC_TextBox.Text);
                        double TempTOmin = Convert.ToDouble(TminC_TextBox.Text);
                        double TempTOupp = Convert.ToDouble(TUppC_TextBox.Text);
                        double TempTOmede = Convert.ToDouble(TMedC_TextBox.Text);
                        double TempTOlow = Convert.ToDouble(TLowC_TextBox.Text);

                    switch (Temp_Calib_combobox.Text)
                    {
                        case "NO":
                            {
                                // No temperature calibration has no targets, so all three derived
                                // percentages are blank.
                                TLowPerc_TextBox.Text = "";
                                TMedPerc_TextBox.Text = "";
                                TUppPerc_TextBox.Text = "";
                                break;
                            }
                        case "LINEAR":
                            {
                                // Linear has no low point, so only the medium and upper
                                // percentages are filled.
                                TLowPerc_TextBox.Text = "";
                                TMedPerc_TextBox.Text = (((TempTOmede - TempTOmin) / (TempTOmax - TempTOmin) * (PERCmax - PERCmin)) + PERCmin).ToString("F2");
                                TUppPerc_TextBox.Text = (((TempTOupp - TempTOmin) / (TempTOmax - TempTOmin) * (PERCmax - PERCmin)) + PERCmin).ToString("F2");
                                break;
                            }
                        case "NL 2nd":
                            {
                                TLowPerc_TextBox.Text = (((TempTOlow - TempTOmin) / (TempTOmax - TempTOmin) * (PERCmax - PERCmin)) + PERCmin).ToString("F2");
                                TMedPerc_TextBox.Text = (((TempTOmede - TempTOmin) / (TempTOmax - TempTOmin) * (PERCmax - PERCmin)) + PERCmin).ToString("F2");
                                TUppPerc_TextBox.Text = (((TempTOupp - TempTOmin) / (TempTOmax - TempTOmin) * (PERCmax - PERCmin)) + PERCmin).ToString("F2");
                                break;
                            }
                        default:
                            break;
                    }
                }
                else
                {
                    // The percentages are cleared whenever the extra output is not at index 1.
                    TLowPerc_TextBox.Text = "";
                    TMedPerc_TextBox.Text = "";
                    TUppPerc_TextBox.Text = "";
                }
            }
            catch
            {
                MessageBox.Show("Please Enter a Number", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void AddTempOutput_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the output selection first sets which target boxes are enabled, then
            // rebuilds or clears the percentages.
            ConfigureTempTargetBoxes();
            CalcTempTargetPercs();
        }
        /// <summary>
        /// Runs on every keystroke. A percent box that holds no number skips its range check.
        /// </summary>
        private void TempTarget_TextBox_TextChanged(object sender, EventArgs e)
        {
            CalcTempTargetPercs();
            // Both limits count as inside: 0 and 50 pass, 50.1 warns. Together with the number
            // check in CalcTempTargetPercs, one keystroke can bring up as many as three message
            // boxes.
            if (double.TryParse(TminPerc_TextBox.Text, out double tmin) && (tmin < 0 || tmin > 50))
            {
                MessageBox.Show("Tmin Percentage should be between 0% and 50%", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (double.TryParse(TmaxPerc_TextBox.Text, out double tmax) && (tmax < 5 || tmax > 100))
            {
                MessageBox.Show("Tmax Percentage should be between 5% and 100%", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }            
        }
        /// <summary>
        /// Register value is entered value × 20, written to bits 15..0. Example: 12.5 gives 250.
        /// Text that is not a number, or whose product exceeds 65535 or is negative, makes the
        /// conversion throw, and the empty catch leaves the register as it was.
        /// </summary>
        private void Min1_TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                editRegister(Lmin_TextBox, 15, 0, System.Convert.ToUInt16(System.Convert.ToDouble(Min1_TextBox.Text) * 20));
            }
            catch {}
        }
        /// <summary>
        /// Works like the Min1 handler but fills Lmax. Example: 50 gives 1000.
        /// </summary>
        private void Max1_TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                editRegister(Lmax_TextBox, 15, 0, System.Convert.ToUInt16(System.Convert.ToDouble(Max1_TextBox.Text) * 20));
            }
            catch {}
        }
        /// <summary>
        /// Rebuilds the Alarm1 threshold, hysteresis and delay registers from the boxes that belong
        /// to the IO1 port mode. Convert.ToUInt16 rounds a double to the nearest integer, ties to
        /// even. A negative result or one above 65535 throws, and the empty catch swallows it.
        /// Registers written before the throw keep their new values.
        /// </summary>
        private void Alarm1_PWM_RegisterChanges()
        {
            try
            {
                //PWM Controls
                if (PortmodeIO1_ComboBox.Text == "PWM1")
                {
                    // In PWM1 mode the two registers take the Min2 and Max2 values × 20. Example:
                    // 12.5 gives 250.
                    editRegister(Alarm1Threshold_TextBox, 15, 0, System.Convert.ToUInt16(System.Convert.ToDouble(Min2_TextBox.Text) * 20));
                    editRegister(Alarm1Hysteresis_TextBox, 15, 0, System.Convert.ToUInt16(System.Convert.ToDouble(Max2_TextBox.Text) * 20));

                }
                //Alarm1 Controls
                else if (PortmodeIO1_ComboBox.Text == "ALARM1")
                {
                    // The threshold is the on percentage × 655.36. Example: 50 % gives 32768. At
                    // 100 % the product is 65536, which overflows, so nothing is written.
                    editRegister(Alarm1Threshold_TextBox, 15, 0, System.Convert.ToUInt16(System.Convert.ToDouble(Alarm1ThresOnPerc_TextBox.Text) * 655.36));
                    // The hysteresis is the on-to-off gap in the same scale. Example: on 50, off
                    // 40 gives 10 × 655.36 = 6553.6, which rounds to 6554. An off value above the
                    // on value makes the gap negative, so the conversion throws after the
                    // threshold is already written.
                    UInt16 decimalval = System.Convert.ToUInt16((System.Convert.ToDouble(Alarm1ThresOnPerc_TextBox.Text) - System.Convert.ToDouble(Alarm1ThresOffPerc_TextBox.Text)) * 655.36);
                    editRegister(Alarm1Hysteresis_TextBox, 15, 0, decimalval);
                    // The low byte takes the on delay / 2 and the high byte the off delay / 20,
                    // both with integer division. Example: 25 ms on gives 12, and 250 ms off gives
                    // 12.
                    editRegister(Alarm1OnOffDelay_TextBox, 7, 0, System.Convert.ToUInt16(Alarm1Onms_TextBox.Text) / 2);
                    editRegister(Alarm1OnOffDelay_TextBox, 15, 8, System.Convert.ToUInt16(Alarm1Offms_TextBox.Text) / 20);
                }
                else
                {
                    // Any other IO1 mode puts the fixed values 0, 511 and 0 into the three
                    // registers.
                    editRegister(Alarm1Threshold_TextBox, 15, 0, 0);
                    editRegister(Alarm1Hysteresis_TextBox, 15, 0, 511);
                    editRegister(Alarm1OnOffDelay_TextBox, 15, 0, 0);
                }
            }
            catch
            {
                
            }
            
        }
        /// <summary>
        /// Every Alarm1 and PWM input box sends its change here, so each keystroke rebuilds all
        /// three registers from every box.
        /// </summary>
        private void Min2_TextBox_TextChanged(object sender, EventArgs e)
        {
            Alarm1_PWM_RegisterChanges();
        }
        private void Max2_TextBox_TextChanged(object sender, EventArgs e)
        {
            Alarm1_PWM_RegisterChanges();
        }
        private void Alarm1ThresOnPerc_TextBox_TextChanged(object sender, EventArgs e)
        {
            Alarm1_PWM_RegisterChanges();
        }
        private void Alarm1ThresOffPerc_TextBox_TextChanged(object sender, EventArgs e)
        {
            Alarm1_PWM_RegisterChanges();
        }
        private void Alarm1Onms_TextBox_TextChanged(object sender, EventArgs e)
        {
            Alarm1_PWM_RegisterChanges();
        }
        private void Alarm1Offms_TextBox_TextChanged(object sender, EventArgs e)
        {
            Alarm1_PWM_RegisterChanges();
        }
        /// <summary>
        /// Alarm2 in the same scale as Alarm1. When IO2 is not ALARM2 but CMV measurement is on,
        /// the two Alarm2 registers take the CMV limits instead. Otherwise the fixed values 0,
        /// 65535 and 0 are written. Conversion errors are swallowed as in the Alarm1 version.
        /// </summary>
        private void ALARM2_CMV_RegisterChanges()
        {
            try
            {
                //Alarm2 Controls
                if (PortmodeIO2_ComboBox.Text == "ALARM2")
                {
                    editRegister(Alarm2Threshold_TextBox, 15, 0, System.Convert.ToUInt16(System.Convert.ToDouble(Alarm2ThresOnPerc_TextBox.Text) * 655.36));
                    UInt16 decimalval = System.Convert.ToUInt16((System.Convert.ToDouble(Alarm2ThresOnPerc_TextBox.Text) - System.Convert.ToDouble(Alarm2ThresOffPerc_TextBox.Text)) * 655.36);
                    editRegister(Alarm2Hysteresis_TextBox, 15, 0, decimalval);
                    editRegister(Alarm2OnOffDelay_TextBox, 7, 0, System.Convert.ToUInt16(Alarm2Onms_TextBox.Text) / 2);
                    editRegister(Alarm2OnOffDelay_TextBox, 15, 8, System.Convert.ToUInt16(Alarm2Offms_TextBox.Text) / 20);
                }
                // CMV Controls
                else if (EnableCMVMeasurement_CheckBox.Checked)
                {
                    CMVEEPROMSettings();
                }
                else
                {
                    editRegister(Alarm2Threshold_TextBox, 15, 0, 0);
                    editRegister(Alarm2Hysteresis_TextBox, 15, 0, 65535);
                    editRegister(Alarm2OnOffDelay_TextBox, 15, 0, 0);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Each Alarm2 input box rebuilds every Alarm2 or CMV register.
        /// </summary>
        private void Alarm2ThresOnPerc_TextBox_TextChanged(object sender, EventArgs e)
        {
            ALARM2_CMV_RegisterChanges();
        }
        private void Alarm2ThresOffPerc_TextBox_TextChanged(object sender, EventArgs e)
        {
            ALARM2_CMV_RegisterChanges();
        }
        private void Alarm2Onms_TextBox_TextChanged(object sender, EventArgs e)
        {
            ALARM2_CMV_RegisterChanges();
        }
        private void Alarm2Offms_TextBox_TextChanged(object sender, EventArgs e)
        {
            ALARM2_CMV_RegisterChanges();
        }
        private String CelsiusToFarenheit(String celsius)
        {
            // Example: 25 °C gives 77.0 °F. The F1 format rounds to one decimal, so repeated
            // toggling between units can drift by 0.1. Text that is not a number stays as it is.
            if (!double.TryParse(celsius, out double value)) return celsius;
            return (value * 1.8 + 32).ToString("F1");
        }
        /// <summary>
        /// The inverse of CelsiusToFarenheit. It multiplies by 5/9 and keeps one decimal. Example:
        /// 77 °F gives 25.0 °C. Text that is not a number is returned as it is.
        /// </summary>
        private String FarenheitToCelsius(String farenheit)
        {
            if (!double.TryParse(farenheit, out double value)) return farenheit;
            return ((value - 32) * 0.5555555555555556).ToString("F1");
        }
        /// <summary>
        /// Converts the boxes in place when switching to Fahrenheit. This assumes they held Celsius
        /// until now, and any box that is not numeric is left as it is.
        /// </summary>
        private void TempF_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (TempF_RadioButton.Checked)
            {
                // Only the checked button converts. So the radio button that turns off during the
                // switch leaves the boxes alone, and each switch converts once.
                TminC_TextBox.Text = CelsiusToFarenheit(TminC_TextBox.Text);
                TLowC_TextBox.Text = CelsiusToFarenheit(TLowC_TextBox.Text);
                TMedC_TextBox.Text = CelsiusToFarenheit(TMedC_TextBox.Text);
                TUppC_TextBox.Text = CelsiusToFarenheit(TUppC_TextBox.Text);
                TmaxC_TextBox.Text = CelsiusToFarenheit(TmaxC_TextBox.Text);
            }
        }
        private void TempC_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (TempC_RadioButton.Checked)
            {
                // This assumes the boxes held Fahrenheit until now, the mirror of the Fahrenheit
                // handler.
                TminC_TextBox.Text = FarenheitToCelsius(TminC_TextBox.Text);
                TLowC_TextBox.Text = FarenheitToCelsius(TLowC_TextBox.Text);
                TMedC_TextBox.Text = FarenheitToCelsius(TMedC_TextBox.Text);
                TUppC_TextBox.Text = FarenheitToCelsius(TUppC_TextBox.Text);
                TmaxC_TextBox.Text = FarenheitToCelsius(TmaxC_TextBox.Text);
            }
        }
        /// <summary>
        /// Reads the common-mode voltage from the device, shows it as a signed value, and at once
        /// rebuilds the CMV limits from it.
        /// </summary>
        private async void CMVRead_Button_Click(object sender, EventArgs e)
        {
            // A true result from startDUTComms is handled as a failure. The error is reported and
            // the CMV box is set to 0 without a reading.
            if (await MassCal.startDUTComms() == true)
            {
                MassCal.AmpErr();
                CMV_TextBox.Text = "0";
                return;
            }

            // Read raw CMV value from device
            var dut = (FenroVio.DeviceProgramming.Devices.ZSC31050)MassCal.DeviceUnderTest;
            // The raw reading comes back as an unsigned 16-bit word through the out parameter.
            dut.ZSC31050_START_AD_CMV_AZC(out ushort cmvRaw);
            // Example: raw 0xFFF0 is shown as -16.
            CMV_TextBox.Text = ((short)cmvRaw).ToString(); // display as signed 16-bit value

            //Immediately configure EEPROM bytes and CMV setting once CMV value is read
            CMVEEPROMSettings();
        }
        /// <summary>
        /// Builds the positive and negative CMV limits from the shown CMV value and the two
        /// percentages, where 100 % is 16384. Example: CMV -16 with 10 % positive gives 1638.4 - 16
        /// = 1622.4, which rounds to 1622. With 10 % negative it gives -1654. The hysteresis
        /// register takes the positive limit and the threshold register the negative one. Any parse
        /// or overflow error is swallowed.
        /// </summary>
        private void CMVEEPROMSettings()
        {
            try
            {
                short CMVLimitPos = System.Convert.ToInt16((System.Convert.ToDouble(CMVPercVBRP_TextBox.Text) / 100) * 16384 + System.Convert.ToDouble(CMV_TextBox.Text));
                short CMVLimitNeg = System.Convert.ToInt16(-((System.Convert.ToDouble(CMVPercVBRN_TextBox.Text) / 100) * 16384) + System.Convert.ToDouble(CMV_TextBox.Text));

                this.editRegister(Alarm2Hysteresis_TextBox, 15, 0, CMVLimitPos);
                this.editRegister(Alarm2Threshold_TextBox, 15, 0, CMVLimitNeg);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Editing either percentage rebuilds both limits from the current CMV box.
        /// </summary>
        private void CMVPercVBRP_TextBox_TextChanged(object sender, EventArgs e)
        {
            CMVEEPROMSettings();
        }

        private void CMVPercVBRN_TextBox_TextChanged(object sender, EventArgs e)
        {
            CMVEEPROMSettings();
        }


        /// <summary>
        /// Saves the edited register boxes, not the device contents, as a hex file.
        /// </summary>
        private void SaveConfiguration_Button_Click(object sender, EventArgs e)
        {
            try
            {
                // All register boxes are parsed into MassCal's map first. One bad box aborts the
                // save before any file dialog.
                populateEEPROMFromTextbox();
            }
            catch
            {
                MessageBox.Show("Enter a hex number from 0 to FFFF in each register box.", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The whole map is turned into bytes, and those bytes are what gets written.
            byte[] msg = MassCal.ZSC31050_EEPROMMAP.toArray8bit();
            MainFormControl.saveHexString(msg);
        }

        private async void SaveReadConfiguration_Button_Click(object sender, EventArgs e)
        {
            // As with the CMV read, a true result means no connection, and nothing is saved.
            if (await this.MassCal.startDUTComms()) return;

            // Reading the device overwrites MassCal's map, so the file holds the device contents.
            // The register boxes are not refreshed here.
            await this.MassCal.ReadEEPROM();
            byte[] arr = MassCal.ZSC31050_EEPROMMAP.toArray8bit();
            MainFormControl.saveHexString(arr);
        }

        /// <summary>
        /// Loads a hex file into the map, the register boxes and every settings control.
        /// </summary>
        private void LoadConfiguration_Button_Click(object sender, EventArgs e)
        {
            byte[] arr;
            // A true result from loadHexString stops the load before anything changes. The 128 is
            // passed on as given.
            if (MainFormControl.loadHexString(128, out arr)) return;

            // The bytes are first applied to the map and the boxes, so the settings below start
            // from the loaded registers.
            MassCal.ZSC31050_EEPROMMAP.setFromArray8bit(arr);
            populateTextboxFromEEPROM();

            // The settings are read from a separate map built from the same bytes. The control
            // handlers only rewrite the boxes, and the bytes are then applied to MassCal's map and
            // the boxes a second time, so the loaded values are what remain.
            FenroVio.DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class hexmap = new DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class();
            hexmap.setFromArray8bit(arr);
            PopulateSettingsFromNewEEPROM(hexmap);

            MassCal.ZSC31050_EEPROMMAP.setFromArray8bit(arr);
            populateTextboxFromEEPROM();
        }

        /// <summary>
        /// Sets the controls from a map, the inverse of each editRegister write. The controls'
        /// handlers run as they change and rewrite the edit boxes, so callers apply the map to the
        /// boxes again afterwards.
        /// </summary>
        private void PopulateSettingsFromNewEEPROM(FenroVio.DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class newEEPROM)
        {
            // The coefficient boxes take the raw register values in decimal, the form the
            // calculate button shows.
            C0_box.Text = Convert.ToString(newEEPROM.Offset);
            C1_box.Text = Convert.ToString(newEEPROM.Gain);
            C2_box.Text = Convert.ToString(newEEPROM.NonLinearity2ndOrder);
            C3_box.Text = Convert.ToString(newEEPROM.NonLinearity3rdOrder);
            C4_box.Text = Convert.ToString(newEEPROM.TemperatureCoefficientBridgeOffset1stOrder);
            C5_box.Text = Convert.ToString(newEEPROM.TemperatureCoefficientBridgeOffset2ndOrder);
            C6_box.Text = Convert.ToString(newEEPROM.TemperatureCoefficientGain1stOrder);
            C7_box.Text = Convert.ToString(newEEPROM.TemperatureCoefficientGain2ndOrder);
            Ct0_box.Text = Convert.ToString(newEEPROM.OffsetTemperature1);
            Ct1_box.Text = Convert.ToString(newEEPROM.GainTemperature1);
            Ct2_box.Text = Convert.ToString(newEEPROM.NonLinearity2ndOrderTemperature1);
            // The limits divide by 20, the inverse of the Min1 and Max1 handlers. Example: Lmin
            // 250 gives 12.5, and that handler writes 250 back.
            Min1_TextBox.Text = Convert.ToString(newEEPROM.Lmin / 20d);
            Max1_TextBox.Text = Convert.ToString(newEEPROM.Lmax / 20d);

            // The bridge mode comes first: its handler forces the XZC and T1 settings, which are
            // then set from the map, the T1 type and gain only in voltage mode.
            BridgeMode_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 8) + 2 * readRegister(newEEPROM.CFGAPP, 3);
            // Each index is a raw bit field. The bridge mode index above is bit 8 + 2 × bit 3, so
            // bits 8 and 3 both set give 3. Here the current adjust index is ADJREF bits 15..13.
            BridgeModeCurrentAdjust_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 15, 13);
            // Both radio buttons of each pair are set from the same bit, to opposite values.
            BridgeSignalPolarityPos_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 15) == 0;
            BridgeSignalPolarityNeg_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 15) == 1;
            enaXZC_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 7) == 1;
            Span_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 3, 0);
            XZC_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 8, 4);
            // Bit 9 set shows "+", clear shows "-".
            XZCNegative_Button.Text = readRegister(newEEPROM.CFGAFE, 9) == 1 ? "+" : "-";
            ADCRange_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 11, 10);
            // Order 1 without the VFC divider allows every resolution, so the order and resolution
            // pass through it and no handler sees a combination it refuses.
            VFCClkDiv_CheckBox.Checked = false;
            ADCOrder_ComboBox.SelectedIndex = 0;
            // The resolution field is bits 15..13. Its index is also what the calculate button
            // turns into digiOut, so a field value of 3 later gives digiOut 12.
            ADCBitResolution_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 15, 13);
            ADCOrder_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 12);
            // The VFC divider goes back to its stored value only after the order and resolution
            // are in place.
            VFCClkDiv_CheckBox.Checked = readRegister(newEEPROM.CFGOUT, 8) == 1;
            // The T1 type and gain are taken from the map only when CFGAPP bit 8 is 0. Otherwise
            // they keep what the bridge mode handler gave them.
            if (readRegister(newEEPROM.CFGAPP, 8) == 0)
            {
                T1SensorType_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGTMP, 1, 0);
                T1AnalogGain_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGTMP, 13, 12);
            }
            // The T1 zero-point shift and supply reference are read in every bridge mode.
            T1ZPointShift_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGTMP, 6, 4);
            T1SensVdd_RadioButton.Checked = readRegister(newEEPROM.CFGTMP, 10) == 1;
            T1SensVss_RadioButton.Checked = readRegister(newEEPROM.CFGTMP, 10) == 0;

            // The T2 type handler enables the T2 controls whatever the T2 box says, and a box
            // that keeps its state raises no event, so the T2 handler is run once more.
            T2SensorType_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGTMP, 3, 2);
            T2AnalogGain_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGTMP, 15, 14);
            T2ZPointShift_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGTMP, 9, 7);
            T2SensVdd_RadioButton.Checked = readRegister(newEEPROM.CFGTMP, 11) == 1;
            T2SensVss_RadioButton.Checked = readRegister(newEEPROM.CFGTMP, 11) == 0;
            IN3Mode_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 11, 10);
            ADCRangeShiftIN3_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 13, 12);
            EnableT2Measurement_CheckBox.Checked = readRegister(newEEPROM.CFGCYC, 1) == 1;
            EnableT2Measurement_CheckBox_CheckedChanged(this, new EventArgs());

            // The port modes come before the boxes their registers are rebuilt from, so the last
            // rebuild uses the mode and every box as the map has them.
            OutputModeOUT_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGOUT, 1, 0);
            // The IO1 port mode field starts one above the combo index. Example: field 2 selects
            // index 1, and field 0 gives -1, which leaves no item selected.
            PortmodeIO1_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGOUT, 3, 2) - 1;
            PortmodeIO2_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGOUT, 4);
            // The alarm boxes are filled only for the mode that is now selected. Setting them runs
            // the register handlers, which rebuild the registers from these values.
            if (PortmodeIO1_ComboBox.Text == "PWM1")
            {
                Min2_TextBox.Text = Convert.ToString(newEEPROM.Alarm1Threshold / 20d);
                Max2_TextBox.Text = Convert.ToString(newEEPROM.Alarm1Hysteresis / 20d);
            }
            else if (PortmodeIO1_ComboBox.Text == "ALARM1")
            {
                // The inverse of the Alarm1 handler. Example: threshold 32768 and hysteresis 6554
                // give 50 and about 39.9994. Converting back gives about 6554.0, which rounds to
                // 6554 again.
                Alarm1ThresOnPerc_TextBox.Text = Convert.ToString(newEEPROM.Alarm1Threshold / 655.36);
                Alarm1ThresOffPerc_TextBox.Text = Convert.ToString((newEEPROM.Alarm1Threshold - newEEPROM.Alarm1Hysteresis) / 655.36);
                // The low byte × 2 gives the on delay in ms, and the high byte × 20 the off delay,
                // the inverse of the divisions in the handler.
                Alarm1Onms_TextBox.Text = Convert.ToString(readRegister(newEEPROM.Alarm1OnOffDelay, 7, 0) * 2);
                Alarm1Offms_TextBox.Text = Convert.ToString(readRegister(newEEPROM.Alarm1OnOffDelay, 15, 8) * 20);
            }
            // Alarm2 values are restored only in ALARM2 mode. In any other mode the Alarm2 boxes
            // keep their text.
            if (PortmodeIO2_ComboBox.Text == "ALARM2")
            {
                Alarm2ThresOnPerc_TextBox.Text = Convert.ToString(newEEPROM.Alarm2Threshold / 655.36);
                Alarm2ThresOffPerc_TextBox.Text = Convert.ToString((newEEPROM.Alarm2Threshold - newEEPROM.Alarm2Hysteresis) / 655.36);
                Alarm2Onms_TextBox.Text = Convert.ToString(readRegister(newEEPROM.Alarm2OnOffDelay, 7, 0) * 2);
                Alarm2Offms_TextBox.Text = Convert.ToString(readRegister(newEEPROM.Alarm2OnOffDelay, 15, 8) * 20);
            }
            ALARM1H_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 5) == 1;
            ALARM1L_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 5) == 0;
            ALARM2H_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 6) == 1;
            ALARM2L_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 6) == 0;
            WinMode_CheckBox.Checked = readRegister(newEEPROM.CFGOUT, 7) == 1;
            PWM1LActive_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 10) == 1;
            PWM1HActive_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 10) == 0;
            PWM2LActive_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 11) == 1;
            PWM2HActive_RadioButton.Checked = readRegister(newEEPROM.CFGOUT, 11) == 0;
            PWMClkDiv_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGOUT, 13, 12);
            PWMResol_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGOUT, 15, 14);

            // The remaining fields map one to one from CFGAPP, CFGCYC and ADJREF bits to control
            // states.
            VDDAReg_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 0) == 1;
            CoarseVoltage_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 2, 1);
            ClockExt_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 4) == 1;
            ClockInt_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 4) == 0;
            CoarseOscillator_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 6, 5);
            DisableSensorConnCheck_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 9) == 1;
            EnableStartUpROMTest_CheckBox.Checked = readRegister(newEEPROM.CFGCYC, 0) == 1;
            EnableCMVMeasurement_CheckBox.Checked = readRegister(newEEPROM.CFGCYC, 2) == 1;
            // Both access fields start one above their combo index, like the IO1 port mode.
            AccessWithOUT_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGCYC, 4, 3) - 1;
            AccessWithPWM1_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGCYC, 6, 5) - 1;
            PressMeasCycle_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGCYC, 9, 7);
            BandgapTCAdjust_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 3, 0);
            BiasCurrent_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 6, 4);
            FineOscillator_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 12, 10);
            FineVoltage_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 12, 10);
        }

        /// <summary>
        /// Copies every read-back register box into the matching edit box, then applies the result
        /// to the settings as the file load does.
        /// </summary>
        private void CopyReadToWrite_Button_Click(object sender, EventArgs e)
        {
            Offset_TextBox.Text = Offset_Read_TextBox.Text;
            Gain_TextBox.Text = Gain_Read_TextBox.Text;
            NonLinearity2ndOrder_TextBox.Text = NonLinearity2ndOrder_Read_TextBox.Text;
            NonLinearity3rdOrder_TextBox.Text = NonLinearity3rdOrder_Read_TextBox.Text;
            TemperatureCoefficientBridgeOffset1stOrder_TextBox.Text = TemperatureCoefficientBridgeOffset1stOrder_Read_TextBox.Text;
            TemperatureCoefficientBridgeOffset2ndOrder_TextBox.Text = TemperatureCoefficientBridgeOffset2ndOrder_Read_TextBox.Text;
            TemperatureCoefficientGain1stOrder_TextBox.Text = TemperatureCoefficientGain1stOrder_Read_TextBox.Text;
            TemperatureCoefficientGain2ndOrder_TextBox.Text = TemperatureCoefficientGain2ndOrder_Read_TextBox.Text;
            Lmin_TextBox.Text = Lmin_Read_TextBox.Text;
            Lmax_TextBox.Text = Lmax_Read_TextBox.Text;
            OffsetTemperature1_TextBox.Text = OffsetTemperature1_Read_TextBox.Text;
            GainTemperature1_TextBox.Text = GainTemperature1_Read_TextBox.Text;
            NonLinearity2ndOrderTemperature1_TextBox.Text = NonLinearity2ndOrderTemperature1_Read_TextBox.Text;
            OffsetTemperature2_TextBox.Text = OffsetTemperature2_Read_TextBox.Text;
            GainTemperature2_TextBox.Text = GainTemperature2_Read_TextBox.Text;
            NonLinearity2ndOrderTemperature2_TextBox.Text = NonLinearity2ndOrderTemperature2_Read_TextBox.Text;
            Alarm1Threshold_TextBox.Text = Alarm1Threshold_Read_TextBox.Text;
            Alarm1Hysteresis_TextBox.Text = Alarm1Hysteresis_Read_TextBox.Text;
            Alarm1OnOffDelay_TextBox.Text = Alarm1OnOffDelay_Read_TextBox.Text;
            Alarm2Threshold_TextBox.Text = Alarm2Threshold_Read_TextBox.Text;
            Alarm2Hysteresis_TextBox.Text = Alarm2Hysteresis_Read_TextBox.Text;
            Alarm2OnOffDelay_TextBox.Text = Alarm2OnOffDelay_Read_TextBox.Text;
            CFGCYC_TextBox.Text = CFGCYC_Read_TextBox.Text;
            CFGSIF_TextBox.Text = CFGSIF_Read_TextBox.Text;
            CFGAPP_TextBox.Text = CFGAPP_Read_TextBox.Text;
            CFGAFE_TextBox.Text = CFGAFE_Read_TextBox.Text;
            CFGTMP_TextBox.Text = CFGTMP_Read_TextBox.Text;
            CFGOUT_TextBox.Text = CFGOUT_Read_TextBox.Text;
            ADJREF_TextBox.Text = ADJREF_Read_TextBox.Text;
            Signature_TextBox.Text = Signature_Read_TextBox.Text;
            FreeMem1_TextBox.Text = FreeMem1_Read_TextBox.Text;
            FreeMem2_TextBox.Text = FreeMem2_Read_TextBox.Text;
            // As in LoadConfiguration: the settings come from a copy of the map, and the map is
            // applied again once their handlers have run.
            populateEEPROMFromTextbox();
            // The edited boxes, now parsed into MassCal's map, become the bytes for the settings
            // copy and for the second apply.
            byte[] arr = MassCal.ZSC31050_EEPROMMAP.toArray8bit();
            FenroVio.DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class hexmap = new DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class();
            hexmap.setFromArray8bit(arr);
            PopulateSettingsFromNewEEPROM(hexmap);
            MassCal.ZSC31050_EEPROMMAP.setFromArray8bit(arr);
            populateTextboxFromEEPROM();
        }

        /// <summary>
        /// Collects the text of every point, percentage, coefficient and temperature target box,
        /// plus the selections and counts, into one wrapper and saves it. No text is checked, so
        /// empty or non-numeric boxes are stored as they are.
        /// </summary>
        private void SaveCalibrationCoefficients_Button_Click(object sender, EventArgs e)
        {
            Main.BridgeCoefficients_Wrapper wrapper = new Main.BridgeCoefficients_Wrapper();
            wrapper.B1L = P1L_box.Text;
            wrapper.B2L = P2L_box.Text;
            wrapper.B1M = P1M_box.Text;
            wrapper.B2M = P2M_box.Text;
            wrapper.B3M = P3M_box.Text;
            wrapper.B4M = P4M_box.Text;
            wrapper.B1U = P1U_box.Text;
            wrapper.B2U = P2U_box.Text;
            wrapper.TempLow = Temp_Low_box.Text;
            wrapper.TempMed = Temp_Med_box.Text;
            wrapper.TempHigh = Temp_Upp_box.Text;
            // The four percentage slots follow the order low, high, low-mid, high-mid, not rising
            // pressure.
            wrapper.Perc1 = Low_perc_box.Text;
            wrapper.Perc2 = High_perc_box.Text;
            wrapper.Perc3 = Low_Med_perc_box.Text;
            wrapper.Perc4 = High_Med_perc_box.Text;
            wrapper.RangeLimit = RngChk_CheckBox.Checked;
            wrapper.DeltaRange = deltaRange_TextBox.Text;
            // The calibration types are stored as indexes, so they only mean the same thing when
            // the combo boxes list their items in the same order.
            wrapper.PressureCalibTypeIndex = Pressure_Calib_combobox.SelectedIndex;
            wrapper.TemperatureCalibTypeIndex = Temp_Calib_combobox.SelectedIndex;
            wrapper.SkipCount = SkipCnt_NumericBox.Value;
            wrapper.AverageCount = AvgCnt_NumericBox.Value;
            wrapper.C0 = C0_box.Text;
            wrapper.C1 = C1_box.Text;
            wrapper.C2 = C2_box.Text;
            wrapper.C3 = C3_box.Text;
            wrapper.C4 = C4_box.Text;
            wrapper.C5 = C5_box.Text;
            wrapper.C6 = C6_box.Text;
            wrapper.C7 = C7_box.Text;
            wrapper.TempTarget_Tmin = TminC_TextBox.Text;
            wrapper.TempTarget_TLow = TLowC_TextBox.Text;
            wrapper.TempTarget_TMed = TMedC_TextBox.Text;
            wrapper.TempTarget_TUpp = TUppC_TextBox.Text;
            wrapper.TempTarget_Tmax = TmaxC_TextBox.Text;
            wrapper.TempTarget_PercTmin = TminPerc_TextBox.Text;
            wrapper.TempTarget_PercTLow = TLowPerc_TextBox.Text;
            wrapper.TempTarget_PercTMed = TMedPerc_TextBox.Text;
            wrapper.TempTarget_PercTUpp = TUppPerc_TextBox.Text;
            wrapper.TempTarget_PercTmax = TmaxPerc_TextBox.Text;
            wrapper.TempUnit_CnotF = TempC_RadioButton.Checked;
            wrapper.Ct0 = Ct0_box.Text;
            wrapper.Ct1 = Ct1_box.Text;
            wrapper.Ct2 = Ct2_box.Text;
            MainFormControl.SaveBridgeCoefficientsWrapper(wrapper);
        }

        /// <summary>
        /// Puts every value of a saved wrapper back into its control. A null wrapper changes
        /// nothing.
        /// </summary>
        private void LoadCalibrationCoefficients_Button_Click(object sender, EventArgs e)
        {
            Main.BridgeCoefficients_Wrapper wrapper = MainFormControl.LoadBrigeCoefficientsWrapper();
            if (wrapper == null)
                return;
            P1L_box.Text = wrapper.B1L;
            P2L_box.Text = wrapper.B2L;
            P1M_box.Text = wrapper.B1M;
            P2M_box.Text = wrapper.B2M;
            P3M_box.Text = wrapper.B3M;
            P4M_box.Text = wrapper.B4M;
            P1U_box.Text = wrapper.B1U;
            P2U_box.Text = wrapper.B2U;
            Temp_Low_box.Text = wrapper.TempLow;
            Temp_Med_box.Text = wrapper.TempMed;
            Temp_Upp_box.Text = wrapper.TempHigh;
            Low_perc_box.Text = wrapper.Perc1;
            High_perc_box.Text = wrapper.Perc2;
            Low_Med_perc_box.Text = wrapper.Perc3;
            High_Med_perc_box.Text = wrapper.Perc4;
            RngChk_CheckBox.Checked = wrapper.RangeLimit;
            deltaRange_TextBox.Text = wrapper.DeltaRange;
            // Setting SelectedIndex to a value that is not -1 and not a valid item index throws
            // ArgumentOutOfRangeException, so a stored index must fit the current lists.
            Pressure_Calib_combobox.SelectedIndex = wrapper.PressureCalibTypeIndex;
            Temp_Calib_combobox.SelectedIndex = wrapper.TemperatureCalibTypeIndex;
            // A NumericUpDown rejects a value outside its Minimum..Maximum with
            // ArgumentOutOfRangeException, which stops the load at this point.
            SkipCnt_NumericBox.Value = wrapper.SkipCount;
            AvgCnt_NumericBox.Value = wrapper.AverageCount;
            C0_box.Text = wrapper.C0;
            C1_box.Text = wrapper.C1;
            C2_box.Text = wrapper.C2;
            C3_box.Text = wrapper.C3;
            C4_box.Text = wrapper.C4;
            C5_box.Text = wrapper.C5;
            C6_box.Text = wrapper.C6;
            C7_box.Text = wrapper.C7;
            // The unit comes before the temperatures, because switching it converts the boxes.
            TempC_RadioButton.Checked = wrapper.TempUnit_CnotF;
            TempF_RadioButton.Checked = !wrapper.TempUnit_CnotF;
            TminC_TextBox.Text = wrapper.TempTarget_Tmin;
            TLowC_TextBox.Text = wrapper.TempTarget_TLow;
            TMedC_TextBox.Text = wrapper.TempTarget_TMed;
            TUppC_TextBox.Text = wrapper.TempTarget_TUpp;
            TmaxC_TextBox.Text = wrapper.TempTarget_Tmax;
            TminPerc_TextBox.Text = wrapper.TempTarget_PercTmin;
            TLowPerc_TextBox.Text = wrapper.TempTarget_PercTLow;
            TMedPerc_TextBox.Text = wrapper.TempTarget_PercTMed;
            TUppPerc_TextBox.Text = wrapper.TempTarget_PercTUpp;
            TmaxPerc_TextBox.Text = wrapper.TempTarget_PercTmax;
            Ct0_box.Text = wrapper.Ct0;
            Ct1_box.Text = wrapper.Ct1;
            Ct2_box.Text = wrapper.Ct2;
        }
    }
}
