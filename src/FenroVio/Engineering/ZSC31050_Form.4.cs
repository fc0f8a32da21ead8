using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading.Tasks;
using FenroVio.Shared;

namespace FenroVio.Engineering
{
    public partial class ZSC31050_Form : Form
    {
        /// <summary>
        /// Validates the inputs, fills the pressure and temperature points for the chosen
        /// calibration type, runs the optional temperature-output calibration, then computes
        /// C0..C7. The EEPROM map and text boxes are written only when CalibrateDUT returns 0.
        /// </summary>
        private void CalcCalib_button_Click(object sender, EventArgs e)
        {
            // This guard tests only the resolution box's selection. The two calibration combo
            // boxes are tested for a null reference, not for a selection, so index 0 of the
            // pressure box is what rejects "no calibration".
            if (ADCBitResolution_ComboBox.SelectedItem == null ||
                Pressure_Calib_combobox == null ||
                Temp_Calib_combobox == null)
            {
                MessageBox.Show("Select Calibration Type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (MassCal.device != PN034_ProgrammingDLL.Device.ZSC31150 && MassCal.device != PN034_ProgrammingDLL.Device.ZSC31050)
            {
                MessageBox.Show("Select Device Type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Points not used by the chosen calibration type stay 0 and are still passed to
            // CalibrateDUT, so every argument always has a defined value.
            int P1M_val = 0, P2M_val = 0, P3M_val = 0, P4M_val = 0;
            int P1U_val = 0, P2U_val = 0, P1L_val = 0, P2L_val = 0;
            int Tmed_val = 0, Tupp_val = 0, Tlow_val = 0;

            // Pressure targets are fractions, not percents. The ZSC31050 uses percent × 0.01, so
            // 50 becomes 0.5. The ZSC31150 uses percent × 0.006875, so 50 becomes 0.34375.
            float PrLowPerc = 0, PrMedPerc = 0, PrMedHighPerc = 0, PrHighPerc = 0;

            switch(Pressure_Calib_combobox.SelectedIndex)
            {
                case 0:
                    {
                        MessageBox.Show("No Calibration Selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                // Single point needs P1M and P2M. Each added pressure order adds one more bridge
                // reading and one more target: two point adds P3M and the medium target, three
                // point adds P4M and the medium-high target.
                case 1: //Single Point
                    {
                        // Only emptiness is checked here. Text that is not an integer makes
                        // Convert.ToInt32 throw a FormatException out of the click handler.
                        if (string.IsNullOrWhiteSpace(P1M_box.Text) || string.IsNullOrWhiteSpace(P2M_box.Text))
                        {
                            MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        P1M_val = System.Convert.ToInt32(P1M_box.Text);
                        P2M_val = System.Convert.ToInt32(P2M_box.Text);

                        if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31050)
                        {
                            PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.01);
                            PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.01);
                        }
                        else if (MassCal.device == PN034_ProgrammingDLL.Device.ZSC31150)
                        {
                            PrLowPerc = (float)(System.Convert.ToDouble(Low_perc_box.Text) * 0.006875);
                            PrHighPerc = (float)(System.Convert.ToDouble(High_perc_box.Text) * 0.006875);
                        }

                        break;
                    }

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

            // The temperature points depend on the temperature calibration type, independently of
            // the pressure type. Unused temperature readings are set to -33000 rather than 0.
            switch (Temp_Calib_combobox.SelectedIndex)
            {
                case 0: //No Temp calibration
                    {
                        Tlow_val = -33000;
                        Tmed_val = -33000;
                        Tupp_val = -33000;
                        break;
                    }
                case 1: //Linear
                    {
                        // Linear uses the medium and upper temperature readings and the P1U/P2U
                        // bridge readings at the upper temperature. Tlow stays at -33000.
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
                case 2: //2nd Order
                    {
                        // 2nd order additionally needs the low temperature reading and the P1L/P2L
                        // bridge readings at the low temperature.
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
            // The resolution combo is assumed to list bit counts starting at 9, so index 0 gives 9
            // and index 3 gives 12.
            int digiOut = ADCBitResolution_ComboBox.SelectedIndex + 9;
            float C0 = 0, C1 = 0, C2 = 0, C3 = 0, C4 = 0, C5 = 0, C6 = 0, C7 = 0;
            float offsT = 0;
            float gainT = 0;
            float non2T = 0;

            // The temperature-output coefficients are computed only when T1 is the additional
            // output. Otherwise offsT, gainT and non2T stay 0 and are still written to the EEPROM
            // map below.
            if (AddTempOutput_ComboBox.Text == "T1")
            {
                switch (Temp_Calib_combobox.SelectedIndex)
                {
                    // With no temperature calibration, T1 gets fixed defaults: offset 4096, gain
                    // 8192, no nonlinearity.
                    case 0:
                        {
                            offsT = 4096;
                            gainT = 8192;
                            non2T = 0;
                            break;
                        }

                    case 1:
                        {
                            // The target temperatures are read from the C boxes and passed through
                            // TemperatureConversionForCalibration. The boxes may hold Fahrenheit
                            // when the F radio button is checked.
                            float TminCelc = TemperatureConversionForCalibration(Convert.ToDouble(TMedC_TextBox.Text));
                            float TmaxCelc = TemperatureConversionForCalibration(Convert.ToDouble(TUppC_TextBox.Text));
                            // A true return from the library means failure here. This is the
                            // opposite of the startDUTComms/err convention, so keep the test as it
                            // is.
                            bool temptest = MassCal.TemperatureCalibrationLinear(Tmed_val, Tupp_val,
                                TminCelc,
                                TmaxCelc,
                                ref offsT, ref gainT);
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

                            float TminCelc = TemperatureConversionForCalibration(Convert.ToDouble(TLowC_TextBox.Text));
                            float TmedCelc = TemperatureConversionForCalibration(Convert.ToDouble(TMedC_TextBox.Text));
                            float TmaxCelc = TemperatureConversionForCalibration(Convert.ToDouble(TUppC_TextBox.Text));
                            // Argument order is low, upper, medium for both readings and
                            // temperatures. That differs from the box order on the form, so do not
                            // reorder it to match the UI.
                            bool temptest= MassCal.TemperatureCalibration2ndOrder(Tlow_val, Tupp_val, Tmed_val, TminCelc, TmaxCelc, TmedCelc,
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

            // Percent arguments go in the order low, high, medium, medium-high, and temperatures
            // in the order med, upp, low. That is not the order in which they were read above.
            int err = (int)MassCal.CalibrateDUT(P1M_val, P2M_val, P3M_val, P4M_val, P1U_val, P2U_val, P1L_val, P2L_val,
                                                PrLowPerc, PrHighPerc, PrMedPerc, PrMedHighPerc, Tmed_val, Tupp_val, Tlow_val, digiOut,
                                                ref C0, ref C1, ref C2, ref C3, ref C4, ref C5, ref C6, ref C7);
            if (err != 0)
            {
                // The error code is shown in hex next to the library's text for it.
                MessageBox.Show("Error message" + err.ToString("X") + "\n" + MassCal.ZMDIErrorCode(err), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The float coefficients are truncated toward zero by the ushort cast. A negative
                // or out-of-range value does not fit a ushort, so its register bits are not the
                // plain value.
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
                Ct0_box.Text = Convert.ToString(offsT);
                Ct1_box.Text = Convert.ToString(gainT);
                Ct2_box.Text = Convert.ToString(non2T);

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

        /// <summary>
        /// Takes AvgCnt + SkipCnt bridge readings and discards the first SkipCnt. It returns the
        /// integer mean of the rest, truncated toward zero. Example: skip 2, avg 4, readings after
        /// the skip 10, 11, 12, 13 give 46 / 4 = 11.
        /// </summary>
        private async Task<int> ReadAverageBridge()
        {
            int mVal;
            // The buffer is sized to AvgCnt only. The skipped readings are never stored, and the
            // index below is offset by SkipCnt.
            int[] buffer = new int[(int)AvgCnt_NumericBox.Value];

            for (int i = 0; i < AvgCnt_NumericBox.Value + SkipCnt_NumericBox.Value; i++)
            {
                var (err, bridge) = await MassCal.MeasureBridgeAZC();
                if (err)
                {
                    MessageBox.Show("Error reading from device", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On a device error it returns 0 after the message. Callers cannot tell this
                    // apart from a real reading of 0 and write it into the box anyway.
                    return 0;
                }
                if (i >= SkipCnt_NumericBox.Value)
                {
                    buffer[(int)(i - SkipCnt_NumericBox.Value)] = bridge;
                }
            }
            mVal = 0;
            for (int i = 0; i < AvgCnt_NumericBox.Value; i++)
            {
                mVal += buffer[i];
            }
            // Integer division truncates, so a mean of -11.5 becomes -11 and 11.5 becomes 11.
            mVal = mVal / (int)AvgCnt_NumericBox.Value;
            return mVal;
        }
        /// <summary>
        /// Colours the box red outside [PressL, PressH] inclusive and green inside. Convert.ToInt16
        /// throws on text outside -32768..32767 or on non-numeric text.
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
        /// Same check as for pressure. The reading is parsed as Int32 but the limits as Int16.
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
        private async void Bridge_Button_Click(object sender, EventArgs e)
        {
            TextBox textbox = null;

            // One handler serves all eight bridge buttons. The sender picks the box that receives
            // the averaged reading.
            if (sender == P1L_button) textbox = P1L_box;
            else if (sender == P2L_button) textbox = P2L_box;
            else if (sender == P1M_button) textbox = P1M_box;
            else if (sender == P2M_button) textbox = P2M_box;
            else if (sender == P3M_button) textbox = P3M_box;
            else if (sender == P4M_button) textbox = P4M_box;
            else if (sender == P1U_button) textbox = P1U_box;
            else if (sender == P2U_button) textbox = P2U_box;

            if (textbox == null) return;

            int val = await ReadAverageBridge();
            textbox.Text = Convert.ToString(val);
            PressureRangeCheck(textbox);
        }
        /// <summary>
        /// Same skip-and-average scheme as ReadAverageBridge. Each raw temperature word is
        /// converted from 16-bit two's complement before summing, so readings above 32767 count as
        /// negative.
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
        /// The target boxes are editable only when index 1 of the additional-output combo is
        /// selected. Which boxes are editable follows the number of temperature points the
        /// calibration type uses. The switch matches the displayed combo text, so renaming an item
        /// silently skips it.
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
        /// Maps each target temperature linearly onto the output percent range. Tmin maps to
        /// PERCmin and Tmax maps to PERCmax. Example: Tmin 0, Tmax 100, 10 % to 90 %, Tmed 25 gives
        /// 25/100 × 80 + 10 = 30.00.
        /// </summary>
        private void CalcTempTargetPercs()
        {
            try
            {
                if (AddTempOutput_ComboBox.SelectedIndex == 1)
                {
                    
                        // All seven boxes are parsed before the switch, even ones the selected
                        // type leaves disabled. Any non-numeric box lands in the catch and shows
                        // the prompt.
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
                                TLowPerc_TextBox.Text = "";
                                TMedPerc_TextBox.Text = "";
                                TUppPerc_TextBox.Text = "";
                                break;
                            }
                        case "LINEAR":
                            {
                                TLowPerc_TextBox.Text = "";
                                // Tmax equal to Tmin divides by zero in double arithmetic. The
                                // result is Infinity or NaN text, not an exception.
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
        /// <summary>
        /// The boxes are enabled before the percents are computed, so the percents reflect the new
        /// selection.
        /// </summary>
        private void AddTempOutput_GroupBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureTempTargetBoxes();
            CalcTempTargetPercs();
        }
        /// <summary>
        /// Runs on every keystroke. The range checks below parse outside any try, so partial or
        /// empty text throws from the handler.
        /// </summary>
        private void TempTarget_TextBox_TextChanged(object sender, EventArgs e)
        {
            CalcTempTargetPercs();
            if (System.Convert.ToDouble(TminPerc_TextBox.Text) < 0 || System.Convert.ToDouble(TminPerc_TextBox.Text) > 50)
            {
                MessageBox.Show("Tmin Percentage should be between 0% and 50%", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (System.Convert.ToDouble(TmaxPerc_TextBox.Text) < 5 || System.Convert.ToDouble(TmaxPerc_TextBox.Text) > 100)
            {
                MessageBox.Show("Tmax Percentage should be between 5% and 100%", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }            
        }
        /// <summary>
        /// Register value is entered value × 20, written to bits 15..0. Example: 12.5 gives 250.
        /// Values whose product exceeds 65535 or is negative make ToUInt16 throw.
        /// </summary>
        private void Min1_TextBox_TextChanged(object sender, EventArgs e)
        {
            editRegister(Lmin_TextBox, 15, 0, (int)System.Convert.ToUInt16(System.Convert.ToDouble(Min1_TextBox.Text) * 20));
        }
        private void Max1_TextBox_TextChanged(object sender, EventArgs e)
        {
            editRegister(Lmax_TextBox, 15, 0, (int)System.Convert.ToUInt16(System.Convert.ToDouble(Max1_TextBox.Text) * 20));
        }
        /// <summary>
        /// Rebuilds the Alarm1 registers from the IO1 port mode. In PWM1 mode they hold the PWM
        /// limits, in ALARM1 mode the alarm settings, and otherwise fixed defaults.
        /// </summary>
        private void Alarm1_PWM_RegisterChanges()
        {
            try
            {
                //PWM Controls
                if (PortmodeIO1_ComboBox.Text == "PWM1")
                {
                    // In PWM mode the threshold and hysteresis registers hold the PWM min and max,
                    // each scaled × 20.
                    editRegister(Alarm1Threshold_TextBox, 15, 0, (int)System.Convert.ToUInt16(System.Convert.ToDouble(Min2_TextBox.Text) * 20));
                    editRegister(Alarm1Hysteresis_TextBox, 15, 0, (int)System.Convert.ToUInt16(System.Convert.ToDouble(Max2_TextBox.Text) * 20));

                }
                //Alarm1 Controls
                else if (PortmodeIO1_ComboBox.Text == "ALARM1")
                {
                    // Percent of full scale times 655.36, so 100 % maps to 65536 counts and 50 %
                    // maps to 32768. 100 % itself overflows ToUInt16 and throws, which the empty
                    // catch swallows.
                    editRegister(Alarm1Threshold_TextBox, 15, 0, (int)System.Convert.ToUInt16(System.Convert.ToDouble(Alarm1ThresOnPerc_TextBox.Text) * 655.36));
                    // Hysteresis is the on-minus-off distance in the same scale. Example: on 60,
                    // off 50 gives 10 × 655.36 = 6553.6, which rounds to 6554. An off value above
                    // the on value throws.
                    UInt16 decimalval = System.Convert.ToUInt16((System.Convert.ToDouble(Alarm1ThresOnPerc_TextBox.Text) - System.Convert.ToDouble(Alarm1ThresOffPerc_TextBox.Text)) * 655.36);
                    editRegister(Alarm1Hysteresis_TextBox, 15, 0, (int)decimalval);
                    // The on delay goes in the low byte in 2 ms steps and the off delay in the
                    // high byte in 20 ms steps. Example: 100 ms on gives 50 and 1000 ms off gives
                    // 50. The integer division truncates.
                    editRegister(Alarm1OnOffDelay_TextBox, 7, 0, System.Convert.ToUInt16(Alarm1Onms_TextBox.Text) / 2);
                    editRegister(Alarm1OnOffDelay_TextBox, 15, 8, System.Convert.ToUInt16(Alarm1Offms_TextBox.Text) / 20);
                }
                else
                {
                    editRegister(Alarm1Threshold_TextBox, 15, 0, 0);
                    editRegister(Alarm1Hysteresis_TextBox, 15, 0, 511);
                    editRegister(Alarm1OnOffDelay_TextBox, 15, 0, 0);
                }
            }
            catch
            {
                
            }
            
        }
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
        /// Alarm2 and CMV share the Alarm2 threshold and hysteresis registers. ALARM2 mode takes
        /// precedence, CMV applies only when enabled, and otherwise the defaults are written.
        /// </summary>
        private void ALARM2_CMV_RegisterChanges()
        {
            try
            {
                //Alarm2 Controls
                if (PortmodeIO1_ComboBox.Text == "ALARM2")
                {
                    // Same percent-to-count scaling and delay packing as Alarm1.
                    editRegister(Alarm2Threshold_TextBox, 15, 0, (int)System.Convert.ToUInt16(System.Convert.ToDouble(Alarm2ThresOnPerc_TextBox.Text) * 655.36));
                    UInt16 decimalval = System.Convert.ToUInt16((System.Convert.ToDouble(Alarm2ThresOnPerc_TextBox.Text) - System.Convert.ToDouble(Alarm2ThresOffPerc_TextBox.Text)) * 655.36);
                    editRegister(Alarm2Hysteresis_TextBox, 15, 0, (int)decimalval);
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
            // toggling between units can drift by 0.1.
            return (Convert.ToDouble(celsius) * 1.8 + 32).ToString("F1");
        }
        private String FarenheitToCelsius(String farenheit)
        {
            // 0.5555555555555556 is 5/9, so 77 °F gives 25.0 °C.
            return ((Convert.ToDouble(farenheit) - 32) * 0.5555555555555556).ToString("F1");
        }
        /// <summary>
        /// Converts the boxes in place when switching to Fahrenheit. This assumes they held Celsius
        /// until now, and any box that is not numeric throws.
        /// </summary>
        private void TempF_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (TempF_RadioButton.Checked)
            {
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
                TminC_TextBox.Text = FarenheitToCelsius(TminC_TextBox.Text);
                TLowC_TextBox.Text = FarenheitToCelsius(TLowC_TextBox.Text);
                TMedC_TextBox.Text = FarenheitToCelsius(TMedC_TextBox.Text);
                TUppC_TextBox.Text = FarenheitToCelsius(TUppC_TextBox.Text);
                TmaxC_TextBox.Text = FarenheitToCelsius(TmaxC_TextBox.Text);
            }
        }
        private async void CMVRead_Button_Click(object sender, EventArgs e)
        {
            // A true result from startDUTComms means communication failed. The box is then reset
            // to 0 and the EEPROM CMV settings are left untouched.
            if (await MassCal.startDUTComms() == true)
            {
                MassCal.AmpErr();
                CMV_TextBox.Text = "0";
                return;
            }

            // Read raw CMV value from device
            var dut = (FenroVio.DeviceProgramming.Devices.ZSC31050)MassCal.DeviceUnderTest;
            dut.ZSC31050_START_AD_CMV_AZC(out ushort cmvRaw);
            // The raw word is reinterpreted as signed 16-bit, so 65535 shows as -1.
            CMV_TextBox.Text = ((short)cmvRaw).ToString(); // display as signed 16-bit value

            //Immediately configure EEPROM bytes and CMV setting once CMV value is read
            CMVEEPROMSettings();
        }
        /// <summary>
        /// The CMV window bounds are the CMV reading plus and minus a percent of 16384 counts.
        /// Example: reading 100 with +10 % and -10 % gives P = 1638.4 + 100, which rounds to 1738,
        /// and N = -1638.4 + 100, which rounds to -1538.
        /// </summary>
        private void CMVEEPROMSettings()
        {
            try
            {
                short CMVVAluePercentageP = System.Convert.ToInt16((System.Convert.ToDouble(CMVPercVBRP_TextBox.Text) / 100) * 16384 + System.Convert.ToDouble(CMV_TextBox.Text));
                short CMVVAluePercentageN = System.Convert.ToInt16(-((System.Convert.ToDouble(CMVPercVBRN_TextBox.Text) / 100) * 16384) + System.Convert.ToDouble(CMV_TextBox.Text));

                // The upper bound goes into the hysteresis register and the lower bound into the
                // threshold register, both reused for CMV.
                this.editRegister(Alarm2Hysteresis_TextBox, 15, 0, (int)CMVVAluePercentageP);
                this.editRegister(Alarm2Threshold_TextBox, 15, 0, (int)CMVVAluePercentageN);
            }
            catch
            {

            }
        }


        private void CMVPercVBRP_TextBox_TextChanged(object sender, EventArgs e)
        {
            CMVEEPROMSettings();
        }

        private void CMVPercVBRN_TextBox_TextChanged(object sender, EventArgs e)
        {
            CMVEEPROMSettings();
        }


        /// <summary>
        /// Takes the current text box values into the EEPROM map first, so the saved bytes match
        /// what is shown, not the last device read.
        /// </summary>
        private void SaveConfiguration_Button_Click(object sender, EventArgs e)
        {
            populateEEPROMFromTextbox();
            byte[] msg = MassCal.ZSC31050_EEPROMMAP.toArray8bit();
            MainFormControl.saveHexString(msg);
        }

        private async void SaveReadConfiguration_Button_Click(object sender, EventArgs e)
        {
            // Reads from the device rather than from the form. It stops if communication fails,
            // because startDUTComms returns true on failure.
            if (await this.MassCal.startDUTComms()) return;

            await this.MassCal.ReadEEPROM();
            byte[] arr = MassCal.ZSC31050_EEPROMMAP.toArray8bit();
            MainFormControl.saveHexString(arr);
        }

        private void LoadConfiguration_Button_Click(object sender, EventArgs e)
        {
            byte[] arr;
            // Expects exactly 128 bytes. A true return means the load was cancelled or failed, and
            // nothing is changed.
            if (MainFormControl.loadHexString(128, out arr)) return;

            MassCal.ZSC31050_EEPROMMAP.setFromArray8bit(arr);
            populateTextboxFromEEPROM();

            // The settings are filled from a separate map holding the same bytes, not from
            // MassCal's own map.
            FenroVio.DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class hexmap = new DeviceProgramming.Devices.ZSC31050_EEPROMMAP_Class();
            hexmap.setFromArray8bit(arr);
            PopulateSettingsFromNewEEPROM(hexmap);

            // The file is reapplied after the settings are populated. Populating settings can fire
            // change handlers that edit registers, and reapplying leaves the map and text boxes
            // with the file's values.
            MassCal.ZSC31050_EEPROMMAP.setFromArray8bit(arr);
            populateTextboxFromEEPROM();
        }
    }
}
