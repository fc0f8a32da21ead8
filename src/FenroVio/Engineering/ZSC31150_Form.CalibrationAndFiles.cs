/*
 * Supports calibrating and configuring the ZSC31150 from a form. It computes acceptance windows
 * for bridge and temperature readings, averages repeated device measurements into calibration
 * points, turns output and CMV limit entries into register values, and saves or loads EEPROM
 * images and calibration sets. Readings come from MassCal's measure calls, are averaged after a
 * skip count, and are coloured against the windows that calcADCRange writes into the bound text
 * boxes. Register boxes are parsed into the shared MassCal.ZSC31150_EEPROMMAP before a save and
 * refreshed from it after a load or copy. On a load or copy, a separate map instance drives the
 * settings controls and the image is then applied again.
 */
using FenroVio.DeviceProgramming;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenroVio.DeviceProgramming.Devices;
using static FenroVio.Main;
using System.Threading.Tasks;

namespace FenroVio.Engineering
{
    public partial class ZSC31150_Form : Form
    {
        /// <summary>
        /// Derives default acceptance windows for temperature and bridge readings from the ADC
        /// resolution and range-shift selections. It writes them as signed text into TempH/TempL
        /// and PressH/PressL, which TempRangeCheck and PressureRangeCheck later parse as inclusive
        /// bounds. When RngChk is checked, each window is narrowed by deltaRange percent of the
        /// full range.
        /// </summary>
        private void calcADCRange()
        {
            // Addition binds tighter than the shift, so this is 1 << (index + 13): index 0 gives
            // 8192, index 1 gives 16384 and index 3 gives 65536. The temperature window is
            // symmetric around zero at half the range minus one, so 4095 for index 0.
            int ADCfullRange = 1 << ADCBitResolution_ComboBox.SelectedIndex + 13;
            int defaultTempH = ADCfullRange / 2 - 1;
            // An empty or non-integer delta counts as 0 here; the TextChanged handler
            // recalculates once the box holds an integer.
            int.TryParse(deltaRange_TextBox.Text, out int delta);
            if (RngChk_CheckBox.Checked)
            {
                // Integer arithmetic runs left to right: with range 8192 and delta 10, 81920 / 100
                // = 819, so the bound drops from 4095 to 3276. With delta 49 it becomes 81. At 50
                // it would reach -1, which the text handler's 0 to 49 check keeps out.
                defaultTempH -= ADCfullRange * delta / 100;
            }
            TempH_TextBox.Text = "+" + defaultTempH.ToString();
            // Both texts carry an explicit sign, and Convert.ToInt16 in TempRangeCheck accepts the
            // leading '+'.
            TempL_TextBox.Text = "-" + defaultTempH.ToString();
            int defaultPressureUpper;
            int defaultPressureLower;
            int PressureADCfullRange = 1 << ADCBitResolution_ComboBox.SelectedIndex + 13;
            // The range-shift index splits the range unevenly around zero. At 8192, index 3 is
            // centred (4095 and -4095) and index 0 puts 15/16 above zero (7679 and -511). An empty
            // selection (-1) takes the default and yields 0 for both bounds. Every product here is
            // an exact integer, so Convert.ToInt32 does no rounding.
            switch (ADCRangeShift_ComboBox.SelectedIndex)
            {
                case 3:
                    defaultPressureUpper = System.Convert.ToInt32(PressureADCfullRange * 0.5 - 1);
                    defaultPressureLower = System.Convert.ToInt32(-(PressureADCfullRange * 0.5 - 1));
                    break;
                case 2:
                    defaultPressureUpper = System.Convert.ToInt32(PressureADCfullRange * 0.75 - 1);
                    defaultPressureLower = System.Convert.ToInt32(-(PressureADCfullRange * 0.25 - 1));
                    break;
                case 1:
                    defaultPressureUpper = System.Convert.ToInt32(PressureADCfullRange * 0.875 - 1);
                    defaultPressureLower = System.Convert.ToInt32(-(PressureADCfullRange * 0.125 - 1));
                    break;
                case 0:
                    defaultPressureUpper = System.Convert.ToInt32(PressureADCfullRange * 0.9375 - 1);
                    defaultPressureLower = System.Convert.ToInt32(-(PressureADCfullRange * 0.0625 - 1));
                    break;
                default:
                    defaultPressureUpper = 0;
                    defaultPressureLower = 0;
                    break;
            }
            if (RngChk_CheckBox.Checked)
            {
                // Narrowing moves both bounds toward each other. For index 0 at 8192 with delta
                // 10, the lower bound goes from -511 to 308, which is why the lower text below
                // needs its own sign handling.
                defaultPressureUpper -= PressureADCfullRange * delta / 100;
                defaultPressureLower += PressureADCfullRange * delta / 100;
            }
            PressH_TextBox.Text = "+" + defaultPressureUpper.ToString();
            // A positive lower bound gets an explicit '+'; a negative one already carries '-' from
            // ToString, and zero is written without a sign.
            PressL_TextBox.Text = defaultPressureLower > 0 ? "+" + defaultPressureLower.ToString() : defaultPressureLower.ToString();

        }

        /// <summary>
        /// Validates the percent typed into deltaRange before the windows are recomputed.
        /// Convert.ToInt32 throws on empty or non-numeric text, and the handler then returns
        /// quietly, leaving the previous windows shown until parseable text arrives.
        /// </summary>
        private void deltaRange_TextBox_TextChanged(object sender, EventArgs e)
        {
            int p;
            try
            {
                p = System.Convert.ToInt32(deltaRange_TextBox.Text);
            }
            catch (Exception)
            {
                return;
            }
            if (p > 49 || p < 0)
            {
                MessageBox.Show("Enter an integer between 0 and 49.", "ZSC31150", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Writing "0" changes the text, so while this handler is attached to TextChanged
                // it runs again with 0. That value passes the check and recalculates the windows
                // without narrowing.
                deltaRange_TextBox.Text = "0";
            }
            else
            {
                calcADCRange();
            }
        }

        /// <summary>
        /// Toggling range limiting recomputes both windows with whatever delta the text box
        /// currently holds.
        /// </summary>
        private void RngChk_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            calcADCRange();
        }

        /// <summary>
        /// Enables the measured-point boxes, their read buttons and the percent boxes to match the
        /// number of pressure points chosen. Index 0 enables none and 1 enables P1M/P2M with the
        /// low and high percent. Index 2 adds P3M and the low-mid percent, and 3 adds P4M and the
        /// high-mid percent. Any other index, such as -1, leaves the controls as they were.
        /// </summary>
        private void Pressure_Calib_combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Pressure_Calib_combobox.SelectedIndex)
            {
                case 0:
                    P1M_box.Enabled = false;
                    P1M_button.Enabled = false;
                    P2M_box.Enabled = false;
                    P2M_button.Enabled = false;
                    P3M_box.Enabled = false;
                    P3M_button.Enabled = false;
                    P4M_box.Enabled = false;
                    P4M_button.Enabled = false;
                    High_perc_box.Enabled = false;
                    High_Med_perc_box.Enabled = false;
                    Low_Med_perc_box.Enabled = false;
                    Low_perc_box.Enabled = false;
                    break;
                case 1:
                    P1M_box.Enabled = true;
                    P1M_button.Enabled = true;
                    P2M_box.Enabled = true;
                    P2M_button.Enabled = true;
                    P3M_box.Enabled = false;
                    P3M_button.Enabled = false;
                    P4M_box.Enabled = false;
                    P4M_button.Enabled = false;
                    High_perc_box.Enabled = true;
                    High_Med_perc_box.Enabled = false;
                    Low_Med_perc_box.Enabled = false;
                    Low_perc_box.Enabled = true;
                    break;
                case 2:
                    P1M_box.Enabled = true;
                    P1M_button.Enabled = true;
                    P2M_box.Enabled = true;
                    P2M_button.Enabled = true;
                    P3M_box.Enabled = true;
                    P3M_button.Enabled = true;
                    P4M_box.Enabled = false;
                    P4M_button.Enabled = false;
                    High_perc_box.Enabled = true;
                    High_Med_perc_box.Enabled = false;
                    Low_Med_perc_box.Enabled = true;
                    Low_perc_box.Enabled = true;
                    break;
                case 3:
                    P1M_box.Enabled = true;
                    P1M_button.Enabled = true;
                    P2M_box.Enabled = true;
                    P2M_button.Enabled = true;
                    P3M_box.Enabled = true;
                    P3M_button.Enabled = true;
                    P4M_box.Enabled = true;
                    P4M_button.Enabled = true;
                    High_perc_box.Enabled = true;
                    High_Med_perc_box.Enabled = true;
                    Low_Med_perc_box.Enabled = true;
                    Low_perc_box.Enabled = true;
                    break;
            }

        }

        /// <summary>
        /// Enables bridge and temperature reading controls by temperature calibration type. Index 0
        /// disables all of them. Index 1 enables the upper set (P1U, P2U, medium and upper
        /// temperature), and index 2 also enables the lower set (P1L, P2L, low temperature). Other
        /// indices leave the states unchanged.
        /// </summary>
        private void Temp_Calib_combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Temp_Calib_combobox.SelectedIndex)
            {
                case 0:
                    P1L_box.Enabled = false;
                    P1L_button.Enabled = false;
                    P1U_box.Enabled = false;
                    P1U_button.Enabled = false;
                    P2L_box.Enabled = false;
                    P2L_button.Enabled = false;
                    P2U_box.Enabled = false;
                    P2U_button.Enabled = false;
                    Temp_Low_box.Enabled = false;
                    Temp_Low_Button.Enabled = false;
                    Temp_Med_box.Enabled = false;
                    Temp_Med_button.Enabled = false;
                    Temp_Upp_box.Enabled = false;
                    Temp_Upp_button.Enabled = false;
                    break;
                case 1:
                    P1L_box.Enabled = false;
                    P1L_button.Enabled = false;
                    P1U_box.Enabled = true;
                    P1U_button.Enabled = true;
                    P2L_box.Enabled = false;
                    P2L_button.Enabled = false;
                    P2U_box.Enabled = true;
                    P2U_button.Enabled = true;
                    Temp_Low_box.Enabled = false;
                    Temp_Low_Button.Enabled = false;
                    Temp_Med_box.Enabled = true;
                    Temp_Med_button.Enabled = true;
                    Temp_Upp_box.Enabled = true;
                    Temp_Upp_button.Enabled = true;
                    break;
                case 2:
                    P1L_box.Enabled = true;
                    P1L_button.Enabled = true;
                    P1U_box.Enabled = true;
                    P1U_button.Enabled = true;
                    P2L_box.Enabled = true;
                    P2L_button.Enabled = true;
                    P2U_box.Enabled = true;
                    P2U_button.Enabled = true;
                    Temp_Low_box.Enabled = true;
                    Temp_Low_Button.Enabled = true;
                    Temp_Med_box.Enabled = true;
                    Temp_Med_button.Enabled = true;
                    Temp_Upp_box.Enabled = true;
                    Temp_Upp_button.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Takes SkipCnt + AvgCnt measurements through MassCal.MeasureBridgeAZC, discards the first
        /// SkipCnt and returns the truncated integer mean of the rest. For example, skip 2 and
        /// average 4 gives six measurements, with readings 2 to 5 stored in buffer[0] to buffer[3].
        /// A true Item1 from any measurement ends the loop with a message box and a result of 0,
        /// which callers display like a real reading.
        /// </summary>
        private async Task<int> ReadAverageBridge()
        {
            int[] buffer = new int[(int)AvgCnt_NumericBox.Value];
            // The loop compares against the decimal Value properties, which are read again on
            // every pass, including after each await.
            for (var i = 0; i < AvgCnt_NumericBox.Value + SkipCnt_NumericBox.Value; i++)
            {
                var value = await MassCal.MeasureBridgeAZC();
                if (value.Item1)
                {
                    MessageBox.Show("Error reading from device", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
                else
                {
                    if (i >= SkipCnt_NumericBox.Value)
                    {
                        buffer[i - (int)SkipCnt_NumericBox.Value] = value.Item2;
                    }
                }
            }
            int temp = 0;
            for (var i = 0; i < AvgCnt_NumericBox.Value; i++)
            {
                temp += buffer[i];
            }
            // Integer division truncates toward zero: a sum of 10 over 4 gives 2, and -10 over 4
            // gives -2.
            temp /= (int)AvgCnt_NumericBox.Value;
            return temp;

        }
        /// <summary>
        /// Colours a reading box red when its integer value lies outside the inclusive bounds in
        /// PressH and PressL, and light green otherwise. The bound texts come from calcADCRange
        /// with signs such as "+4095", which Convert.ToInt32 parses. Text that is not an integer
        /// makes Convert throw.
        /// </summary>
        private void PressureRangeCheck(TextBox text)
        {
            if (System.Convert.ToInt32(text.Text) > System.Convert.ToInt32(PressH_TextBox.Text) ||
                  System.Convert.ToInt32(text.Text) < System.Convert.ToInt32(PressL_TextBox.Text))
            {
                text.BackColor = Color.Red;
            }
            else
            {
                text.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Runs the same inclusive test against TempH and TempL but parses as 16-bit, so the
        /// reading and both bounds must fit in a short. With index 3 (range 65536), the bound is
        /// 32767, which still fits.
        /// </summary>
        private void TempRangeCheck(TextBox text)
        {
            if (System.Convert.ToInt16(text.Text) > System.Convert.ToInt16(TempH_TextBox.Text) ||
                 System.Convert.ToInt16(text.Text) < System.Convert.ToInt16(TempL_TextBox.Text))
            {
                text.BackColor = Color.Red;
            }
            else
            {
                text.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Each bridge read button fills its box with an averaged bridge reading and colours it
        /// against the pressure window. When the read fails, the box shows 0 and is still coloured.
        /// </summary>
        private async void P2L_button_Click(object sender, EventArgs e)
        {
            P2L_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P2L_box);
        }

        private async void P1L_button_Click(object sender, EventArgs e)
        {
            P1L_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P1L_box);
        }

        private async void P2M_button_Click(object sender, EventArgs e)
        {
            P2M_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P2M_box);
        }

        private async void P4M_button_Click(object sender, EventArgs e)
        {
            P4M_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P4M_box);
        }

        private async void P3M_button_Click(object sender, EventArgs e)
        {
            P3M_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P3M_box);
        }

        private async void P1M_button_Click(object sender, EventArgs e)
        {
            P1M_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P1M_box);
        }

        /// <summary>
        /// The upper and lower bridge points enabled by the temperature calibration type are
        /// checked against the same pressure window as the mid points.
        /// </summary>
        private async void P2U_button_Click(object sender, EventArgs e)
        {
            P2U_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P2U_box);
        }

        private async void P1U_button_Click(object sender, EventArgs e)
        {
            P1U_box.Text = System.Convert.ToString(await ReadAverageBridge());
            PressureRangeCheck(P1U_box);
        }
        /// <summary>
        /// Uses the same skip-then-average scheme as ReadAverageBridge, but with
        /// MassCal.MeasureTempAZC. Each kept raw value passes through
        /// MassCal.convertFrom2sComplement with a width of 16 before averaging, whereas
        /// ReadAverageBridge stores raw values directly. A failed measurement again shows a message
        /// and returns 0.
        /// </summary>
        private async Task<int> ReadAverageTemp()
        {
            int[] buffer = new int[(int)AvgCnt_NumericBox.Value];
            for (var i = 0; i < AvgCnt_NumericBox.Value + SkipCnt_NumericBox.Value; i++)
            {
                var value = await MassCal.MeasureTempAZC();
                if (value.Item1)
                {
                    MessageBox.Show("Error reading from device", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
                else
                {
                    if (i >= SkipCnt_NumericBox.Value)
                    {
                        buffer[i - (int)SkipCnt_NumericBox.Value] = MassCal.convertFrom2sComplement(value.Item2, 16);
                    }
                }
            }
            int temp = 0;
            for (var i = 0; i < AvgCnt_NumericBox.Value; i++)
            {
                temp += buffer[i];
            }
            temp /= (int)AvgCnt_NumericBox.Value;
            return temp;

        }


        /// <summary>
        /// Temperature points are averaged temperature readings coloured against the TempH/TempL
        /// window.
        /// </summary>
        private async void Temp_Low_Button_Click(object sender, EventArgs e)
        {
            Temp_Low_box.Text = System.Convert.ToString(await ReadAverageTemp());
            TempRangeCheck(Temp_Low_box);
        }

        private async void Temp_Med_Button_Click(object sender, EventArgs e)
        {
            Temp_Med_box.Text = System.Convert.ToString(await ReadAverageTemp());
            TempRangeCheck(Temp_Med_box);
        }

        private async void Temp_Upp_Button_Click(object sender, EventArgs e)
        {
            Temp_Upp_box.Text = System.Convert.ToString(await ReadAverageTemp());
            TempRangeCheck(Temp_Upp_box);
        }

        /// <summary>
        /// Writes the output limits into the Lmin and Lmax register boxes. In digital mode it
        /// writes the fixed values 0 and 8191, and PopulateSettingsFromNewEEPROM recognises exactly
        /// that pair (Lmin &gt;&gt; 3 == 0 and Lmax &gt;&gt; 3 == 8191) as digital mode, so the two
        /// places must stay consistent. Otherwise the percent entries are validated and scaled.
        /// </summary>
        private void OutputLimits(object sender, EventArgs e)
        {
            try
            {
                if (DigitalOut_CheckBox.Checked == true)
                {
                    editRegister(Lmin_TextBox, 15, 3, 0);
                    editRegister(Lmax_TextBox, 15, 3, 8191);
                }
                else
                {
                    // The single & and | evaluate every operand, so all four conversions run. Any
                    // conversion failure throws, and the empty catch then leaves both registers
                    // untouched without a message. The test requires both values within 4.546 to
                    // 95.454 and the maximum not below the minimum.
                    if (!(System.Convert.ToDouble(Min1_TextBox.Text) >= 4.546 &
                    System.Convert.ToDouble(Min1_TextBox.Text) <= 95.454 &
                    System.Convert.ToDouble(Max1_TextBox.Text) >= 4.546 &
                    System.Convert.ToDouble(Max1_TextBox.Text) <= 95.454) |
                    System.Convert.ToDouble(Max1_TextBox.Text) < System.Convert.ToDouble(Min1_TextBox.Text))
                    {
                        MessageBox.Show("Minimum >= 4.546% and maximum <= 95.454% required.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // For example, a minimum of 10 gives 10 * 56.31324241091069 = 563.13, which
                    // Convert.ToUInt16 rounds to 563. Loading reverses this as 563 * 0.0177578125
                    // = 9.9976484375, so a saved 10 comes back slightly changed.
                    editRegister(Lmin_TextBox, 15, 3, System.Convert.ToUInt16(System.Convert.ToDouble(Min1_TextBox.Text) * 56.31324241091069));
                    editRegister(Lmax_TextBox, 15, 3, System.Convert.ToUInt16(System.Convert.ToDouble(Max1_TextBox.Text) * 56.31324241091069));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes upper and lower limit bytes into the CMV limit register box from the CMV value
        /// and the two percentages. When limiting is off, it writes 65280 over the whole register
        /// instead. PopulateSettingsFromNewEEPROM treats exactly 65280 as off, so the two values
        /// must match.
        /// </summary>
        private void CMVLimits(object sender, EventArgs e)
        {
            if (CMV_CheckBox.Checked == true)
            {
                // Leaves the register unchanged until all three inputs hold numbers.
                if (!double.TryParse(CMV_TextBox.Text, out _) || !double.TryParse(CMVPercVBRP_TextBox.Text, out _) ||
                    !double.TryParse(CMVPercVBRN_TextBox.Text, out _))
                {
                    return;
                }
                // Percentages outside 0 to 25 are refused with a message; the TryParse checks
                // above make these conversions succeed.
                if (System.Convert.ToDouble(CMVPercVBRP_TextBox.Text) > 25 |
                    System.Convert.ToDouble(CMVPercVBRP_TextBox.Text) < 0 |
                    System.Convert.ToDouble(CMVPercVBRN_TextBox.Text) > 25 |
                    System.Convert.ToDouble(CMVPercVBRN_TextBox.Text) < 0)
                {
                    MessageBox.Show("Enter a number between 0 and 25", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // For example, CMV 640 with 10% on each side gives 10 + 128 + 25.6 = 163.6,
                    // rounded to 164, and 10 + 128 - 25.6 = 112.4, rounded to 112. The lower byte
                    // is then written as 111. A result outside the short range makes Convert
                    // throw, and the catch returns before either byte is written.
                    short CMVLimitPos = System.Convert.ToInt16((System.Convert.ToDouble(CMV_TextBox.Text) / 64) + 128 + 256 * (System.Convert.ToDouble(CMVPercVBRP_TextBox.Text) / 100));
                    short CMVLimitNeg = System.Convert.ToInt16((System.Convert.ToDouble(CMV_TextBox.Text) / 64) + 128 - 256 * (System.Convert.ToDouble(CMVPercVBRN_TextBox.Text) / 100));
                    editRegister(CMVLimit_TextBox, 15, 8, CMVLimitPos);
                    editRegister(CMVLimit_TextBox, 7, 0, CMVLimitNeg - 1);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                editRegister(CMVLimit_TextBox, 15, 0, 65280);
            }
        }

        /// <summary>
        /// Reads the bridge CMV from the device and recomputes the limits from it. A true result
        /// from startDUTComms is handled as no access: the box is reset to "0" and nothing is read.
        /// </summary>
        private async void CMVRead_Button_Click(object sender, EventArgs e)
        {
            if (await MassCal.startDUTComms())
            {
                MessageBox.Show("Require access to DUT to read CMV of bridge", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CMV_TextBox.Text = "0";
                return;
            }
            else
            {
                // The cast requires MassCal.DeviceUnderTest to be a ZSC31150; any other type
                // throws InvalidCastException.
                var dut = ((ZSC31150)MassCal.DeviceUnderTest);
                UInt16 cmvRaw;
                dut.ZSC31150_START_AD_CMV_AZC(out cmvRaw);
                // The raw 16-bit value is reinterpreted as signed, so 65472 shows as -64 and 100
                // stays 100.
                CMV_TextBox.Text = ((short)cmvRaw).ToString();
                // Recomputing straight after the read makes the register follow the new CMV
                // without further input.
                CMVLimits(this, new EventArgs());
            }
        }

        /// <summary>
        /// The percentage boxes are editable only while limiting is on. The recompute afterwards
        /// means turning limiting off writes 65280 at once.
        /// </summary>
        private void CMV_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CMV_CheckBox.Checked == true)
            {
                CMVPercVBRP_TextBox.Enabled = true;
                CMVPercVBRN_TextBox.Enabled = true;
            }
            else
            {
                CMVPercVBRP_TextBox.Enabled = false;
                CMVPercVBRN_TextBox.Enabled = false;
            }
            CMVLimits(this, e);
        }

        /// <summary>
        /// Parses every register box into the shared MassCal map, then saves the map's byte image
        /// through MainFormControl.saveHexString. An exception from the parse aborts with a warning
        /// before anything is saved.
        /// </summary>
        private void SaveConfiguration_Button_Click(object sender, EventArgs e)
        {
            try
            {
                populateEEPROMFromTextbox();
            }
            catch
            {
                MessageBox.Show("Enter a hex number from 0 to FFFF in each register box.", "ZSC31150", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            byte[] p = MassCal.ZSC31150_EEPROMMAP.toArray8bit();
            MainFormControl.saveHexString(p);
        }

        /// <summary>
        /// Saves the device's current EEPROM rather than the form's boxes. A true result from
        /// startDUTComms ends the handler silently; otherwise ReadEEPROM refreshes the shared map
        /// before it is serialised. The form's boxes are not refreshed here.
        /// </summary>
        private async void SaveReadConfiguration_Button_Click(object sender, EventArgs e)
        {
            if (await MassCal.startDUTComms()) return;
            await MassCal.ReadEEPROM();
            byte[] p = MassCal.ZSC31150_EEPROMMAP.toArray8bit();
            MainFormControl.saveHexString(p);
        }

        /// <summary>
        /// loadHexString is asked for 76 bytes; a true result ends the handler with nothing
        /// changed.
        /// </summary>
        private void LoadConfiguration_Button_Click(object sender, EventArgs e)
        {
            byte[] loadedHex;
            if (MainFormControl.loadHexString(76, out loadedHex))
            {
                return;
            }
            else
            {
                MassCal.ZSC31150_EEPROMMAP.setFromArray8bit(loadedHex);
                populateTextboxFromEEPROM();
                // The settings are driven from a separate instance built from the same bytes.
                // Applying loadedHex again afterwards returns the shared map and the boxes to the
                // file contents once the control handlers have run.
                ZSC31150_EEPROMMAP_Class newEEPROM = new ZSC31150_EEPROMMAP_Class();
                newEEPROM.setFromArray8bit(loadedHex);
                PopulateSettingsFromNewEEPROM(newEEPROM);
                MassCal.ZSC31150_EEPROMMAP.setFromArray8bit(loadedHex);
                populateTextboxFromEEPROM();
            }
        }

        /// <summary>
        /// Translates an EEPROM image into the coefficient boxes and configuration controls.
        /// Setting Checked, SelectedIndex and Text here can raise those controls' change handlers,
        /// which is why callers pass a separate instance and apply the image again afterwards.
        /// ComboBox.SelectedIndex throws ArgumentOutOfRangeException when a field decodes to an
        /// index the list lacks.
        /// </summary>
        private void PopulateSettingsFromNewEEPROM(ZSC31150_EEPROMMAP_Class newEEPROM)
        {
            C0_box.Text = System.Convert.ToString(newEEPROM.Offset);
            C1_box.Text = System.Convert.ToString(newEEPROM.Gain);
            C2_box.Text = System.Convert.ToString(newEEPROM.NonLinearity2ndOrder);
            C3_box.Text = System.Convert.ToString(newEEPROM.NonLinearity3rdOrder);
            C4_box.Text = System.Convert.ToString(newEEPROM.TemperatureCoefficientOffset1stOrder);
            C5_box.Text = System.Convert.ToString(newEEPROM.TemperatureCoefficientOffset2ndOrder);
            C6_box.Text = System.Convert.ToString(newEEPROM.TemperatureCoefficientGain1stOrder);
            C7_box.Text = System.Convert.ToString(newEEPROM.TemperatureCoefficientGain2ndOrder);
            // Digital mode is detected by the exact pair that OutputLimits writes; the percentage
            // boxes then get 10 and 90 as fill values.
            if ((newEEPROM.Lmin >> 3) == 0 & (newEEPROM.Lmax >> 3) == 8191)
            {
                DigitalOut_CheckBox.Checked = true;
                Min1_TextBox.Text = "10";
                Max1_TextBox.Text = "90";
            }
            else
            {
                DigitalOut_CheckBox.Checked = false;
                // This is the inverse of the OutputLimits scaling: 563 gives 9.9976484375.
                Min1_TextBox.Text = System.Convert.ToString((newEEPROM.Lmin >> 3) * 0.0177578125);
                Max1_TextBox.Text = System.Convert.ToString((newEEPROM.Lmax >> 3) * 0.0177578125);
            }
            CMV_CheckBox.Checked = newEEPROM.CMVLimits == 65280 ? false : true;
            Span_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 9, 6);
            XZCNegative_Button.Text = readRegister(newEEPROM.CFGAFE, 15) == 1 ? "+" : "-";
            XZC_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 14, 10);
            BridgeSignalPolarityPos_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 0) == 0 ? true : false;
            BridgeSignalPolarityNeg_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 0) == 1 ? true : false;
            if (readRegister(newEEPROM.CFGAPP, 1) == 0)
            {
                // Bridge mode is rebuilt from two CFGAPP fields. Position 1 picks the pair (0/1 or
                // 2/3) and position 2 picks the member, so 1 and 0 give index 2, and 1 and 1 give
                // index 3.
                BridgeMode_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 2) == 0 ? 0 : 1;
            }
            else
            {
                BridgeMode_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 2) == 0 ? 2 : 3;
            }
            BridgeModeCurrentAdjust_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 8, 6);
            CMSHE_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 3) == 1 ? true : false;
            ADCRangeShift_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 4, 3);
            ADCBitResolution_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 2, 1);
            ADCOrder_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAFE, 0);
            ClockDivider_CheckBox.Checked = readRegister(newEEPROM.CFGAFE, 5) == 1 ? true : false;
            FreqAdjust_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 4, 0);
            ADCAdjustSeg_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 15, 13);
            TemperatureSensorInternal_RadioButton.Checked = readRegister(newEEPROM.CFGAPP, 4) == 1 ? true : false;
            TemperatureSensorExternal_RadioButton.Checked = !TemperatureSensorInternal_RadioButton.Checked;
            TemperatureSensorType_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 5);
            // For bridge mode 0 or 2 with an external sensor, the zero point comes from the same
            // ADJREF field used for BridgeModeCurrentAdjust; otherwise it comes from the CFGAPP
            // field also used for the sensor type. This test relies on BridgeMode_ComboBox and the
            // sensor radio buttons having been set above.
            if ((BridgeMode_ComboBox.SelectedIndex != 1 && BridgeMode_ComboBox.SelectedIndex != 3) && !TemperatureSensorInternal_RadioButton.Checked)
            {
                TemperatureSensorZeroPoint_ComboBox.SelectedIndex = readRegister(newEEPROM.ADJREF, 8, 6);
            }
            else
            {
                TemperatureSensorZeroPoint_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 5);
            }
            // The channel selection is left alone while its text reads "2.8".
            if (TemperatureSensorChannel_ComboBox.Text != "2.8")
            {
                TemperatureSensorChannel_ComboBox.SelectedIndex = readRegister(newEEPROM.CFGAPP, 7, 6);
            }
            // Lmin and Lmax also feed the digital filter boxes through readRegister with 2 and 0,
            // alongside the value shifted right by 3 used for the limits above.
            DigitalFilterPavg_TextBox.Text = System.Convert.ToString(readRegister(newEEPROM.Lmin, 2, 0));
            DigitalFilterPdiff_TextBox.Text = System.Convert.ToString(readRegister(newEEPROM.Lmax, 2, 0));
            BBoost_CheckBox.Checked = readRegister(newEEPROM.ADJREF, 5) == 1 ? true : false;
            EEPLock_CheckBox.Checked = readRegister(newEEPROM.Reserved, 0) == 1 ? true : false;
            Adjust_31P_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 12) == 1 ? true : false;
            BSettl_CheckBox.Checked = readRegister(newEEPROM.Reserved, 1) == 1 ? true : false;
            ResDM_CheckBox.Checked = readRegister(newEEPROM.ADJREF, 9) == 1 ? true : false;
            ROM_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 11) == 1 ? true : false;
            SCCSSC_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 9) == 1 ? true : false;
            LowerSSCLimit_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 10) == 1 ? true : false;
            TS_CheckBox.Checked = readRegister(newEEPROM.CFGAPP, 8) == 1 ? true : false;
        }

        /// <summary>
        /// Copies every read-back register box into its write counterpart, then pushes the copied
        /// values through the settings controls.
        /// </summary>
        private void CopyReadToWrite_Button_Click(object sender, EventArgs e)
        {
            Offset_TextBox.Text = Offset_Read_TextBox.Text;
            Gain_TextBox.Text = Gain_Read_TextBox.Text;
            NL2nd_TextBox.Text = NL2nd_Read_TextBox.Text;
            NL3rd_TextBox.Text = NL3rd_Read_TextBox.Text;
            OTC1st_TextBox.Text = OTC1st_Read_TextBox.Text;
            OTC2nd_TextBox.Text = OTC2nd_Read_TextBox.Text;
            GTC1st_TextBox.Text = GTC1st_Read_TextBox.Text;
            GTC2nd_TextBox.Text = GTC2nd_Read_TextBox.Text;
            Lmin_TextBox.Text = Lmin_Read_TextBox.Text;
            Lmax_TextBox.Text = Lmax_Read_TextBox.Text;
            CMVLimit_TextBox.Text = CMVLimit_Read_TextBox.Text;
            CFGAPP_TextBox.Text = CFGAPP_Read_TextBox.Text;
            CFGAFE_TextBox.Text = CFGAFE_Read_TextBox.Text;
            ADJREF_TextBox.Text = ADJREF_Read_TextBox.Text;
            Reserved_TextBox.Text = Reserved_Read_TextBox.Text;
            Signature_TextBox.Text = Signature_Read_TextBox.Text;
            FreeRegister1_TextBox.Text = FreeRegister1_Read_TextBox.Text;
            FreeRegister2_TextBox.Text = FreeRegister2_Read_TextBox.Text;
            FreeRegister3_TextBox.Text = FreeRegister3_Read_TextBox.Text;
            // The copied text is first parsed into the shared map, then a copy made field by field
            // drives the settings. This way the control handlers cannot change the values while
            // they are being read; as in LoadConfiguration, the copy is applied again once they
            // have run.
            populateEEPROMFromTextbox();
            ZSC31150_EEPROMMAP_Class newEEPROM = new ZSC31150_EEPROMMAP_Class();
            CopyMassCalEEPROMToNewEEPROMByValue(newEEPROM);
            PopulateSettingsFromNewEEPROM(newEEPROM);
            MassCal.ZSC31150_EEPROMMAP.setFromArray8bit(newEEPROM.toArray8bit());
            populateTextboxFromEEPROM();
        }

        /// <summary>
        /// Fills the given instance from the shared map with one assignment per field. A field not
        /// listed here keeps its default in the new instance, and CopyReadToWrite later writes that
        /// instance's byte image back into the shared map.
        /// </summary>
        private void CopyMassCalEEPROMToNewEEPROMByValue(ZSC31150_EEPROMMAP_Class newEEPROM)
        {
            newEEPROM.ADJREF = MassCal.ZSC31150_EEPROMMAP.ADJREF;
            newEEPROM.CFGAFE = MassCal.ZSC31150_EEPROMMAP.CFGAFE;
            newEEPROM.CFGAPP = MassCal.ZSC31150_EEPROMMAP.CFGAPP;
            newEEPROM.CMVLimits = MassCal.ZSC31150_EEPROMMAP.CMVLimits;
            newEEPROM.FreeMem1 = MassCal.ZSC31150_EEPROMMAP.FreeMem1;
            newEEPROM.FreeMem2 = MassCal.ZSC31150_EEPROMMAP.FreeMem2;
            newEEPROM.FreeMem3 = MassCal.ZSC31150_EEPROMMAP.FreeMem3;
            newEEPROM.Gain = MassCal.ZSC31150_EEPROMMAP.Gain;
            newEEPROM.Lmax = MassCal.ZSC31150_EEPROMMAP.Lmax;
            newEEPROM.Lmin = MassCal.ZSC31150_EEPROMMAP.Lmin;
            newEEPROM.NonLinearity2ndOrder = MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder;
            newEEPROM.NonLinearity3rdOrder = MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder;
            newEEPROM.Offset = MassCal.ZSC31150_EEPROMMAP.Offset;
            newEEPROM.Reserved = MassCal.ZSC31150_EEPROMMAP.Reserved;
            newEEPROM.Signature = MassCal.ZSC31150_EEPROMMAP.Signature;
            newEEPROM.TemperatureCoefficientGain1stOrder = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder;
            newEEPROM.TemperatureCoefficientGain2ndOrder = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder;
            newEEPROM.TemperatureCoefficientOffset1stOrder = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder;
            newEEPROM.TemperatureCoefficientOffset2ndOrder = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder;
        }

        /// <summary>
        /// Collects calibration readings, percentages, range settings, calibration type indices,
        /// averaging counts and coefficients C0 to C7 into one wrapper and hands it to
        /// MainFormControl to save. Values are stored as the text shown, without parsing.
        /// </summary>
        private void SaveCalibrationCoefficients_Button_Click(object sender, EventArgs e)
        {
            BridgeCoefficients_Wrapper wrapper = new BridgeCoefficients_Wrapper();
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
            wrapper.Perc1 = Low_perc_box.Text;
            wrapper.Perc2 = High_perc_box.Text;
            wrapper.Perc3 = Low_Med_perc_box.Text;
            wrapper.Perc4 = High_Med_perc_box.Text;
            wrapper.RangeLimit = RngChk_CheckBox.Checked;
            wrapper.DeltaRange = deltaRange_TextBox.Text;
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
            MainFormControl.SaveBridgeCoefficientsWrapper(wrapper);
        }

        /// <summary>
        /// A null wrapper means nothing was loaded, and the form stays unchanged. The counts are
        /// assigned to NumericUpDown.Value, which throws ArgumentOutOfRangeException outside the
        /// control's Minimum and Maximum. The calibration type indices likewise must exist in each
        /// ComboBox.
        /// </summary>
        private void LoadCalibrationCoefficients_Button_Click(object sender, EventArgs e)
        {
            BridgeCoefficients_Wrapper wrapper = MainFormControl.LoadBrigeCoefficientsWrapper();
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
            // RngChk is set before the delta text, so any window recomputed from the new delta
            // already uses the loaded checkbox state.
            RngChk_CheckBox.Checked = wrapper.RangeLimit;
            deltaRange_TextBox.Text = wrapper.DeltaRange;
            Pressure_Calib_combobox.SelectedIndex = wrapper.PressureCalibTypeIndex;
            Temp_Calib_combobox.SelectedIndex = wrapper.TemperatureCalibTypeIndex;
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
        }

        /// <summary>
        /// Releases the designer's components container when disposing explicitly, then lets the
        /// base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
