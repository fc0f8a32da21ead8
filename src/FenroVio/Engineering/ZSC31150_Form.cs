/*
 * Provides a Windows Forms screen for configuring a ZSC31150 chip through the ProgrammingDLL
 * object MassCal, holding each EEPROM word as hexadecimal text in a text box. Change handlers on
 * the controls turn each selection into a bit field and write it into the matching word's text box
 * through editRegister, and some also refresh derived readouts such as the clock estimate, the
 * conversion time or the XZC value list. Initialise must run before the form loads, because the
 * Load handler uses MassCal to select the device and copy every word from the text boxes into its
 * EEPROM map. The DoNotUpdate flag is shared state that, while true, stops the register edits so
 * controls can be set without rewriting the words.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using FenroVio.Properties;
using PN034_ProgrammingDLL;

namespace FenroVio.Engineering
{
    public partial class ZSC31150_Form : Form
    {
        Main MainFormControl;
        /// <summary>
        /// Taken from the main form in Initialise; all device calls and the EEPROM map go through
        /// it, so it is null, and Load would throw, until Initialise has run.
        /// </summary>
        ProgrammingDLL MassCal;
        private GroupBox BridgeSensorAdaptation;
        private TextBox Span_TextBox;
        private ComboBox XZC_ComboBox;
        private Button XZCNegative_Button;
        private TextBox calcConvTime_Textbox;
        private CheckBox ClockDivider_CheckBox;
        private CheckBox calcConvTime_Checkbox;
        private Label label2;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private ComboBox ADCOrder_ComboBox;
        private ComboBox ADCBitResolution_ComboBox;
        private ComboBox ADCRangeShift_ComboBox;
        private ComboBox Span_ComboBox;
        private GroupBox SensorMode_GroupBox;
        private RadioButton BridgeSignalPolarityPos_RadioButton;
        private ComboBox BridgeModeCurrentAdjust_ComboBox;
        private RadioButton BridgeSignalPolarityNeg_RadioButton;
        private Label label9;
        private Label label8;
        private Label BridgeModeCurrentAdjust_label;
        private Label label10;
        private Label label7;
        private ComboBox BridgeMode_ComboBox;
        private CheckBox CMSHE_CheckBox;
        private GroupBox ADCAdjust_GroupBox;
        private ComboBox ADCAdjustSeg_ComboBox;
        private Label label28;
        private TextBox ADCSegCount_TextBox;
        private Label label29;
        private GroupBox TemperatureSensor_GroupBox;
        private GroupBox DigitalFilter_GroupBox;
        private GroupBox AdjustFailsafeOscillator_GroupBox;
        private ComboBox TemperatureSensorType_ComboBox;
        private RadioButton TemperatureSensorExternal_RadioButton;
        private RadioButton TemperatureSensorInternal_RadioButton;
        private Label label6;
        private ComboBox TemperatureSensorZeroPoint_ComboBox;
        private ComboBox TemperatureSensorChannel_ComboBox;
        private Label label11;
        private TextBox DigitalFilterPdiff_TextBox;
        private TextBox DigitalFilterPavg_TextBox;
        private Label label13;
        private Label label12;
        private CheckBox EEPLock_CheckBox;
        private CheckBox Adjust_31P_CheckBox;
        private CheckBox BBoost_CheckBox;
        private ComboBox FreqAdjust_ComboBox;
        private CheckBox TS_CheckBox;
        private CheckBox LowerSSCLimit_CheckBox;
        private CheckBox disSSC_CheckBox;
        private Label label15;
        private Label label14;
        private CheckBox ResDM_CheckBox;
        private CheckBox ROM_CheckBox;
        private CheckBox SCCSSC_CheckBox;
        private CheckBox BSettl_CheckBox;
        private TextBox FreqEstim_TextBox;
        private GroupBox groupBox9;
        /// <summary>
        /// The text boxes without Read in their name hold the hex words that Load parses into the
        /// EEPROM map and that the handlers below edit bit by bit.
        /// </summary>
        private TextBox FreeRegister1_Read_TextBox;
        private TextBox FreeRegister1_TextBox;
        private TextBox Offset_Read_TextBox;
        private TextBox Offset_TextBox;
        private TextBox FreeRegister2_Read_TextBox;
        private TextBox FreeRegister2_TextBox;
        private TextBox Gain_Read_TextBox;
        private TextBox Gain_TextBox;
        private TextBox FreeRegister3_Read_TextBox;
        private TextBox FreeRegister3_TextBox;
        private Button EEPROMRead_Button;
        private Label label126;
        private Label label127;
        private TextBox NL2nd_Read_TextBox;
        private Label label128;
        private TextBox NL2nd_TextBox;
        private Label label129;
        private TextBox IDTRestricted_Read_TextBox;
        private Label label130;
        private Label label131;
        private TextBox NL3rd_Read_TextBox;
        private Label label132;
        private TextBox NL3rd_TextBox;
        private Label label133;
        private Label label134;
        private Label label135;
        private TextBox OTC1st_Read_TextBox;
        private Label label136;
        private TextBox OTC1st_TextBox;
        private Label label137;
        private Label label138;
        private Label label139;
        private TextBox OTC2nd_Read_TextBox;
        private Label label140;
        private TextBox OTC2nd_TextBox;
        private Label label141;
        private Label label142;
        private Label label143;
        private TextBox GTC1st_Read_TextBox;
        private Label label144;
        private TextBox GTC1st_TextBox;
        private TextBox GTC2nd_Read_TextBox;
        private TextBox GTC2nd_TextBox;
        private TextBox Lmin_Read_TextBox;
        private TextBox Lmin_TextBox;
        private TextBox Lmax_Read_TextBox;
        private Label label156;
        private TextBox Lmax_TextBox;
        private TextBox CMVLimit_Read_TextBox;
        private TextBox CMVLimit_TextBox;
        private TextBox CFGAFE_Read_TextBox;
        private TextBox CFGAFE_TextBox;
        private TextBox CFGAPP_Read_TextBox;
        private TextBox CFGAPP_TextBox;
        private TextBox ADJREF_Read_TextBox;
        private TextBox ADJREF_TextBox;
        private TextBox Reserved_Read_TextBox;
        private TextBox Signature_Read_TextBox;
        private TextBox Signature_TextBox;
        private Button EEPROMWrite_Button;
        private Label label158;
        private Label label159;
        private Label label160;
        private Label label161;
        private Label label164;
        private Label label166;
        private Label label168;
        private Label label170;
        private Label label172;
        private Label label174;
        private Label label176;
        private Label label178;
        private Label label180;
        private Label label182;
        private Label label184;
        private Label label186;
        private Label label187;
        private Label label188;
        private Label label189;
        private Label label190;
        private Label label191;
        private Label label192;
        private Label label193;
        private Label label194;
        private TextBox Reserved_TextBox;
        private GroupBox groupBox7;
        private Label MinMax1_Label;
        private Button CMVRead_Button;
        private Label label119;
        private Label label115;
        private Label label118;
        private TextBox CMV_TextBox;
        private TextBox CMVPercVBRN_TextBox;
        private Label label114;
        private TextBox CMVPercVBRP_TextBox;
        private TextBox Max1_TextBox;
        private TextBox Min1_TextBox;
        private GroupBox groupBox6;
        private TextBox C0_box;
        private Label C7_label;
        private TextBox C1_box;
        private Label C6_label;
        private TextBox C2_box;
        private Label C5_label;
        private TextBox C3_box;
        private Label C4_label;
        private TextBox C4_box;
        private Label C3_label;
        private TextBox C5_box;
        private Label C2_label;
        private TextBox C6_box;
        private Label C1_label;
        private TextBox C7_box;
        private Label C0_label;
        private TextBox PressH_TextBox;
        private GroupBox AcquireRawData_GroupBox;
        private NumericUpDown AvgCnt_NumericBox;
        private NumericUpDown SkipCnt_NumericBox;
        private Button P2L_button;
        private Button Temp_Upp_button;
        private Button Temp_Med_button;
        private Button Temp_Low_Button;
        private Button P1L_button;
        private Label label105;
        private Label label104;
        private Button P1M_button;
        private Button P3M_button;
        private Button P4M_button;
        private Button P2M_button;
        private Button P2U_button;
        private Button P1U_button;
        private Label Target_perc_label;
        private Label High_label;
        private Label High_Med_label;
        private Label Low_Med_label;
        private Label Low_label;
        private TextBox Low_perc_box;
        private TextBox Temp_Upp_box;
        private TextBox Temp_Med_box;
        private TextBox Temp_Low_box;
        private TextBox P2L_box;
        private TextBox P1U_box;
        private TextBox P2U_box;
        private TextBox P2M_box;
        private TextBox P4M_box;
        private TextBox P3M_box;
        private TextBox P1M_box;
        private TextBox P1L_box;
        private TextBox High_perc_box;
        private TextBox High_Med_perc_box;
        private TextBox Low_Med_perc_box;
        private GroupBox ADCRng_GroupBox;
        private TextBox deltaRange_TextBox;
        private CheckBox RngChk_CheckBox;
        private TextBox TempH_TextBox;
        private TextBox TempL_TextBox;
        private TextBox PressL_TextBox;
        private Label label101;
        private Label label103;
        private Label label100;
        private GroupBox Calibration_GroupBox;
        private ComboBox Pressure_Calib_combobox;
        private ComboBox Temp_Calib_combobox;
        private Label label98;
        private Label label97;
        private Button CalcCalib_button;
        private CheckBox CMV_CheckBox;
        private Panel MassCalPanel;
        private CheckBox DigitalOut_CheckBox;
        private Button SaveConfiguration_Button;
        private Button LoadConfiguration_Button;
        private Button SaveReadConfiguration;
        private Button CopyReadToWrite_Button;
        private Button SaveCalibrationCoefficients_Button;
        private Button LoadCalibrationCoefficients_Button;
        /// <summary>
        /// While true, both editRegister overloads and the parameterless bridge-mode handler return
        /// at once, and the bit-resolution handler leaves the segment selector alone, so controls
        /// can be changed without touching the register text.
        /// </summary>
        private bool DoNotUpdate = false;
        /// <summary>
        /// A second form created along with this one and hosted inside MassCalPanel by Initialise
        /// rather than shown as a window of its own.
        /// </summary>
        private FenroVio.Top_Level.MassCalControl MassCalibratorControls = new FenroVio.Top_Level.MassCalControl();
        private IContainer components = null;
        /// <summary>
        /// Builds the controls only; MassCal stays null until Initialise is called.
        /// </summary>
        public ZSC31150_Form()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Connects this screen to the main form's MassCal object and embeds the calibrator form;
        /// call it before the form is first shown, since ZSC31150_Load uses MassCal.
        /// </summary>
        public void Initialise(Main MainForm)
        {
            MainFormControl = MainForm;
            MassCal = MainForm.MassCal;
            MassCalibratorControls.Initialise(MainForm);

            // Attach the form to the panel and 'show' it so it wll appear
            MassCalibratorControls.TopLevel = false;
            MassCalibratorControls.AutoScroll = false;
            MassCalPanel.Controls.Add(MassCalibratorControls);
            // With no border and Dock set to Fill, the embedded form fills the panel and resizes
            // with it.
            MassCalibratorControls.FormBorderStyle = FormBorderStyle.None;
            MassCalibratorControls.Dock = DockStyle.Fill;
            MassCalibratorControls.Show();
            // The chip is selected again each time the screen is shown, since other screens select theirs.
            VisibleChanged += (sender, e) => { if (Visible) MassCal.SetDevice(Device.ZSC31150); };
        }

        /// <summary>
        /// Selects the chip, copies every write text box into the EEPROM map, then fills the
        /// derived readouts; the text boxes therefore need valid hex before the form first loads.
        /// </summary>
        private void ZSC31150_Load(object sender, EventArgs e)
        {
            MassCal.SetDevice(Device.ZSC31150);
            // Convert.ToUInt16 in base 16 accepts at most the value FFFF; empty text or non-hex
            // characters raise FormatException and a larger value raises OverflowException, which
            // stops the rest of the load.
            MassCal.ZSC31150_EEPROMMAP.Offset =  Convert.ToUInt16(Offset_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.Gain = Convert.ToUInt16(Gain_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder = Convert.ToUInt16(NL2nd_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder = Convert.ToUInt16(NL3rd_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder = Convert.ToUInt16(OTC1st_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder = Convert.ToUInt16(OTC2nd_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder = Convert.ToUInt16(GTC1st_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder = Convert.ToUInt16(GTC2nd_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.Lmin = Convert.ToUInt16(Lmin_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.Lmax = Convert.ToUInt16(Lmax_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.CMVLimits = Convert.ToUInt16(CMVLimit_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.CFGAFE = Convert.ToUInt16(CFGAFE_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.CFGAPP = Convert.ToUInt16(CFGAPP_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.ADJREF = Convert.ToUInt16(ADJREF_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.Reserved = Convert.ToUInt16(Reserved_TextBox.Text, 16);
            // The signature is recomputed after the configuration words up to Reserved are set and
            // before the three free registers are assigned.
            MassCal.ZSC31150_EEPROMMAP.UpdateSignature();
            MassCal.ZSC31150_EEPROMMAP.FreeMem1 = Convert.ToUInt16(FreeRegister1_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.FreeMem2 = Convert.ToUInt16(FreeRegister2_TextBox.Text, 16);
            MassCal.ZSC31150_EEPROMMAP.FreeMem3 = Convert.ToUInt16(FreeRegister3_TextBox.Text, 16);

            // Refreshes the readouts from the current control states; the span handler is called
            // directly so the XZC list is built and CFGAFE bits 9..6 are written even though no
            // selection changed.
            calcConvTime();
            calcADCRange();
            Span_ComboBox_SelectedIndexChanged(this,new EventArgs());
        }
        /// <summary>
        /// Replaces bits maxBit..minBit of the hex word in textBox with newValue and leaves all
        /// other bits as they were.
        /// </summary>
        private void editRegister(TextBox textBox, int maxBit,int minBit, int newValue)
        {
            if (DoNotUpdate) return;

            // The text is parsed as hex into an int, so invalid text throws here before anything
            // is changed.
            int OriginalValue = Convert.ToInt32(textBox.Text, 16);
            int tempMask = 0;
            // Builds the field mask one bit at a time from maxBit down to minBit; for maxBit 9 and
            // minBit 6 the loop runs four times and gives 0x3C0.
            for (int Count = 0; Count <= (maxBit-minBit); Count++)
            {
                tempMask = tempMask | (1 << (maxBit-Count));
            }
            OriginalValue &= ~tempMask;
            // Masking after the shift cuts off any value wider than the field, e.g. the text
            // "1234" with bits 14..10 set to 5 gives 0x0234 | 0x1400 = "1634"; a SelectedIndex of
            // -1 sets every bit of the field.
            OriginalValue |= (newValue << minBit)&tempMask;

            // The word is written back in uppercase hex with no leading zeros, so 0x00C0 becomes
            // "C0", which the Load handler still parses.
            textBox.Text = OriginalValue.ToString("X");
        }

        /// <summary>
        /// Single-bit form of editRegister; only the lowest bit of newValue survives the mask, so a
        /// newValue of 2 clears the bit.
        /// </summary>
        private void editRegister(TextBox textBox, int Bit, int newValue)
        {
            if (DoNotUpdate) return;

            int OriginalValue = Convert.ToInt32(textBox.Text, 16);
            int tempMask = 1 << Bit;
            OriginalValue &= ~tempMask;
            OriginalValue |= (newValue << Bit) & tempMask;

            textBox.Text = OriginalValue.ToString("X");
        }

        /// <summary>
        /// Returns bits maxBit..minBit of inputValue shifted down to bit 0; here the mask is built
        /// at the low end, e.g. 0x18 with bits 4..3 gives (0x18 &gt;&gt; 3) &amp; 3 = 3.
        /// </summary>
        private int readRegister(ushort inputValue, int maxBit, int minBit)
        {
            int tempMask = 0;
            for (int Count = 0; Count <= (maxBit - minBit); Count++)
            {
                tempMask = tempMask | (1 << Count);
            }
            return ((inputValue >> minBit)&tempMask);
        }

        /// <summary>
        /// Returns bit Bit of inputValue as 0 or 1.
        /// </summary>
        private int readRegister(ushort inputValue, int Bit)
        {
            return ((inputValue >> Bit) & 1);
        }

        /// <summary>
        /// Shows the value paired with the selected span, rebuilds the 32 XZC choices from that
        /// span's maximum, and writes the span's index into CFGAFE.
        /// </summary>
        private void Span_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            double maxRange=0.0;

            // The match is on the displayed text; text not listed here leaves Span_TextBox
            // unchanged and maxRange at 0, so every XZC entry reads "0.0".
            switch (Span_ComboBox.Text)
            {
                case "2":
                    Span_TextBox.Text = "420";
                    maxRange = 9.2;
                    break;
                case "3":
                    Span_TextBox.Text = "280";
                    maxRange = 8.5;
                    break;
                case "4":
                    Span_TextBox.Text = "210";
                    maxRange = 18.5;
                    break;
                case "6":
                    Span_TextBox.Text = "140";
                    maxRange = 16.9;
                    break;
                case "8":
                    Span_TextBox.Text = "105";
                    maxRange = 36.9;
                    break;
                case "12":
                    Span_TextBox.Text = "70";
                    maxRange = 33.8;
                    break;
                case "16":
                    Span_TextBox.Text = "52.5";
                    maxRange = 73.8;
                    break;
                case "24":
                    Span_TextBox.Text = "35";
                    maxRange = 67.6;
                    break;
                case "32":
                    Span_TextBox.Text = "26.25";
                    maxRange = 62.5;
                    break;
                case "50":
                    Span_TextBox.Text = "14";
                    maxRange = 276.8;
                    break;
                case "80":
                    Span_TextBox.Text = "9.333";
                    maxRange = 253.7;
                    break;
                case "100":
                    Span_TextBox.Text = "7";
                    maxRange = 230.7;
                    break;
                case "280":
                    Span_TextBox.Text = "2.8";
                    maxRange = 92.3;
                    break;
            }

            // Refresh XZC combobox
            XZC_ComboBox.Items.Clear();
            // 32 evenly spaced entries from 0 to maxRange in 31 steps, e.g. span "2" gives steps
            // of 9.2 / 31 ≈ 0.297: "0.0", "0.3", ... "9.2"; indexes 0..31 fit the five-bit XZC
            // field.
            for (int Count = 0; Count < 32; Count++)
            {
                XZC_ComboBox.Items.Add((maxRange/31*Count).ToString("F1"));
            }        
            // The index, not the text, goes into bits 9..6, so the item order in the span list is
            // the encoding; the 13 listed spans need indexes 0..12, which fit four bits.
            editRegister(CFGAFE_TextBox, 9, 6, Span_ComboBox.SelectedIndex);
        }

        /// <summary>
        /// The button label doubles as the sign state: clicking while it shows "-" sets CFGAFE bit
        /// 15 and relabels it "+", any other label clears bit 15 and relabels it "-".
        /// </summary>
        private void XZCNegative_Button_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Text == "-")
            {
                editRegister(CFGAFE_TextBox, 15,1);
                ((Button)sender).Text = "+";
            }
            else
            {
                editRegister(CFGAFE_TextBox, 15, 0);
                ((Button)sender).Text = "-";
            }
        }

        private void XZC_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The XZC index 0..31 goes into CFGAFE bits 14..10.
            editRegister(CFGAFE_TextBox, 14, 10, ((ComboBox)sender).SelectedIndex);
        }

        /// <summary>
        /// Both polarity handlers read only the positive button, so whichever one fires, CFGAPP bit
        /// 0 ends up 0 when positive is checked and 1 otherwise.
        /// </summary>
        private void BridgeSignalPolarityPos_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 0, (BridgeSignalPolarityPos_RadioButton.Checked) ? 0 : 1);
        }

        private void BridgeSignalPolarityNeg_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 0, (BridgeSignalPolarityPos_RadioButton.Checked) ? 0 : 1);
        }

        private void BridgeMode_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BridgeMode_ComboBox_SelectedIndexChanged();
        }

        /// <summary>
        /// Parameterless body shared with the event handler above, so the mode settings can be
        /// applied without an event.
        /// </summary>
        private void BridgeMode_ComboBox_SelectedIndexChanged()
        {
            if (DoNotUpdate) return;

            // Each mode sets up the temperature sensor controls and writes a seven-bit value into
            // CFGAPP bits 7..1; indexes outside 0..3 change nothing. Setting Checked or
            // SelectedIndex above can raise those controls' change events first, and the edit at
            // the end of each case then sets bits 7..1 as a whole, e.g. 0x4C shifted up one bit
            // puts 0x98 into those positions.
            switch (BridgeMode_ComboBox.SelectedIndex)
            {
                case 0:
                    BridgeModeCurrentAdjust_ComboBox.Enabled = false;
                    TemperatureSensorInternal_RadioButton.Enabled = true;
                    TemperatureSensorExternal_RadioButton.Enabled = true;
                    TemperatureSensorInternal_RadioButton.Checked = true;
                    TemperatureSensorExternal_RadioButton.Checked = false;
                    TemperatureSensorType_ComboBox.Enabled = false;
                    TemperatureSensorType_ComboBox.SelectedIndex = 0;
                    TemperatureSensorChannel_ComboBox.Enabled = true;
                    TemperatureSensorChannel_ComboBox.SelectedIndex = 2;
                    editRegister(CFGAPP_TextBox, 7, 1, 0x4C);
                    break;

                case 1:
                    BridgeModeCurrentAdjust_ComboBox.Enabled = true;
                    TemperatureSensorInternal_RadioButton.Enabled = true;
                    TemperatureSensorExternal_RadioButton.Enabled = true;
                    TemperatureSensorInternal_RadioButton.Checked = false;
                    TemperatureSensorExternal_RadioButton.Checked = true;
                    TemperatureSensorType_ComboBox.Enabled = false;
                    TemperatureSensorType_ComboBox.SelectedIndex = 2;
                    TemperatureSensorChannel_ComboBox.Enabled = false;
                    // The channel is set by text here rather than by index; "2.8" is the same text
                    // TemperatureSensorBoxSelection tests to skip writing the channel bits.
                    TemperatureSensorChannel_ComboBox.Text = "2.8";
                    editRegister(CFGAPP_TextBox, 7, 1, 6);
                    break;

                case 2:
                    BridgeModeCurrentAdjust_ComboBox.Enabled = false;
                    TemperatureSensorInternal_RadioButton.Enabled = true;
                    TemperatureSensorExternal_RadioButton.Enabled = true;
                    TemperatureSensorInternal_RadioButton.Checked = true;
                    TemperatureSensorExternal_RadioButton.Checked = false;
                    TemperatureSensorType_ComboBox.Enabled = false;
                    TemperatureSensorType_ComboBox.SelectedIndex = 0;
                    TemperatureSensorChannel_ComboBox.Enabled = true;
                    TemperatureSensorChannel_ComboBox.SelectedIndex = 2;
                    // 0x4D differs from the 0x4C of mode 0 only in the lowest field bit, which is
                    // bit 1 of the word.
                    editRegister(CFGAPP_TextBox, 7, 1, 0x4D);
                    break;

                case 3:
                    BridgeModeCurrentAdjust_ComboBox.Enabled = false;
                    TemperatureSensorInternal_RadioButton.Enabled = true;
                    TemperatureSensorExternal_RadioButton.Enabled = true;
                    TemperatureSensorInternal_RadioButton.Checked = false;
                    TemperatureSensorExternal_RadioButton.Checked = true;
                    TemperatureSensorType_ComboBox.Enabled = false;
                    TemperatureSensorType_ComboBox.SelectedIndex = 2;
                    TemperatureSensorChannel_ComboBox.Enabled = false;
                    TemperatureSensorChannel_ComboBox.Text = "2.8";
                    editRegister(CFGAPP_TextBox, 7, 1, 0x07);
                    break;
            }
        }

        /// <summary>
        /// ADJREF bits 8..6 are also written by TemperatureSensorBoxSelection for an external
        /// sensor outside modes 1 and 3, so whichever edit runs last decides the field.
        /// </summary>
        private void BridgeModeCurrentAdjust_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            editRegister(ADJREF_TextBox, 8, 6, ((ComboBox)sender).SelectedIndex);
        }

        private void CMSHE_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked sets CFGAPP bit 3, unchecked clears it.
            editRegister(CFGAPP_TextBox, 3, ((((CheckBox)sender).Checked)) ? 1 : 0);
        }

        private void ADCRangeShift_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index 0..3 goes into CFGAFE bits 4..3.
            editRegister(CFGAFE_TextBox, 4, 3, ((ComboBox)sender).SelectedIndex);
            calcADCRange();
        }

        private void ADCBitResolution_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The resolution index goes into CFGAFE bits 2..1; calcConvTime reads this combo box,
            // so the conversion time is recomputed.
            editRegister(CFGAFE_TextBox, 2, 1, ((ComboBox)sender).SelectedIndex);
            calcConvTime();

            // Segment adjustment is offered only at resolution indexes 2 and 3; below that the
            // selector is disabled and, unless DoNotUpdate is set, returned to index 0.
            if (ADCBitResolution_ComboBox.SelectedIndex >= 2)
            {
                ADCAdjustSeg_ComboBox.Enabled = true;
            }
            else
            {
                ADCAdjustSeg_ComboBox.Enabled = false;
                if (!DoNotUpdate)
                {
                    ADCAdjustSeg_ComboBox.SelectedIndex = 0;
                }
            }
            calcADCRange();
        }

        private void ADCOrder_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order index goes into CFGAFE bit 0, and calcConvTime picks its clock-count table
            // from the same combo box.
            editRegister(CFGAFE_TextBox, 0, ((ComboBox)sender).SelectedIndex);
            calcConvTime();
        }

        private void ClockDivider_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // CFGAFE bit 5; when checked, calcConvTime halves the clock value before working out
            // the conversion time.
            editRegister(CFGAFE_TextBox, 5, (((((CheckBox)sender).Checked)) ? 1 : 0));
            calcConvTime();
        }

        /// <summary>
        /// Estimates a clock value from the frequency-adjust index, shows it in FreqEstim_TextBox,
        /// and, when the conversion-time box is checked, shows clocksPerConversion divided by that
        /// clock value, times 0.002.
        /// </summary>
        private void calcConvTime()
        {
            double result = 3;

            // The value is 3 + 3 × factor, where factor falls from 0.767 at index 0 to -0.538 at
            // index 31: index 0 gives 5.301, index 18 gives 3.000 and index 31 gives 1.386. With
            // no selection (-1) no case matches and the estimate is 6.000.
            switch (FreqAdjust_ComboBox.SelectedIndex)
            {
                case 0:
                    result *= 0.767; break;
                case 1:
                    result *= 0.724; break;
                case 2:
                    result *= 0.682; break;
                case 3:
                    result *= 0.639; break;
                case 4:
                    result *= 0.596; break;
                case 5:
                    result *= 0.554; break;
                case 6:
                    result *= 0.511; break;
                case 7:
                    result *= 0.469; break;
                case 8:
                    result *= 0.426; break;
                case 9:
                    result *= 0.383; break;
                case 10:
                    result *= 0.341; break;
                case 11:
                    result *= 0.298; break;
                case 12:
                    result *= 0.256; break;
                case 13:
                    result *= 0.213; break;
                case 14:
                    result *= 0.17; break;
                case 15:
                    result *= 0.128; break;
                case 16:
                    result *= 0.085; break;
                case 17:
                    result *= 0.043; break;
                
                case 18:
                    result *= 0; break;

                case 19:
                    result *= -0.042; break;
                case 20:
                    result *= -0.083; break;
                case 21:
                    result *= -0.124; break;
                case 22:
                    result *= -0.166; break;
                case 23:
                    result *= -0.207; break;
                case 24:
                    result *= -0.248; break;
                case 25:
                    result *= -0.29; break;
                case 26:
                    result *= -0.331; break;
                case 27:
                    result *= -0.372; break;
                case 28:
                    result *= -0.414; break;
                case 29:
                    result *= -0.456; break;
                case 30:
                    result *= -0.497; break;
                case 31:
                    result *= -0.538; break;
            }
            result += 3;
            FreqEstim_TextBox.Text = result.ToString("F3");

            // The halving comes after the display, so FreqEstim_TextBox always shows the undivided
            // value; with the divider, 5.301 becomes 2.6505 for the time calculation.
            if (ClockDivider_CheckBox.Checked) result /= 2;

            double clocksPerConversion = 0;

            // When unchecked, calcConvTime_Textbox keeps whatever text it last had.
            if (calcConvTime_Checkbox.Checked)
            {
                // At order index 0 the clock count is 32 × 16 × (2^n + 1) for n = 4..7, roughly
                // doubling at each resolution step; other orders use 32 × 8, 12, 16 or 24.
                if (ADCOrder_ComboBox.SelectedIndex == 0)
                {
                    switch (ADCBitResolution_ComboBox.SelectedIndex)
                    {
                        case 0:
                            clocksPerConversion = 32 * 16 * 17;//8704
                            break;
                        case 1:
                            clocksPerConversion = 32 * 16 * 33;//16896
                            break;
                        case 2:
                            clocksPerConversion = 32 * 16 * 65;//33280
                            break;
                        case 3:
                            clocksPerConversion = 32 * 16 * 129;//66048
                            break;
                    }
                }
                else
                {
                    switch (ADCBitResolution_ComboBox.SelectedIndex)
                    {
                        case 0:
                            clocksPerConversion = 32 * 8;//256
                            break;
                        case 1:
                            clocksPerConversion = 32 * 12;//384
                            break;
                        case 2:
                            clocksPerConversion = 32 * 16;//512
                            break;
                        case 3:
                            clocksPerConversion = 32 * 24;//768
                            break;
                    }
                }
                // Example: frequency index 0, no divider, order 0 and resolution 0 give 8704 /
                // 5.301 × 0.002 ≈ "3.284"; a resolution index outside 0..3 leaves the count at 0
                // and shows "0.000".
                calcConvTime_Textbox.Text = ((clocksPerConversion/ result) *0.002).ToString("F3");

            }
        }

        private void FreqAdjust_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order of these two calls does not matter, since calcConvTime reads the combo box
            // rather than the register; the index 0..31 fills ADJREF bits 4..0.
            calcConvTime();
            editRegister(ADJREF_TextBox, 4, 0, ((ComboBox)sender).SelectedIndex);
        }

        private void calcConvTime_Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            calcConvTime();
        }

        private void ADCAdjustSeg_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            editRegister(CFGAPP_TextBox, 15, 13, ((ComboBox)sender).SelectedIndex);
            // CFGAPP bits 15..13 take the segment index, and the displayed count is 8192 per step,
            // e.g. index 3 shows "24576".
            ADCSegCount_TextBox.Text = (8192*ADCAdjustSeg_ComboBox.SelectedIndex).ToString();
        }

        /// <summary>
        /// CFGAPP bit 4 is 1 for the internal sensor. Bit 5 is written with the sensor-type index
        /// and only its lowest bit counts, so type index 2 clears it; in bridge modes 1 and 3, or
        /// with the internal sensor, bit 5 is then overwritten from the zero-point index, otherwise
        /// the zero-point index goes into ADJREF bits 8..6 instead.
        /// </summary>
        private void TemperatureSensorBoxSelection()
        {
            editRegister(CFGAPP_TextBox, 4, TemperatureSensorInternal_RadioButton.Checked ? 1 : 0);
            editRegister(CFGAPP_TextBox, 5, TemperatureSensorType_ComboBox.SelectedIndex);
            if ((BridgeMode_ComboBox.SelectedIndex == 1) || (BridgeMode_ComboBox.SelectedIndex == 3) || TemperatureSensorInternal_RadioButton.Checked)
            {
                editRegister(CFGAPP_TextBox, 5, TemperatureSensorZeroPoint_ComboBox.SelectedIndex);
            }
            else
            {
                editRegister(ADJREF_TextBox, 8, 6, TemperatureSensorZeroPoint_ComboBox.SelectedIndex);
            }

            // Unless the channel text is "2.8", the channel index goes into CFGAPP bits 7..6, e.g.
            // index 2 sets bit 7 and clears bit 6; these bits lie inside the 7..1 field the
            // bridge-mode handler writes.
            if (TemperatureSensorChannel_ComboBox.Text != "2.8")
            {
                editRegister(CFGAPP_TextBox, 7, 6, TemperatureSensorChannel_ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Event wrapper; the work is done in the parameterless overload, as with the bridge-mode
        /// pair.
        /// </summary>
        private void TemperatureSensorInternal_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            TemperatureSensorInternal_RadioButton_CheckedChanged();
        }
    }
}
