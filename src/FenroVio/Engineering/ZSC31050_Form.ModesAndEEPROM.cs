/*
 * Event handlers of the ZSC31050 form that turn sensor, bridge, temperature and output choices
 * into editRegister calls on the register text boxes, plus the transfer of those boxes to and from
 * the device map held by MassCal. The mode handlers first enable or disable the controls that
 * apply to the chosen mode, then edit a CFG text box, so the hex text in those boxes is the
 * working copy of the configuration. populateEEPROMFromTextbox parses every register box into
 * MassCal.ZSC31050_EEPROMMAP. The write button sends that map to the device and then runs the read
 * handler, which reads the device back into the same map and shows it in separate _Read_ boxes.
 * populateTextboxFromEEPROM goes the other way and raises FillingTextboxes while it fills the
 * boxes.
 */
using System;
using System.Windows.Forms;


namespace FenroVio.Engineering
{
    public partial class ZSC31050_Form : Form
    {
        // Many event handling routines are used to change register values in
        // manners listed in the datasheet

        //Overflowing analog output range
        private void enaXZC_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The XZC value box and its sign button only mean something while the overflow range
            // is on, so both follow the checkbox state.
            XZC_ComboBox.Enabled = enaXZC_CheckBox.Checked;
            XZCNegative_Button.Enabled = enaXZC_CheckBox.Checked;

            // Checked writes 1 and unchecked writes 0 at position 7 of the CFGAPP box.
            // BridgeMode_ComboBox's current modes set Checked to true from code, which also runs
            // this handler when the value actually changes.
            editRegister(CFGAPP_TextBox,7,enaXZC_CheckBox.Checked ? 1 : 0);
        }

        /// <summary>
        /// The button's own text holds the sign state: "+" pairs with 1 and "-" with 0 at position
        /// 9 of the CFGAFE box, and each click flips both.
        /// </summary>
        private void XZCNegative_Button_Click(object sender, EventArgs e)
        {
            // Example: with "-" shown, a click shows "+" and writes 1; the next click shows "-"
            // and writes 0.
            if (XZCNegative_Button.Text == "-")
            {
                XZCNegative_Button.Text = "+";
                editRegister(CFGAFE_TextBox, 9, 1);
            }
            else
            {
                XZCNegative_Button.Text = "-";
                editRegister(CFGAFE_TextBox, 9, 0);
            }
        }

        /// <summary>
        /// Keeps the T1 supply choice consistent with the sensor type, then writes the type index
        /// into the CFGTMP box.
        /// </summary>
        private void T1SensorType_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The internal diode allows only the Vss side, so Vss is forced on and Vdd is greyed
            // out and unchecked; any other type re-enables Vdd but leaves the current choice as it
            // is.
            if (T1SensorType_ComboBox.Text == "Int. Diode")
            {
                T1SensVdd_RadioButton.Enabled = false;
                T1SensVss_RadioButton.Checked = true;
                T1SensVdd_RadioButton.Checked = false;

            }
            else
            {
                T1SensVdd_RadioButton.Enabled = true;
            }

            // Indices below 3 are written as a field spanning positions 1 down to 0 of CFGTMP; an
            // index of 3 or more leaves CFGTMP unchanged.
            if (T1SensorType_ComboBox.SelectedIndex < 3)
            {
                editRegister(CFGTMP_TextBox, 1, 0, T1SensorType_ComboBox.SelectedIndex);

            }

        }

        /// <summary>
        /// Applies the bridge excitation mode. The two current modes lock several T1 and XZC
        /// controls to fixed values, the voltage modes release them, and the Vref part of the text
        /// sets a separate bit.
        /// </summary>
        private void BridgeMode_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both current modes are matched by their full display text, so renaming a list item
            // moves it into the else branch.
            if ((BridgeMode_ComboBox.Text == "Current, Vref=VBR") || (BridgeMode_ComboBox.Text == "Current, Vref=VDDA"))
            {
                BridgeModeCurrentAdjust_ComboBox.Enabled = true;
                BridgeModeCurrentAdjust_label.Enabled = true;
                // In current mode the overflow range is forced on and its checkbox locked; setting
                // Checked runs enaXZC_CheckBox_CheckedChanged, which writes position 7 of CFGAPP
                // and enables the XZC value box.
                enaXZC_CheckBox.Enabled = false;
                enaXZC_CheckBox.Checked = true;
                // Setting a ComboBox's Text selects the matching list item when one exists. These
                // assignments can therefore run the T1 sensor-type handler and other
                // SelectedIndexChanged handlers, each writing its own register bits before this
                // method continues.
                XZC_ComboBox.Text = "0.0";
                T1SensorType_ComboBox.Text = "Bridge CMV";
                T1SensorType_ComboBox.Enabled = false;
                T1AnalogGain_ComboBox.Text = "2.8";
                T1AnalogGain_ComboBox.Enabled = false;
                T1ZPointShift_ComboBox.Enabled = false;
                T1SensVss_RadioButton.Enabled = false;
                T1SensVdd_RadioButton.Enabled = false;
                // Current mode sets position 8 of CFGAPP to 1 and the two-position field 13..12 of
                // CFGTMP to 3, which sets both of its bits.
                editRegister(CFGAPP_TextBox, 8, 1);
                editRegister(CFGTMP_TextBox, 13, 12, 3);

            }
            else
            {
                BridgeModeCurrentAdjust_ComboBox.Enabled = false;
                BridgeModeCurrentAdjust_label.Enabled = false;
                enaXZC_CheckBox.Enabled = true;
                // Returning to voltage mode selects the internal diode. The T1 sensor-type rule
                // keeps Vdd off for that type, so only the Vss button is re-enabled here.
                T1SensorType_ComboBox.Text = "Int. Diode";
                T1SensorType_ComboBox.Enabled = true;
                T1AnalogGain_ComboBox.Text = "GT4";
                T1AnalogGain_ComboBox.Enabled = true;
                T1ZPointShift_ComboBox.Enabled = true;
                T1SensVss_RadioButton.Enabled = true;
                editRegister(CFGAPP_TextBox, 8, 0);

            }

            // Position 3 of CFGAPP follows the reference choice alone. Both "Vref=VBR" modes write
            // 0, and any other text, for example "Voltage, Vref=VDDA" or "Current, Vref=VDDA",
            // writes 1.
            if ((BridgeMode_ComboBox.Text == "Voltage, Vref=VBR") || (BridgeMode_ComboBox.Text == "Current, Vref=VBR"))
            {
                editRegister(CFGAPP_TextBox, 3, 0);
            }
            else
            {
                editRegister(CFGAPP_TextBox, 3, 1);
            }


        }

        /// <summary>
        /// Sets which T2 controls are usable for the chosen T2 sensor type.
        /// EnableT2Measurement_CheckBox also calls it to undo its greying out, so every branch
        /// re-enables the type, gain and zero-shift boxes.
        /// </summary>
        private void ConfigureT2EnabledBoxes()
        {
            // Internal diode: the supply is limited to Vss, which is forced on, and the IN3
            // controls are off.
            if (T2SensorType_ComboBox.Text == "Int. Diode")
            {
                T2SensorType_ComboBox.Enabled = true;
                T2SensorType_Label.Enabled = true;

                T2AnalogGain_ComboBox.Enabled = true;
                T2AnalogGain_Label.Enabled = true;

                T2ZPointShift_ComboBox.Enabled = true;
                T2ZPointShift_Label.Enabled = true;

                T2Sens_label.Enabled = true;
                T2SensVdd_RadioButton.Enabled = false;
                T2SensVss_RadioButton.Enabled = true;

                IN3Mode_ComboBox.Enabled = false;
                IN3Mode_Label.Enabled = false;

                ADCRangeShiftIN3_ComboBox.Enabled = false;
                ADCRangeShiftIN3_Label.Enabled = false;

                T2SensVss_RadioButton.Checked = true;
                T2SensVdd_RadioButton.Checked = false;
            }
            else if (T2SensorType_ComboBox.Text == "Ext. Volt.")
            {
                // External voltage is the only type that enables the IN3 mode and ADC range-shift
                // controls; the supply is again limited to Vss, which is forced on.
                T2SensorType_ComboBox.Enabled = true;
                T2SensorType_Label.Enabled = true;

                T2AnalogGain_ComboBox.Enabled = true;
                T2AnalogGain_Label.Enabled = true;

                T2ZPointShift_ComboBox.Enabled = true;
                T2ZPointShift_Label.Enabled = true;

                T2Sens_label.Enabled = true;
                T2SensVdd_RadioButton.Enabled = false;
                T2SensVss_RadioButton.Enabled = true;

                IN3Mode_ComboBox.Enabled = true;
                IN3Mode_Label.Enabled = true;

                ADCRangeShiftIN3_ComboBox.Enabled = true;
                ADCRangeShiftIN3_Label.Enabled = true;

                T2SensVss_RadioButton.Checked = true;
                T2SensVdd_RadioButton.Checked = false;




            }
            else
            {
                // Any other type allows both supply sides and leaves their Checked states as they
                // were; the IN3 controls stay off.
                T2SensorType_ComboBox.Enabled = true;
                T2SensorType_Label.Enabled = true;

                T2AnalogGain_ComboBox.Enabled = true;
                T2AnalogGain_Label.Enabled = true;

                T2ZPointShift_ComboBox.Enabled = true;
                T2ZPointShift_Label.Enabled = true;

                T2Sens_label.Enabled = true;
                T2SensVdd_RadioButton.Enabled = true;
                T2SensVss_RadioButton.Enabled = true;

                IN3Mode_ComboBox.Enabled = false;
                IN3Mode_Label.Enabled = false;

                ADCRangeShiftIN3_ComboBox.Enabled = false;
                ADCRangeShiftIN3_Label.Enabled = false;
            }


        }

        /// <summary>
        /// Refreshes the T2 enables before writing the type index into positions 3 down to 2 of
        /// CFGTMP.
        /// </summary>
        private void T2SensorType_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureT2EnabledBoxes();

            this.editRegister(CFGTMP_TextBox, 3, 2, T2SensorType_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// Enabling T2 sets bit 1 of CFGCYC (T2E) and bit 6 of CFGSIF (SIFOUTT2). Disabling clears
        /// them, and all T2 controls are greyed out.
        /// </summary>
        private void EnableT2Measurement_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Reusing ConfigureT2EnabledBoxes restores the enables that match the current T2
            // sensor type, rather than enabling everything.
            if (EnableT2Measurement_CheckBox.Checked)
            {
                ConfigureT2EnabledBoxes();
            }
            else
            {
                // Unchecking greys out every T2 and IN3 control but leaves their values, and the
                // T2 field of CFGTMP, as they are.
                T2SensorType_ComboBox.Enabled = false;
                T2SensorType_Label.Enabled = false;

                T2AnalogGain_ComboBox.Enabled = false;
                T2AnalogGain_Label.Enabled = false;

                T2ZPointShift_ComboBox.Enabled = false;
                T2ZPointShift_Label.Enabled = false;

                T2Sens_label.Enabled = false;
                T2SensVdd_RadioButton.Enabled = false;
                T2SensVss_RadioButton.Enabled = false;

                IN3Mode_ComboBox.Enabled = false;
                IN3Mode_Label.Enabled = false;

                ADCRangeShiftIN3_ComboBox.Enabled = false;
                ADCRangeShiftIN3_Label.Enabled = false;
            }

            // Both register bits are written on every change, after the enables, so the two bits
            // track the checkbox together.
            editRegister(CFGCYC_TextBox, 1, EnableT2Measurement_CheckBox.Checked ? 1 : 0);
            editRegister(CFGSIF_TextBox, 6, EnableT2Measurement_CheckBox.Checked ? 1 : 0);
        }

        /// <summary>
        /// Derives the PWM and ALARM group enables from the three port-mode boxes. A group is on if
        /// either port that can feed it is in that mode, and inside it only the polarity buttons of
        /// the active port are enabled.
        /// </summary>
        private void ConfigureOutputIOConfigurationEnableBoxes()
        {
            // Example: OUT at "PWM2" and IO1 at "ALARM1" enable the PWM group with only the PWM2
            // buttons and the ALARM group with only the ALARM1 buttons; AccessWithPWM1 stays off.
            PWM_GroupBox.Enabled = ((OutputModeOUT_ComboBox.Text == "PWM2") || (PortmodeIO1_ComboBox.Text == "PWM1"));

            if (OutputModeOUT_ComboBox.Text == "PWM2")
            {
                PWM2HActive_RadioButton.Enabled = true;
                PWM2LActive_RadioButton.Enabled = true;
            }
            else
            {
                PWM2HActive_RadioButton.Enabled = false;
                PWM2LActive_RadioButton.Enabled = false;
            }

            if (PortmodeIO1_ComboBox.Text == "PWM1")
            {
                PWM1HActive_RadioButton.Enabled = true;
                PWM1LActive_RadioButton.Enabled = true;
                AccessWithPWM1_ComboBox.Enabled = true;
            }
            else
            {
                PWM1HActive_RadioButton.Enabled = false;
                PWM1LActive_RadioButton.Enabled = false;
                AccessWithPWM1_ComboBox.Enabled = false;
            }

            // IO2 and IO1 share the ALARM group the way OUT and IO1 share the PWM group. IO1's
            // text matches one mode at a time, so it can open one of the two groups but never
            // both.
            ALARM_GroupBox.Enabled = ((PortmodeIO2_ComboBox.Text == "ALARM2") || (PortmodeIO1_ComboBox.Text == "ALARM1"));

            if(PortmodeIO2_ComboBox.Text == "ALARM2")
            {
                ALARM2H_RadioButton.Enabled = true;
                ALARM2L_RadioButton.Enabled = true;

            }
            else
            {
                ALARM2H_RadioButton.Enabled = false;
                ALARM2L_RadioButton.Enabled = false;
            }

            if (PortmodeIO1_ComboBox.Text == "ALARM1")
            {
                ALARM1H_RadioButton.Enabled = true;
                ALARM1L_RadioButton.Enabled = true;

            }
            else
            {
                ALARM1H_RadioButton.Enabled = false;
                ALARM1L_RadioButton.Enabled = false;
            }


        }

        /// <summary>
        /// Order matters here. The control enables are set first, then ALARM2_CMV_RegisterChanges
        /// runs, then the selected index is written into positions 1 down to 0 of CFGOUT, and
        /// finally the Min/Max label and boxes follow the mode.
        /// </summary>
        private void OutputModeOUT_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Control enables/disables
            ConfigureOutputIOConfigurationEnableBoxes();

            //Changes to other boxes that occur due to different configurations
            ALARM2_CMV_RegisterChanges();

            //Write to EEPROM box
            this.editRegister(CFGOUT_TextBox, 1, 0, OutputModeOUT_ComboBox.SelectedIndex);

            //Update Min/Max@OUT response range and enables
            if ((OutputModeOUT_ComboBox.Text == "Voltage") || (OutputModeOUT_ComboBox.Text == "Current"))
            {
                // Both analog modes share this label and enable the range boxes for OUT.
                MinMax1_Label.Text = "Analog@OUT";
                Min1_TextBox.Enabled = true;
                Max1_TextBox.Enabled = true;
            }
            else if (OutputModeOUT_ComboBox.Text == "PWM2")
            {
                // PWM2 on OUT also uses the Min1/Max1 range boxes, under its own label.
                MinMax1_Label.Text = "PWM2@OUT";
                Min1_TextBox.Enabled = true;
                Max1_TextBox.Enabled = true;
            }
            else
            {
                // Any other OUT mode disables the range boxes and shows "disabled" in the label;
                // the boxes keep their text.
                MinMax1_Label.Text = "disabled";
                Min1_TextBox.Enabled = false;
                Max1_TextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the group enables, then writes the IO2 mode index at the single position 4 of
        /// CFGOUT. The ALARM2 threshold and delay boxes are usable only in ALARM2 mode.
        /// </summary>
        private void PortmodeIO2_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Control enables/disables
            ConfigureOutputIOConfigurationEnableBoxes();

            //Write to EEPROM box
            this.editRegister(CFGOUT_TextBox, 4, PortmodeIO2_ComboBox.SelectedIndex);

            //Disable appropriate checkboxes
            if (PortmodeIO2_ComboBox.Text == "ALARM2")
            {
                Alarm2ThresOffPerc_TextBox.Enabled = true;
                Alarm2ThresOnPerc_TextBox.Enabled = true;

                Alarm2Onms_TextBox.Enabled = true;
                Alarm2Offms_TextBox.Enabled = true;
            }
            else
            {
                Alarm2ThresOffPerc_TextBox.Enabled = false;
                Alarm2ThresOnPerc_TextBox.Enabled = false;

                Alarm2Onms_TextBox.Enabled = false;
                Alarm2Offms_TextBox.Enabled = false;
            }
        }

        /// <summary>
        /// IO1's list index is offset by one before it goes into positions 3 down to 2 of CFGOUT,
        /// so index 0 writes 1 and index 2 writes 3. Alarm1_PWM_RegisterChanges runs before that
        /// write.
        /// </summary>
        private void PortmodeIO1_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Control enables/disables
            ConfigureOutputIOConfigurationEnableBoxes();

            //Changes to other boxes that occur due to different configurations
            Alarm1_PWM_RegisterChanges();

            //Write to EEPROM box
            this.editRegister(CFGOUT_TextBox, 3, 2, PortmodeIO1_ComboBox.SelectedIndex+1);

            //Update Min/Max@OUT response range and enables
            if (PortmodeIO1_ComboBox.Text == "PWM1")
            {
                // PWM1 and ALARM1 on IO1 exclude each other here. PWM1 opens the Min2/Max2 range
                // boxes and closes the ALARM1 boxes, ALARM1 does the reverse, and any other mode
                // closes both.
                MinMax2_Label.Text = "PWM2@IO1";
                Min2_TextBox.Enabled = true;
                Max2_TextBox.Enabled = true;

                Alarm1ThresOnPerc_TextBox.Enabled = false;
                Alarm1ThresOffPerc_TextBox.Enabled = false;

                Alarm1Onms_TextBox.Enabled = false;
                Alarm1Offms_TextBox.Enabled = false;


            }
            else if (PortmodeIO1_ComboBox.Text == "ALARM1")
            {
                MinMax2_Label.Text = "disabled";
                Min2_TextBox.Enabled = false;
                Max2_TextBox.Enabled = false;

                Alarm1ThresOnPerc_TextBox.Enabled = true;
                Alarm1ThresOffPerc_TextBox.Enabled = true;

                Alarm1Onms_TextBox.Enabled = true;
                Alarm1Offms_TextBox.Enabled = true;
            }
            else
            {
                MinMax2_Label.Text = "disabled";
                Min2_TextBox.Enabled = false;
                Max2_TextBox.Enabled = false;

                Alarm1ThresOnPerc_TextBox.Enabled = false;
                Alarm1ThresOffPerc_TextBox.Enabled = false;

                Alarm1Onms_TextBox.Enabled = false;
                Alarm1Offms_TextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Copies every register box into MassCal.ZSC31050_EEPROMMAP as 16-bit values parsed from
        /// hexadecimal text. Convert.ToUInt16 with base 16 throws on text that is not hex or is
        /// above FFFF, and the caller turns any exception into a message box. Fields set before the
        /// failing box keep their new values.
        /// </summary>
        private void populateEEPROMFromTextbox()
        {
            // A blank Offset box skips the whole copy and leaves the map unchanged; the other
            // boxes get no such check.
            if (string.IsNullOrWhiteSpace(Offset_TextBox.Text))
                return;

            // Example: "1A3" parses to 419 and "FFFF" to 65535.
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
            // The signature comes from UpdateSignature, not from Signature_TextBox. It runs after
            // every field up to ADJREF is filled, and FreeMem1 and FreeMem2 are copied only after
            // it.
            MassCal.ZSC31050_EEPROMMAP.UpdateSignature();
            MassCal.ZSC31050_EEPROMMAP.FreeMem1 = Convert.ToUInt16(FreeMem1_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.FreeMem2 = Convert.ToUInt16(FreeMem2_TextBox.Text, 16);
        }

        /// <summary>
        /// Set while the boxes are filled from the map, when each box's handler would otherwise
        /// copy the boxes not yet filled back into the map.
        /// </summary>
        private bool FillingTextboxes;

        /// <summary>
        /// Shows the map's fields in the editable boxes as uppercase hex with no leading zeros.
        /// Signature_TextBox is filled here too, though populateEEPROMFromTextbox never reads it
        /// back.
        /// </summary>
        private void populateTextboxFromEEPROM()
        {
            FillingTextboxes = true;
            // Example: an Offset of 0x00A5 shows as "A5", which Convert.ToUInt16 with base 16
            // parses back to the same value.
            Offset_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Offset.ToString("X");
            Gain_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Gain.ToString("X");
            NonLinearity2ndOrder_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrder.ToString("X");
            NonLinearity3rdOrder_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity3rdOrder.ToString("X");
            TemperatureCoefficientBridgeOffset1stOrder_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset1stOrder.ToString("X");
            TemperatureCoefficientBridgeOffset2ndOrder_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset2ndOrder.ToString("X");
            TemperatureCoefficientGain1stOrder_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain1stOrder.ToString("X");
            TemperatureCoefficientGain2ndOrder_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain2ndOrder.ToString("X");
            Lmin_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Lmin.ToString("X");
            Lmax_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Lmax.ToString("X");
            OffsetTemperature1_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.OffsetTemperature1.ToString("X");
            GainTemperature1_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.GainTemperature1.ToString("X");
            NonLinearity2ndOrderTemperature1_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature1.ToString("X");
            OffsetTemperature2_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.OffsetTemperature2.ToString("X");
            GainTemperature2_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.GainTemperature2.ToString("X");
            NonLinearity2ndOrderTemperature2_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature2.ToString("X");
            Alarm1Threshold_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm1Threshold.ToString("X");
            Alarm1Hysteresis_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm1Hysteresis.ToString("X");
            Alarm1OnOffDelay_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm1OnOffDelay.ToString("X");
            Alarm2Threshold_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm2Threshold.ToString("X");
            Alarm2Hysteresis_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm2Hysteresis.ToString("X");
            Alarm2OnOffDelay_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm2OnOffDelay.ToString("X");
            CFGCYC_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGCYC.ToString("X");
            CFGSIF_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGSIF.ToString("X");
            CFGAPP_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGAPP.ToString("X");
            CFGAFE_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGAFE.ToString("X");
            CFGTMP_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGTMP.ToString("X");
            CFGOUT_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGOUT.ToString("X");
            ADJREF_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.ADJREF.ToString("X");
            Signature_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Signature.ToString("X");
            FreeMem1_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.FreeMem1.ToString("X");
            FreeMem2_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.FreeMem2.ToString("X");
            // The flag is cleared only after the last box, so it covers every assignment above.
            FillingTextboxes = false;
        }

        /// <summary>
        /// Sends the editable boxes to the device. It checks the link, parses the boxes into the
        /// map, calls MassCal.WriteEEPROM and then runs RAMRead_Button_Click. That last call is not
        /// awaited, because the handler is async void, so this method ends while the read-back is
        /// still running; the read also repeats the link check.
        /// </summary>
        private async void RAMWrite_Button_Click(object sender, EventArgs e)
        {
            //Ensure comms with target is good
            if (await MassCal.startDUTComms())
                return;

            //write form text boxes
            try
            {
                // Parsing runs inside try, so a bad box stops the handler before anything is
                // written to the device.
                populateEEPROMFromTextbox();
            }
            catch
            {
                // Any exception from the parse lands here, even when only one box is bad. The
                // message asks for 0 to FFFF because that is the range Convert.ToUInt16 accepts.
                MessageBox.Show("Enter a hex number from 0 to FFFF in each register box.", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //write to EEPROM
            if (await MassCal.WriteEEPROM())
            {
            }

            // Refresh display by reading back the EEPROM contents
            RAMRead_Button_Click(this, new EventArgs());
        }

        /// <summary>
        /// Reads the device into MassCal.ZSC31050_EEPROMMAP, then shows every field in the _Read_
        /// boxes. The editable boxes stay untouched, so entered and read-back values sit side by
        /// side. A true result from startDUTComms ends the handler before the read.
        /// </summary>
        private async void RAMRead_Button_Click(object sender, EventArgs e)
        {
            //Ensure comms with target is good
            if (await MassCal.startDUTComms())
                return;

            //read ZSC31050 EEPROM items and populate structure
            await MassCal.ReadEEPROM();

            //Display it in the boxes in form
            Offset_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Offset.ToString("X");
            // Uses the same unpadded uppercase hex as populateTextboxFromEEPROM, so equal values
            // give equal text in each pair of boxes.
            Gain_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Gain.ToString("X");
            NonLinearity2ndOrder_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrder.ToString("X");
            NonLinearity3rdOrder_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity3rdOrder.ToString("X");
            TemperatureCoefficientBridgeOffset1stOrder_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset1stOrder.ToString("X");
            TemperatureCoefficientBridgeOffset2ndOrder_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset2ndOrder.ToString("X");
            TemperatureCoefficientGain1stOrder_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain1stOrder.ToString("X");
            TemperatureCoefficientGain2ndOrder_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain2ndOrder.ToString("X");
            Lmin_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Lmin.ToString("X");
            Lmax_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Lmax.ToString("X");
            OffsetTemperature1_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.OffsetTemperature1.ToString("X");
            GainTemperature1_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.GainTemperature1.ToString("X");
            NonLinearity2ndOrderTemperature1_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature1.ToString("X");
            OffsetTemperature2_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.OffsetTemperature2.ToString("X");
            GainTemperature2_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.GainTemperature2.ToString("X");
            NonLinearity2ndOrderTemperature2_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature2.ToString("X");
            Alarm1Threshold_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm1Threshold.ToString("X");
            Alarm1Hysteresis_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm1Hysteresis.ToString("X");
            Alarm1OnOffDelay_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm1OnOffDelay.ToString("X");
            Alarm2Threshold_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm2Threshold.ToString("X");
            Alarm2Hysteresis_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm2Hysteresis.ToString("X");
            Alarm2OnOffDelay_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Alarm2OnOffDelay.ToString("X");
            CFGCYC_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGCYC.ToString("X");
            CFGSIF_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGSIF.ToString("X");
            CFGAPP_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGAPP.ToString("X");
            CFGAFE_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGAFE.ToString("X");
            CFGTMP_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGTMP.ToString("X");
            CFGOUT_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.CFGOUT.ToString("X");
            ADJREF_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.ADJREF.ToString("X");
            // The signature box shows the map's Signature as it stands after ReadEEPROM.
            Signature_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.Signature.ToString("X");
            FreeMem1_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.FreeMem1.ToString("X");
            FreeMem2_Read_TextBox.Text = MassCal.ZSC31050_EEPROMMAP.FreeMem2.ToString("X");

        }
    }
}
