/*
 * Event handlers for the ZSC31050 form that keep hexadecimal register text boxes in step with the
 * form's option controls, and that copy every register box into MassCal.ZSC31050_EEPROMMAP. Each
 * option handler writes its control's selected index or checked state into a bit field of one
 * register box (CFGCYC, CFGAPP, CFGAFE, CFGTMP, CFGOUT or ADJREF) through editRegister, which
 * reads the box as hex, replaces the field and writes the hex text back.
 * EEPROM_TextBox_TextChanged parses all the boxes into the map and refreshes the signature box
 * unless FillingTextboxes is set. Several handlers also recompute derived read-outs (conversion
 * time, oscillator and PWM frequency, ADC output limits) or reset a control with a warning when
 * ADC order, ADC resolution and the VFC clock divider form a combination the form refuses. The
 * calibration handlers enable input boxes by the chosen number of calibration points, and
 * TemperatureConversionForCalibration maps a temperature to a target fraction.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FenroVio.Engineering
{
	public partial class ZSC31050_Form : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Parses each register box as base-16 text into the matching UInt16 field of the EEPROM
		/// map, then shows the recomputed signature in Signature_TextBox.
		/// </summary>
		private void EEPROM_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Returns at once while FillingTextboxes is set, so the map is not rewritten from
			// boxes that are only partly filled.
			if (FillingTextboxes) return;
			// Fields are assigned in order and the first box that fails to parse (empty, not hex,
			// or above FFFF) jumps to the empty catch: fields before it keep their new values,
			// later ones keep their old values, and the signature box is left unchanged.
			try
			{
				MassCal.ZSC31050_EEPROMMAP.Offset = Convert.ToUInt16(Offset_TextBox.Text, 16);
				MassCal.ZSC31050_EEPROMMAP.Gain = Convert.ToUInt16(Gain_TextBox.Text, 16);
				MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrder = Convert.ToUInt16(NonLinearity2ndOrder_TextBox.Text, 16);
				MassCal.ZSC31050_EEPROMMAP.NonLinearity3rdOrder = Convert.ToUInt16(NonLinearity3rdOrder_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset1stOrder = Convert.ToUInt16(TemperatureCoefficientBridgeOffset1stOrder_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset2ndOrder = Convert.ToUInt16(TemperatureCoefficientBridgeOffset2ndOrder_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain1stOrder = Convert.ToUInt16(TemperatureCoefficientGain1stOrder_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain2ndOrder = Convert.ToUInt16(TemperatureCoefficientGain2ndOrder_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Lmin = Convert.ToUInt16(Lmin_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Lmax = Convert.ToUInt16(Lmax_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.OffsetTemperature1 = Convert.ToUInt16(OffsetTemperature1_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.GainTemperature1 = Convert.ToUInt16(GainTemperature1_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature1 = Convert.ToUInt16(NonLinearity2ndOrderTemperature1_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.OffsetTemperature2 = Convert.ToUInt16(OffsetTemperature2_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.GainTemperature2 = Convert.ToUInt16(GainTemperature2_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature2 = Convert.ToUInt16(NonLinearity2ndOrderTemperature2_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Alarm1Threshold = Convert.ToUInt16(Alarm1Threshold_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Alarm1Hysteresis = Convert.ToUInt16(Alarm1Hysteresis_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Alarm1OnOffDelay = Convert.ToUInt16(Alarm1OnOffDelay_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Alarm2Threshold = Convert.ToUInt16(Alarm2Threshold_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Alarm2Hysteresis = Convert.ToUInt16(Alarm2Hysteresis_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.Alarm2OnOffDelay = Convert.ToUInt16(Alarm2OnOffDelay_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.CFGCYC = Convert.ToUInt16(CFGCYC_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.CFGSIF = Convert.ToUInt16(CFGSIF_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.CFGAPP = Convert.ToUInt16(CFGAPP_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.CFGAFE = Convert.ToUInt16(CFGAFE_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.CFGTMP = Convert.ToUInt16(CFGTMP_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.CFGOUT = Convert.ToUInt16(CFGOUT_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.ADJREF = Convert.ToUInt16(ADJREF_TextBox.Text, 16);
                // The signature is computed once after ADJREF and again after FreeMem1 and
                // FreeMem2; the box shows only the second result, which covers the FreeMem values.
                MassCal.ZSC31050_EEPROMMAP.UpdateSignature();
                MassCal.ZSC31050_EEPROMMAP.FreeMem1 = Convert.ToUInt16(FreeMem1_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.FreeMem2 = Convert.ToUInt16(FreeMem2_TextBox.Text, 16);
                MassCal.ZSC31050_EEPROMMAP.UpdateSignature();
                // "X" writes uppercase hex with no leading zeros, e.g. 0x0A3F shows as "A3F".
                Signature_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Signature.ToString("X");
			}
			catch {}
        }
        /// <summary>
        /// Replaces bits minBit..maxBit (inclusive, maxBit &gt;= minBit) of the hex value in
        /// textBox with newValue and writes the result back as hex. Empty or non-hex text makes
        /// Convert.ToInt32 throw, and nothing here catches it.
        /// </summary>
        private void editRegister(TextBox textBox, int maxBit, int minBit, int newValue)
        {
            int inputValue = Convert.ToInt32(textBox.Text, 16);
            int bits = 0;
            // Runs maxBit - minBit + 1 times, setting bits from maxBit downward; for maxBit 11,
            // minBit 10 the mask is 0xC00.
            for (int i = 0;i <= maxBit - minBit; i++)
            {
                bits |= (1 << maxBit - i);
            }
            // Clears the field, then ORs in newValue shifted to minBit and masked, so values wider
            // than the field lose their high bits. Example: text "1234", bits 11..10, newValue 3
            // gives 0x1234 | 0xC00 = 0x1E34; newValue 5 would give 0x400. A SelectedIndex of -1
            // has every bit set and so writes all ones into the field.
            inputValue &= ~bits;
            inputValue |= (newValue << minBit) & bits;
            // The value goes back without zero padding, in the same format
            // EEPROM_TextBox_TextChanged parses.
            textBox.Text = inputValue.ToString("X");
        }
        /// <summary>
        /// Single-bit form: only the lowest bit of newValue is kept, so 1 sets the bit, 0 clears
        /// it, and 2 would clear it as well.
        /// </summary>
        private void editRegister(TextBox textBox, int Bit, int newValue)
        {
            int inputValue = Convert.ToInt32(textBox.Text, 16);
            int bits = 1 << Bit;
            inputValue &= ~bits;
            inputValue |= (newValue << Bit) & bits;
            textBox.Text = inputValue.ToString("X");
        }

        /// <summary>
        /// Returns bits minBit..maxBit of inputValue moved down to bit 0, the inverse of the range
        /// form of editRegister.
        /// </summary>
        private int readRegister(ushort inputValue, int maxBit, int minBit)
        {
            int bits = 0;
            for (int i = 0; i <= maxBit - minBit; i++)
            {
                bits |= (1 << i);
            }
            // Example: 0x1E34 with bits 11..10 gives (0x1E34 >> 10) & 3 = 7 & 3 = 3.
            return ((inputValue >> minBit) & bits);
        }

        private int readRegister(ushort inputValue, int Bit)
        {
            // Returns 0 or 1 for the single bit at position Bit.
            return ((inputValue>>Bit) & 0x01);
        }

        /// <summary>
        /// Sets the Span_TextBox value for the chosen span, rebuilds the 32 XZC entries from the
        /// span factor and stores the span index in CFGAFE bits 3..0.
        /// </summary>
        private void Span_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The XZC selection is saved because clearing the items resets it; it is restored by
            // index after the list is rebuilt.
            int p = XZC_ComboBox.SelectedIndex;
            double span = 0;
            // Text not listed here leaves Span_TextBox unchanged and span at 0, so every rebuilt
            // XZC entry reads "0.0".
            switch (Span_ComboBox.Text)
            {
                case "2":
                    Span_TextBox.Text = "420";
                    span = 11.1;
                    break;
                case "3":
                    Span_TextBox.Text = "280";
                    span = 10.2;
                    break;
                case "4":
                    Span_TextBox.Text = "210";
                    span = 22.1;
                    break;
                case "6":
                    Span_TextBox.Text = "140";
                    span = 20.3;
                    break;
                case "8":
                    Span_TextBox.Text = "105";
                    span = 18.5;
                    break;
                case "12":
                    Span_TextBox.Text = "70";
                    span = 40.6;
                    break;
                case "16":
                    Span_TextBox.Text = "53";
                    span = 36.9;
                    break;
                case "24":
                    Span_TextBox.Text = "35";
                    span = 81.3;
                    break;
                case "32":
                    Span_TextBox.Text = "26";
                    span = 73.8;
                    break;
                case "50":
                    Span_TextBox.Text = "14";
                    span = 332.1;
                    break;
                case "80":
                    Span_TextBox.Text = "9";
                    span = 304.8;
                    break;
                case "100":
                    Span_TextBox.Text = "7";
                    span = 276.8;
                    break;
                case "280":
                    Span_TextBox.Text = "3";
                    span = 110.7;
                    break;
            }
            // Entries are span * i / 31 for i = 0..31, so the last equals span; for "2" (span
            // 11.1) they run "0.0", "0.4", "0.7" ... "11.1".
            XZC_ComboBox.Items.Clear();
            for (int i = 0; i < 32; i++)
            {
                XZC_ComboBox.Items.Add(((span / 31d) * i).ToString("F1"));
            }
            // The list always holds 32 items, so any earlier index 0..31, or -1 for no selection,
            // can be set again.
            XZC_ComboBox.SelectedIndex = p;
            // The combo's index, not its text, goes into the 4-bit field, so the item order must
            // match the register coding.
            editRegister(CFGAFE_TextBox, 3, 0, Span_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Refreshes the ADC limit read-outs and stores the range index in CFGAFE bits 11..10.
        /// </summary>
        private void ADCRange_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calcADCRange();
            editRegister(CFGAFE_TextBox,11,10,ADCRange_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Checks the resolution against ADC order and the VFC divider, then refreshes the
        /// read-outs and stores the index in CFGAFE bits 15..13. Index 0 is 9 bits, matching 1
        /// &lt;&lt; (index + 9) in calcADCRange.
        /// </summary>
        private void ADCBitResolution_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Second-order mode needs index 2 (11 bits) or more. Setting SelectedIndex raises this
            // handler again, so the nested call does the calculations and the register write with
            // the corrected index before this one repeats them.
            if ((ADCOrder_ComboBox.Text == "2") && (ADCBitResolution_ComboBox.SelectedIndex < 2))
            {
                MessageBox.Show("Minimum ADC resolution for second order converion mode is 11!",
                    "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ADCBitResolution_ComboBox.SelectedIndex = 2;
            }
            // Indexes above 4 (14 and 15 bits) with first-order mode and the divider on are pulled
            // back to 4 (13 bits).
            if ((ADCBitResolution_ComboBox.SelectedIndex > 4) && (ADCOrder_ComboBox.Text == "1") && (VFCClkDiv_CheckBox.Checked == true))
            {
                MessageBox.Show("14&15bit ADC resolution can't be enabled for 1st AD conversion order "
                    + "& active VFC clock divider!", 
                    "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ADCBitResolution_ComboBox.SelectedIndex = 4;
            }
            calcConvTime();
            calcADCRange();
            editRegister(CFGAFE_TextBox, 15,13, ADCBitResolution_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Applies the same two rules as the resolution handler, but corrects the order selection
        /// instead of the resolution; the reset re-enters this handler.
        /// </summary>
        private void ADCOrder_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((ADCOrder_ComboBox.Text == "2") && (ADCBitResolution_ComboBox.SelectedIndex < 2))
            {
                MessageBox.Show("Minimum ADC resolution for second order converion mode is 11!",
                    "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ADCOrder_ComboBox.SelectedIndex = 0;
            }
            if ((ADCBitResolution_ComboBox.SelectedIndex > 4) && (ADCOrder_ComboBox.Text == "1") && (VFCClkDiv_CheckBox.Checked == true))
            {
                MessageBox.Show("1st order AD conversion can't be enabled for ADC resolution > 13bit "
                    + "& active VFC clock divider!",
                    "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ADCOrder_ComboBox.SelectedIndex = 1;
            }
            calcConvTime();
            // Only the low bit of the order index reaches CFGAFE bit 12.
            editRegister(CFGAFE_TextBox,12, ADCOrder_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Shows the conversion time for the chosen ADC order, resolution, coarse oscillator and
        /// VFC divider, formatted to three decimals.
        /// </summary>
        private void calcConvTime()
        {
            // With the check box off the box keeps whatever value it last showed.
            if (!calcConvTime_Checkbox.Checked)
            {
                return;
            }
            double conv;
            // conv is looked up by order and resolution text; any pair not listed, such as order
            // "2" with 9 bits, gives 0 and so a shown time of "0.000".
            switch (ADCOrder_ComboBox.Text)
            {
                case "1":
                    switch (ADCBitResolution_ComboBox.Text)
                    {
                        case "9":
                            conv = 0.75*1024;
                            break;
                        case "10":
                            conv = 1.25 * 1024;
                            break;
                        case "11":
                            conv = 2.25 * 1024;
                            break;
                        case "12":
                            conv = 4.25 * 1024;
                            break;
                        case "13":
                            conv = 8.5 * 1024;
                            break;
                        case "14":
                            conv = 16.5 * 1024;
                            break;
                        case "15":
                            conv = 32.5 * 1024;
                            break;
                        default:
                            conv = 0;
                            break;
                    }
                    break;
                case "2":
                    switch (ADCBitResolution_ComboBox.Text)
                    {
                        case "11":
                            conv = 1 * 256;
                            break;
                        case "12":
                            conv = 1 * 256;
                            break;
                        case "13":
                            conv = 2 * 256;
                            break;
                        case "14":
                            conv = 2 * 256;
                            break;
                        case "15":
                            conv = 4 * 256;
                            break;
                        default:
                            conv = 0;
                            break;
                    }
                    break;
                default:
                    conv = 0;
                    break;
            }

            // coarseClk is the oscillator figure in MHz; unrecognised text counts as 2.
            double coarseClk;
            switch (CoarseOscillator_ComboBox.Text)
            {
                case "1MHz":
                    coarseClk = 1;
                    break;
                case "2MHz":
                    coarseClk = 2;
                    break;
                case "4MHz":
                    coarseClk = 4;
                    break;
                default:
                    coarseClk = 2;
                    break;
            }
            double vfcDiv = VFCClkDiv_CheckBox.Checked?2:1;
            // Example: order "1", "12" bits gives 4.25 * 1024 = 4352; at 2MHz without the divider
            // 4352 / (2 / 2 / 1) / 1000 = 4.352, and with the divider the denominator halves,
            // giving 8.704.
            double conv_time = (conv / (coarseClk/2/vfcDiv))/1000;
            calcConvTime_Textbox.Text = conv_time.ToString("F3");
        }

        /// <summary>
        /// Shows the oscillator frequency after fine trim and the PWM frequency derived from it,
        /// the divider and the PWM resolution.
        /// </summary>
        private void calcPWMFreq()
        {
            // Here the coarse value is scaled by 1000 relative to calcConvTime, e.g. "2MHz"
            // becomes 2000.
            double coarseClk;
            switch (CoarseOscillator_ComboBox.Text)
            {
                case "1MHz":
                    coarseClk = 1000;
                    break;
                case "2MHz":
                    coarseClk = 2000;
                    break;
                case "4MHz":
                    coarseClk = 4000;
                    break;
                default:
                    coarseClk = 2000;
                    break;
            }

            //Calc oscillator frequency
            switch (FineOscillator_ComboBox.Text)
            {
                case "-20%":
                    coarseClk = coarseClk * 0.8;
                    break;
                case "-15%":
                    coarseClk = coarseClk * 0.85;
                    break;
                case "-10%":
                    coarseClk = coarseClk * 0.9;
                    break;
                case "-5%":
                    coarseClk = coarseClk * 0.95;
                    break;
                // The text must match exactly, including the space in "0 %".
                case "0 %":
                    coarseClk = coarseClk * 1;
                    break;
                case "+5%":
                    coarseClk = coarseClk * 1.05;
                    break;
                case "+10%":
                    coarseClk = coarseClk * 1.10;
                    break;
                case "+15%":
                    coarseClk = coarseClk * 1.15;
                    break;
                // Any trim text not listed sets the frequency to 0, so both read-outs then show 0.
                default:
                    coarseClk = 0;
                    break;
            }
            // Example: "2MHz" with "+5%" shows 2000 * 1.05 = "2100.0".
            OscFreq_TextBox.Text = (coarseClk).ToString("F1");

            //Calc PWM frequency
            coarseClk = coarseClk * 1000;
            // Divider text not listed leaves the value as for "1".
            switch (PWMClkDiv_ComboBox.Text)
            {
                case "1":
                    break;
                case "1/2":
                    coarseClk = coarseClk / 2;
                    break;
                case "1/4":
                    coarseClk = coarseClk / 4d;
                    break;
                case "1/8":
                    coarseClk = coarseClk / 8d;
                    break;
            }
            // The PWM period is 2^(index + 9) counts. Example: 2100.0 * 1000 = 2,100,000, divided
            // by 4 for "1/4" gives 525,000, and index 1 (1024 counts) gives about 512.7, shown as
            // "513".
            coarseClk = coarseClk / (1 << (PWMResol_ComboBox.SelectedIndex + 9));
            PWMFreq_TextBox.Text = coarseClk.ToString("F0");
        }

        /// <summary>
        /// Refuses the divider in first-order mode above 13 bits, refreshes the conversion time and
        /// stores the state in CFGOUT bit 8.
        /// </summary>
        private void VFCClkDiv_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if ((ADCBitResolution_ComboBox.SelectedIndex > 4) && (ADCOrder_ComboBox.Text == "1") && (VFCClkDiv_CheckBox.Checked == true))
            {
                MessageBox.Show("VFC clock frequency devider can't be enabled for ADC resolution > 13bit "
                    + "& 1st order conversion!",
                    "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing Checked raises this handler again, which then passes the check and
                // writes 0.
                VFCClkDiv_CheckBox.Checked = false;
            }
            calcConvTime();
            editRegister(CFGOUT_TextBox, 8, VFCClkDiv_CheckBox.Checked?1:0);
        }

        /// <summary>
        /// Both calculations read CoarseOscillator_ComboBox.Text, which already holds the new
        /// choice; the index goes into CFGAPP bits 6..5.
        /// </summary>
        private void CoarseOscillator_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calcConvTime();
            calcPWMFreq();
            editRegister(CFGAPP_TextBox, 6, 5, CoarseOscillator_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Turning the box on recomputes at once; turning it off leaves the last time shown.
        /// </summary>
        private void calcConvTime_Checkbox_CheckedChanged(object sender, System.EventArgs e)
        {
            calcConvTime();
        }

        /// <summary>
        /// Stores the IN3 range shift index in CFGAPP bits 13..12.
        /// </summary>
        private void ADCRangeShiftIN3_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 13, 12, ADCRangeShiftIN3_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Reads the named button rather than sender, so whichever button of the pair raised the
        /// event, CFGAPP bit 15 ends up 1 exactly when the negative option is checked.
        /// </summary>
        private void BridgeSignalPolarity_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 15, BridgeSignalPolarityNeg_RadioButton.Checked ? 1 : 0);
        }

        /// <summary>
        /// Stores the current adjust index in ADJREF bits 15..13.
        /// </summary>
        private void BridgeModeCurrentAdjust_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(ADJREF_TextBox, 15, 13, BridgeModeCurrentAdjust_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// CFGTMP fields written by the handlers below: T1 gain bits 13..12, T1 zero-point shift
        /// 6..4, T1 sensor bit 10, T2 gain 15..14, T2 zero-point shift 9..7, T2 sensor bit 11.
        /// </summary>
        private void T1AnalogGain_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGTMP_TextBox, 13, 12, T1AnalogGain_ComboBox.SelectedIndex);
        }

        private void T1ZPointShift_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGTMP_TextBox, 6, 4, T1ZPointShift_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// The bit is 1 when the Vdd option is checked, whichever button raised the event.
        /// </summary>
        private void T1Sens_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGTMP_TextBox, 10, T1SensVdd_RadioButton.Checked?1:0);
        }

        private void T2AnalogGain_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGTMP_TextBox, 15, 14, T2AnalogGain_ComboBox.SelectedIndex);
        }

        private void T2ZPointShift_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGTMP_TextBox, 9, 7, T2ZPointShift_ComboBox.SelectedIndex);
        }

        private void T2Sens_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGTMP_TextBox, 11, T2SensVdd_RadioButton.Checked ? 1 : 0);
        }

        /// <summary>
        /// Stores the IN3 mode index in CFGAPP bits 11..10.
        /// </summary>
        private void IN3Mode_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 11, 10, IN3Mode_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// The index is stored plus one, so indexes 0..2 write 1..3 to CFGCYC bits 4..3, and index
        /// -1 writes 0; PWM1 below works the same way on bits 6..5.
        /// </summary>
        private void AccessWithOUT_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGCYC_TextBox, 4, 3, AccessWithOUT_ComboBox.SelectedIndex + 1);
        }

        private void AccessWithPWM1_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGCYC_TextBox, 6, 5, AccessWithPWM1_ComboBox.SelectedIndex + 1);
        }

        /// <summary>
        /// Refreshes the oscillator and PWM read-outs and stores the index in ADJREF bits 12..10;
        /// FineVoltage_ComboBox writes the same bits, so whichever of the two changed last sets the
        /// field.
        /// </summary>
        private void FineOscillator_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calcPWMFreq();
            editRegister(ADJREF_TextBox, 12, 10, FineOscillator_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Stores the PWM resolution index in CFGOUT bits 15..14, the same index calcPWMFreq uses
        /// for the divisor.
        /// </summary>
        private void PWMResol_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calcPWMFreq();
            editRegister(CFGOUT_TextBox, 15, 14, PWMResol_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Stores the PWM clock divider index in CFGOUT bits 13..12.
        /// </summary>
        private void PWMClkDiv_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calcPWMFreq();
            editRegister(CFGOUT_TextBox, 13, 12, PWMClkDiv_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// CFGOUT bit 10 is 1 when the L-active button is checked; PWM2 below uses bit 11 the same
        /// way.
        /// </summary>
        private void PWM1_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGOUT_TextBox, 10, PWM1LActive_RadioButton.Checked ? 1 : 0);
        }

        private void PWM2_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGOUT_TextBox, 11, PWM2LActive_RadioButton.Checked ? 1 : 0);
        }

        /// <summary>
        /// CFGOUT bit 7 follows the check box; the alarm handlers below set bits 5 and 6 to 1 when
        /// their H button is checked.
        /// </summary>
        private void WinMode_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGOUT_TextBox, 7, WinMode_CheckBox.Checked ? 1 : 0);
        }

        private void ALARM1_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGOUT_TextBox, 5, ALARM1H_RadioButton.Checked ? 1 : 0);
        }

        private void ALARM2_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGOUT_TextBox, 6, ALARM2H_RadioButton.Checked ? 1 : 0);
        }

        /// <summary>
        /// Stores the check box in CFGAPP bit 0.
        /// </summary>
        private void VDDAReg_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 0, VDDAReg_CheckBox.Checked ? 1 : 0);
        }

        /// <summary>
        /// Stores the coarse voltage index in CFGAPP bits 2..1.
        /// </summary>
        private void CoarseVoltage_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 2, 1, CoarseVoltage_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Shares ADJREF bits 12..10 with the fine oscillator setting.
        /// </summary>
        private void FineVoltage_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(ADJREF_TextBox, 12, 10, FineVoltage_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Stores the measurement cycle index in CFGCYC bits 9..7.
        /// </summary>
        private void PressMeasCycle_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGCYC_TextBox, 9, 7, PressMeasCycle_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Stores the check box in CFGCYC bit 0.
        /// </summary>
        private void EnableStartUpROMTest_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGCYC_TextBox, 0, EnableStartUpROMTest_CheckBox.Checked?1:0);
        }

        /// <summary>
        /// Enables or disables the CMV controls together, sets the label and mirrors the state into
        /// CFGCYC bit 2.
        /// </summary>
        private void EnableCMVMeasurement_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EnableCMVMeasurement_CheckBox.Checked)
            {
                CMVStatus_Label.Text = "CMV+/-[%]VBR";
                CMVPercVBRN_TextBox.Enabled = true;
                CMVPercVBRP_TextBox.Enabled = true;
                CMVRead_Button.Enabled = true;
                CMV_TextBox.Enabled = true;
                // This is the single-bit form of editRegister: bit 2 with value 1.
                editRegister(CFGCYC_TextBox, 2, 1);
                
                // Runs only when measurement is enabled, after CFGCYC has been updated.
                CMVEEPROMSettings();
            }
            else
            {
                CMVStatus_Label.Text = "CMV disabled";
                CMVPercVBRN_TextBox.Enabled = false;
                CMVPercVBRP_TextBox.Enabled = false;
                CMVRead_Button.Enabled = false;
                CMV_TextBox.Enabled = false;
                editRegister(CFGCYC_TextBox, 2, 0);
            }
        }

        /// <summary>
        /// Stores the check box in CFGAPP bit 9.
        /// </summary>
        private void DisableSensorConnCheck_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 9, DisableSensorConnCheck_CheckBox.Checked?1:0);
        }

        /// <summary>
        /// CFGAPP bit 4 is 1 when the external clock button is checked.
        /// </summary>
        private void Clock_RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 4, ClockExt_RadioButton.Checked ? 1 : 0);
        }

        /// <summary>
        /// Stores the bandgap index in ADJREF bits 3..0; the bias current handler below uses bits
        /// 6..4.
        /// </summary>
        private void BandgapTCAdjust_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(ADJREF_TextBox, 3, 0, BandgapTCAdjust_ComboBox.SelectedIndex);
        }

        private void BiasCurrent_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            editRegister(ADJREF_TextBox, 6, 4, BiasCurrent_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Shows the signed output limits for the temperature and pressure channels at the chosen
        /// resolution, optionally narrowed by the margin percentage in deltaRange_TextBox.
        /// </summary>
        private void calcADCRange()
        {
            // Limit of temperature
            int Full_Output_Val = 1 << (ADCBitResolution_ComboBox.SelectedIndex + 9);
            // Temperature limits are symmetric: at index 3 (12 bits) the full scale is 4096 and
            // the limits are +2047 and -2047.
            int TempLimit = Full_Output_Val / 2 - 1;
            // An empty or non-integer margin counts as 0 here; the TextChanged handler
            // recalculates once the box holds an integer.
            int.TryParse(deltaRange_TextBox.Text, out int delta);
            if (RngChk_CheckBox.Checked)
            {
                // The margin uses integer division: 4096 * 10 / 100 = 409, so a 10% margin gives
                // +1638 and -1638.
                TempLimit -= Full_Output_Val * delta / 100;
            }
            TempH_TextBox.Text = "+" + TempLimit.ToString();
            TempL_TextBox.Text = "-" + TempLimit.ToString();

            // Limit of pressure
            int PrhH = 0;
            int PrhL = 0;
            // Same full scale as the temperature channel, computed again for the pressure limits.
            int PrhBit = 1 << (ADCBitResolution_ComboBox.SelectedIndex + 9);
            // The range text sets what share of full scale lies above zero. Example, 12 bits with
            // "3/4": PrhH = 3072 - 1 = 3071, PrhL = -(1024 - 1) = -1023. Text not listed leaves
            // both limits at 0.
            switch (ADCRange_ComboBox.Text)
            {
                case "1/2":
                    // PrhBit is a power of two of at least 256, so each product is a whole number
                    // and Convert.ToInt32 does no rounding.
                    PrhH = System.Convert.ToInt32(PrhBit * 0.5 - 1);
                    PrhL = System.Convert.ToInt32(-(PrhBit * 0.5 - 1));
                    break;
                case "3/4":
                    PrhH = System.Convert.ToInt32(PrhBit * 0.75 - 1);
                    PrhL = System.Convert.ToInt32(-(PrhBit * 0.25 - 1));
                    break;
                case "7/8":
                    PrhH = System.Convert.ToInt32(PrhBit * 0.875 - 1);
                    PrhL = System.Convert.ToInt32(-(PrhBit * 0.125 - 1));
                    break;
                case "15/16":
                    PrhH = System.Convert.ToInt32(PrhBit * 0.9375 - 1);
                    PrhL = System.Convert.ToInt32(-(PrhBit * 0.0625 - 1));
                    break;
            }
            // The margin moves both pressure limits toward each other: with 10% at 12 bits, 3071
            // becomes 2662 and -1023 becomes -614.
            if (RngChk_CheckBox.Checked)
            {
                PrhH -= PrhBit * delta / 100;
                PrhL += PrhBit * delta / 100;
            }
            PressH_TextBox.Text = "+" + PrhH.ToString();
            // A wide margin can push the low limit above zero, e.g. 49% gives -1023 + 2007 = 984,
            // so it is shown with a plus sign.
            PressL_TextBox.Text = (PrhL>0)?("+" + PrhL.ToString()):(PrhL.ToString());
        }

        /// <summary>
        /// Validates the margin as an integer from 0 to 49 and recomputes the limits when it
        /// passes.
        /// </summary>
        private void deltaRange_TextBox_TextChanged(object sender, System.EventArgs e)
        {
            int val;
            try
            {
                // Text that is empty or not an integer returns silently and leaves the limits
                // unchanged.
                val = System.Convert.ToInt32(deltaRange_TextBox.Text);
            }
            catch
            {
                return;
            }
            // Setting the text to "0" raises this handler again, and that nested call recomputes
            // the limits with a 0 margin.
            if ((val > 49) || (val < 0))
            {
                MessageBox.Show("Enter an integer between 0 and 49.", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                deltaRange_TextBox.Text = "0";
            }
            else
            {
                calcADCRange();
            }

        }

        /// <summary>
        /// Recomputes so the limits add or drop the margin at once.
        /// </summary>
        private void RngChk_CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
                calcADCRange();
        }

        /// <summary>
        /// Enables the pressure point boxes and buttons for the chosen number of calibration
        /// points: index 0 none, 1 two points, 2 three, 3 four.
        /// </summary>
        private void Pressure_Calib_combobox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Percentage boxes follow the count: two points use High and Low, three add Low_Med,
            // four add High_Med. Any other index leaves the controls as they were.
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
        /// Enables the temperature point controls: index 0 none, 1 only the upper points with the
        /// medium and upper temperatures, 2 all of them.
        /// </summary>
        private void Temp_Calib_combobox_SelectedIndexChanged(object sender, System.EventArgs e)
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

            // Both calls run for every index, including ones the switch does not handle.
            ConfigureTempTargetBoxes();
            CalcTempTargetPercs();
        }

        /// <summary>
        /// Returns T's target output as a fraction, by linear interpolation between the Tmin and
        /// Tmax percentages, after switching the form to Celsius.
        /// </summary>
        private float TemperatureConversionForCalibration(double T)
        {
            // T was read from a box before the switch, so it is converted the way the boxes are.
            if (TempF_RadioButton.Checked)
                T = Convert.ToDouble(FarenheitToCelsius(T.ToString()));
            // The Fahrenheit test has to run before these two lines, since afterwards
            // TempF_RadioButton is always unchecked and T would never be converted.
            TempC_RadioButton.Checked = true;
            TempF_RadioButton.Checked = false;

            double Tmin = System.Convert.ToDouble(TminC_TextBox.Text);
            double TLow = System.Convert.ToDouble(TLowC_TextBox.Text);
            double TMed = System.Convert.ToDouble(TMedC_TextBox.Text);
            double TUpp = System.Convert.ToDouble(TUppC_TextBox.Text);
            double Tmax = System.Convert.ToDouble(TmaxC_TextBox.Text);
            double TminPerc = System.Convert.ToDouble(TminPerc_TextBox.Text);
            double TmaxPerc = System.Convert.ToDouble(TmaxPerc_TextBox.Text);

            // The target percent as in CalcTempTargetPercs, returned as a fraction. Tmax equal to
            // Tmin divides by zero and gives infinity or NaN instead of throwing.
            double Tdoub = ((T - Tmin) / (Tmax - Tmin) * (TmaxPerc - TminPerc) + TminPerc) / 100;
            // Example: Tmin -40, Tmax 125, TminPerc 10, TmaxPerc 90 and T 25 give (65 / 165 * 80 +
            // 10) / 100 = 0.41515.
            return (float) Tdoub;
        }
    }
}
