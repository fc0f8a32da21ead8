/*
 * Provides a Windows Forms engineering screen for the ZSC31050 device, working through the
 * programming object it takes from the main form. Initialise must run before the form is first
 * shown, because Load uses MassCal, which only Initialise assigns. Initialise also places a
 * calibrator control form inside a panel on this screen. On load, the screen selects the device,
 * parses each hex text box on the write side into the matching field of the EEPROM map, and
 * refreshes the values derived from the controls. Changing the XZC selection writes its index back
 * into the CFGAFE register text.
 */
using System;
using System.Windows.Forms;
using FenroVio.Top_Level;

namespace FenroVio.Engineering
{
    public partial class ZSC31050_Form : Form
    {
        /// <summary>
        /// Main form reference stored by Initialise; the shown code only assigns it.
        /// </summary>
        Main MainFormControl;
        /// <summary>
        /// Programming object taken from the main form's MassCal in Initialise. It stays null until
        /// then, so every handler that uses it depends on Initialise having run first.
        /// </summary>
        PN034_ProgrammingDLL.ProgrammingDLL MassCal;
        private GroupBox BridgeSensorAdaptation;
        private ComboBox ADCOrder_ComboBox;
        private ComboBox ADCBitResolution_ComboBox;
        private ComboBox ADCRange_ComboBox;
        private ComboBox Span_ComboBox;
        private GroupBox BridgeMode_GroupBox;
        private Label label1;
        private CheckBox calcConvTime_Checkbox;
        /// <summary>
        /// Output box that goes with calcConvTime_Checkbox; Load calls calcConvTime after the
        /// EEPROM map is filled, so its result reflects the current controls.
        /// </summary>
        private TextBox calcConvTime_Textbox;
        private CheckBox enaXZC_CheckBox;
        private Button XZCNegative_Button;
        /// <summary>
        /// Its SelectedIndex, not its displayed number, is what the change handler writes into the
        /// CFGAFE register text; the displayed text is only checked against the warning limit.
        /// </summary>
        private ComboBox XZC_ComboBox;
        private Label label2;
        private ComboBox ADCRangeShiftIN3_ComboBox;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label ADCRangeShiftIN3_Label;
        private RadioButton BridgeSignalPolarityPos_RadioButton;
        private RadioButton BridgeSignalPolarityNeg_RadioButton;
        private Label label7;
        private Label label8;
        private Label label9;
        private ComboBox BridgeMode_ComboBox;
        private Label label10;
        private Label BridgeModeCurrentAdjust_label;
        private ComboBox BridgeModeCurrentAdjust_ComboBox;
        private GroupBox TemperatureSensorAdaptation_GroupBox;
        private GroupBox T1_GroupBox;
        private GroupBox groupBox1;
        private ComboBox T1SensorType_ComboBox;
        private Label label12;
        private Label label13;
        private ComboBox T1ZPointShift_ComboBox;
        private ComboBox T1AnalogGain_ComboBox;
        private Label label15;
        private Label label14;
        private RadioButton T1SensVdd_RadioButton;
        private RadioButton T1SensVss_RadioButton;
        /// <summary>
        /// Companion to Span_ComboBox; Load calls the span change handler directly, so whatever
        /// that handler derives is refreshed once without a user selection.
        /// </summary>
        private TextBox Span_TextBox;
        private ComboBox IN3Mode_ComboBox;
        private RadioButton T2SensVdd_RadioButton;
        private CheckBox EnableT2Measurement_CheckBox;
        private RadioButton T2SensVss_RadioButton;
        private ComboBox T2SensorType_ComboBox;
        private ComboBox T2ZPointShift_ComboBox;
        private Label T2SensorType_Label;
        private ComboBox T2AnalogGain_ComboBox;
        private Label T2Sens_label;
        private Label T2AnalogGain_Label;
        private Label T2ZPointShift_Label;
        private Label IN3Mode_Label;
        private GroupBox OutputIOConfiguration_GroupBox;
        private ComboBox AccessWithOUT_ComboBox;
        private ComboBox AccessWithPWM1_ComboBox;
        private ComboBox PortmodeIO1_ComboBox;
        private ComboBox PortmodeIO2_ComboBox;
        private ComboBox OutputModeOUT_ComboBox;
        private Label AccessWithPWM1_Label;
        private Label PortmodeIO1_Label;
        private Label PortmodeIO2_Label;
        private Label OutputModeOUT_Label;
        private Label AccessWithOUT_Label;
        private GroupBox PWM_GroupBox;
        private GroupBox ALARM_GroupBox;
        private ComboBox PWMResol_ComboBox;
        private ComboBox PWMClkDiv_ComboBox;
        private TextBox OscFreq_TextBox;
        private TextBox PWMFreq_TextBox;
        private Label PWMResol_Label;
        private Label OscFreq_Label;
        private Label ClkDiv_Label;
        private RadioButton PWM2LActive_RadioButton;
        private RadioButton PWM2HActive_RadioButton;
        private RadioButton PWM1LActive_RadioButton;
        private RadioButton PWM1HActive_RadioButton;
        private Label PWMFreq_Label;
        private Label label11;
        private Label label6;
        private GroupBox groupBox2;
        private Label label16;
        private GroupBox groupBox3;
        private Label label17;
        private CheckBox WinMode_CheckBox;
        private Label ALARMMode_Label;
        private Label label21;
        private Label label20;
        private Label ALARMWin_Label;
        private GroupBox groupBox4;
        private RadioButton ALARM1H_RadioButton;
        private RadioButton ALARM1L_RadioButton;
        private GroupBox groupBox5;
        private RadioButton ALARM2L_RadioButton;
        private RadioButton ALARM2H_RadioButton;
        private GroupBox ApplicationAdjust_GroupBox;
        private ComboBox CoarseVoltage_ComboBox;
        private CheckBox InternalVdd_CheckBox;
        private CheckBox VDDAReg_CheckBox;
        private Label CoarseVoltage_Label;
        private ComboBox PressMeasCycle_ComboBox;
        private ComboBox FineVoltage_ComboBox;
        private Label label19;
        private Label FineVoltage_label;
        private Label PressMeasCycle_Label;
        private GroupBox Clock_GroupBox;
        private CheckBox DisableSensorConnCheck_CheckBox;
        private CheckBox EnableCMVMeasurement_CheckBox;
        private CheckBox EnableStartUpROMTest_CheckBox;
        private CheckBox CrystalOsz_CheckBox;
        private RadioButton ClockExt_RadioButton;
        private RadioButton ClockInt_RadioButton;
        private GroupBox ChipAdjust_GroupBox;
        private ComboBox CoarseOscillator_ComboBox;
        private ComboBox BiasCurrent_ComboBox;
        private ComboBox BandgapTCAdjust_ComboBox;
        private ComboBox FineOscillator_ComboBox;
        private CheckBox VFCClkDiv_CheckBox;
        private Label label24;
        private Label label25;
        private Label label27;
        private Label label26;
        private Label label23;
        private Label label22;
        private Label label18;
        private GroupBox EEPROM_GroupBox;
        /// <summary>
        /// Text boxes named without "_Read" hold hexadecimal register words that Load parses into
        /// ZSC31050_EEPROMMAP. The "_Read" twins with the same base names are not parsed there.
        /// </summary>
        private TextBox Offset_TextBox;
        private TextBox NonLinearity2ndOrderTemperature2_TextBox;
        private TextBox TemperatureCoefficientGain2ndOrder_TextBox;
        private TextBox GainTemperature1_TextBox;
        private TextBox NonLinearity3rdOrder_TextBox;
        private TextBox OffsetTemperature2_TextBox;
        private TextBox TemperatureCoefficientBridgeOffset2ndOrder_TextBox;
        private TextBox Lmax_TextBox;
        private TextBox Gain_TextBox;
        private TextBox GainTemperature2_TextBox;
        private TextBox TemperatureCoefficientGain1stOrder_TextBox;
        private TextBox OffsetTemperature1_TextBox;
        private TextBox NonLinearity2ndOrder_TextBox;
        private TextBox NonLinearity2ndOrderTemperature1_TextBox;
        private TextBox TemperatureCoefficientBridgeOffset1stOrder_TextBox;
        private TextBox Lmin_TextBox;
        private TextBox NonLinearity2ndOrderTemperature2_Read_TextBox;
        private TextBox TemperatureCoefficientGain2ndOrder_Read_TextBox;
        private TextBox GainTemperature1_Read_TextBox;
        private TextBox NonLinearity3rdOrder_Read_TextBox;
        private TextBox OffsetTemperature2_Read_TextBox;
        private TextBox TemperatureCoefficientBridgeOffset2ndOrder_Read_TextBox;
        private TextBox Lmax_Read_TextBox;
        private TextBox Gain_Read_TextBox;
        private TextBox GainTemperature2_Read_TextBox;
        private TextBox TemperatureCoefficientGain1stOrder_Read_TextBox;
        private TextBox OffsetTemperature1_Read_TextBox;
        private TextBox NonLinearity2ndOrder_Read_TextBox;
        private TextBox NonLinearity2ndOrderTemperature1_Read_TextBox;
        private TextBox TemperatureCoefficientBridgeOffset1stOrder_Read_TextBox;
        private TextBox Lmin_Read_TextBox;
        private TextBox Offset_Read_TextBox;
        private TextBox FreeMem2_Read_TextBox;
        private TextBox FreeMem2_TextBox;
        private TextBox CFGSIF_Read_TextBox;
        private TextBox CFGSIF_TextBox;
        private TextBox CFGOUT_Read_TextBox;
        private TextBox CFGOUT_TextBox;
        private TextBox Alarm2Threshold_Read_TextBox;
        private TextBox Alarm2Threshold_TextBox;
        /// <summary>
        /// Load does not parse this box; the map's signature comes from UpdateSignature, so text
        /// typed here does not set the signature during Load.
        /// </summary>
        private TextBox Signature_Read_TextBox;
        private TextBox Signature_TextBox;
        private TextBox Alarm2OnOffDelay_Read_TextBox;
        private TextBox Alarm2OnOffDelay_TextBox;
        private TextBox CFGAFE_Read_TextBox;
        /// <summary>
        /// Load copies this text into the map once, and the XZC handler rewrites only the text. A
        /// later XZC change therefore reaches the map only when this text is parsed again.
        /// </summary>
        private TextBox CFGAFE_TextBox;
        private TextBox Alarm1Hysteresis_Read_TextBox;
        private TextBox Alarm1Hysteresis_TextBox;
        private TextBox FreeMem1_Read_TextBox;
        private TextBox FreeMem1_TextBox;
        private TextBox CFGCYC_Read_TextBox;
        private TextBox CFGCYC_TextBox;
        private TextBox CFGTMP_Read_TextBox;
        private TextBox CFGTMP_TextBox;
        private TextBox Alarm1OnOffDelay_Read_TextBox;
        private TextBox Alarm1OnOffDelay_TextBox;
        private TextBox ADJREF_Read_TextBox;
        private TextBox ADJREF_TextBox;
        private TextBox Alarm2Hysteresis_Read_TextBox;
        private TextBox Alarm2Hysteresis_TextBox;
        private TextBox CFGAPP_Read_TextBox;
        private TextBox CFGAPP_TextBox;
        private TextBox Alarm1Threshold_Read_TextBox;
        private TextBox Alarm1Threshold_TextBox;
        private Label label28;
        private Button RAMWrite_Button;
        private Label label68;
        private Label label52;
        private Label label32;
        private Label label31;
        private Label label67;
        private Label label66;
        private Label label51;
        private Label label65;
        private Label label50;
        private Label label64;
        private Label label49;
        private Label label63;
        private Label label48;
        private Label label62;
        private Label label47;
        private Label label61;
        private Label label46;
        private Label label60;
        private Label label45;
        private Label label59;
        private Label label44;
        private Label label58;
        private Label label43;
        private Label label57;
        private Label label42;
        private Label label56;
        private Label label41;
        private Label label55;
        private Label label40;
        private Label label54;
        private Label label39;
        private Label label53;
        private Label label38;
        private Label label37;
        private Label label30;
        private Label label29;
        private Button RAMRead_Button;
        private Label label81;
        private Label label75;
        private Label label80;
        private Label label74;
        private Label label79;
        private Label label73;
        private Label label78;
        private Label label77;
        private Label label72;
        private Label label71;
        private Label label70;
        private Label label69;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label76;
        private Label label84;
        private Label label83;
        private Label label82;
        private Label label87;
        private Label label86;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label85;
        private Button P2L_button;
        private Button Temp_Upp_button;
        private Button Temp_Med_button;
        private Button Temp_Low_Button;
        private Button P1L_button;
        private Button P1M_button;
        private Button P3M_button;
        private Button P4M_button;
        private Button P2M_button;
        private Button P2U_button;
        private Button P1U_button;
        private ComboBox Temp_Calib_combobox;
        private ComboBox Pressure_Calib_combobox;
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
        private Button CalcCalib_button;
        private GroupBox Calibration_GroupBox;
        private Label label98;
        private Label label97;
        private ComboBox AddTempOutput_ComboBox;
        private Label label99;
        private GroupBox ADCRng_GroupBox;
        private GroupBox AcquireRawData_GroupBox;
        private Label label100;
        private TextBox PressH_TextBox;
        private TextBox deltaRange_TextBox;
        private CheckBox RngChk_CheckBox;
        private TextBox TempH_TextBox;
        private TextBox TempL_TextBox;
        private TextBox PressL_TextBox;
        private Label label101;
        private Label label102;
        private Label label103;
        private NumericUpDown SkipCnt_NumericBox;
        private Label label105;
        private Label label104;
        private NumericUpDown AvgCnt_NumericBox;
        private GroupBox TempTarget_GroupBox;
        private TextBox TminC_TextBox;
        private Label label106;
        private RadioButton TempF_RadioButton;
        private RadioButton TempC_RadioButton;
        private TextBox TmaxPerc_TextBox;
        private TextBox TUppPerc_TextBox;
        private TextBox TMedPerc_TextBox;
        private TextBox TLowPerc_TextBox;
        private TextBox TminPerc_TextBox;
        private TextBox TmaxC_TextBox;
        private TextBox TUppC_TextBox;
        private TextBox TMedC_TextBox;
        private TextBox TLowC_TextBox;
        private Label label111;
        private Label label110;
        private Label label109;
        private Label label108;
        private Label label107;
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
        private GroupBox groupBox7;
        private Label MinMax2_Label;
        private Label MinMax1_Label;
        private Label label115;
        private Label label114;
        private TextBox Min1_TextBox;
        private TextBox Max1_TextBox;
        private Label ALARM2_Label;
        private Label ALARM1_Label;
        private Label CMVStatus_Label;
        private Label label121;
        private Label label119;
        private Label label117;
        private Label label120;
        private Label label118;
        private TextBox Alarm2ThresOffPerc_TextBox;
        private TextBox Alarm1Onms_TextBox;
        private TextBox Alarm1ThresOffPerc_TextBox;
        private Label label116;
        private TextBox CMVPercVBRN_TextBox;
        private TextBox Max2_TextBox;
        private TextBox Alarm2ThresOnPerc_TextBox;
        private TextBox Alarm1ThresOnPerc_TextBox;
        private TextBox CMVPercVBRP_TextBox;
        private TextBox Min2_TextBox;
        private Label label122;
        private TextBox Alarm2Offms_TextBox;
        private TextBox Alarm1Offms_TextBox;
        private TextBox Alarm2Onms_TextBox;
        private TextBox Ct0_box;
        private TextBox Ct1_box;
        private TextBox Ct2_box;
        private Label label125;
        private Label label124;
        private Label label123;
        private Button CMVRead_Button;
        private TextBox CMV_TextBox;
        private Button LoadConfiguration_Button;
        private Button SaveConfiguration_Button;
        private Panel MassCalPanel;
        private Button SaveReadConfiguration_Button;
        private Button CopyReadToWrite_Button;
        private Button LoadCalibrationCoefficients_Button;
        private Button SaveCalibrationCoefficients_Button;
        private Panel panel1;
        /// <summary>
        /// Created with the form itself, so the instance already exists when Initialise configures
        /// it and adds it to MassCalPanel.
        /// </summary>
        MassCalControl MassCalibratorControls = new MassCalControl();
        /// <summary>
        /// Designer container for components, filled by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; MassCal stays null here, so a caller has to call Initialise
        /// before the form is first shown, or the Load handler's first MassCal call throws.
        /// </summary>
        public ZSC31050_Form()
        {
            // Creates and lays out every designer control; the fields above are null until this
            // returns.
            InitializeComponent();
        }

        /// <summary>
        /// Wires this screen to the main form: it shares the main form's programming object,
        /// initialises the embedded calibrator control with the same main form, and hosts that
        /// control inside MassCalPanel.
        /// </summary>
        public void Initialise(Main MainForm)
        {
            MainFormControl = MainForm;
            // Both this screen and the main form now use MassCal, so a device selection made here
            // is the one the main form's object holds.
            MassCal = MainForm.MassCal;
            // The embedded control gets the same main form, so both forms on this screen work with
            // the same source of state.
            MassCalibratorControls.Initialise(MainForm);
            // A Form cannot be added to another control's Controls collection while it is
            // top-level; WinForms throws an ArgumentException, so this line must come before the
            // Add below.
            MassCalibratorControls.TopLevel = false;
            MassCalibratorControls.AutoScroll = false;
            // The calibrator form becomes a child control of the panel, so it moves and hides with
            // this screen.
            MassCalPanel.Controls.Add(MassCalibratorControls);
            // Removes the title bar and border so the embedded form looks like part of this screen
            // rather than a separate window.
            MassCalibratorControls.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // Fill docking makes it resize with MassCalPanel.
            MassCalibratorControls.Dock = DockStyle.Fill;
            // A non-top-level form starts hidden; without Show it would stay invisible inside the
            // panel.
            MassCalibratorControls.Show();
            // The chip is selected again each time the screen is shown, since other screens select theirs.
            VisibleChanged += (sender, e) => { if (Visible) MassCal.SetDevice(PN034_ProgrammingDLL.Device.ZSC31050); };
        }



        /// <summary>
        /// Runs when the form first loads. It selects the device, transfers every write-side
        /// register box into the EEPROM map in hex, then refreshes the values derived from the
        /// controls.
        /// </summary>
        private void ZSC31050_Load(object sender, EventArgs e)
        {
            // Selecting the device first puts MassCal in ZSC31050 mode before the map fields are
            // filled.
            MassCal.SetDevice(PN034_ProgrammingDLL.Device.ZSC31050);
            // Convert.ToUInt16 with base 16 reads the text as unsigned hex, for example "1A2F"
            // becomes 0x1A2F = 6703. Text that is not hex throws FormatException, and a value
            // above FFFF such as "10000" throws OverflowException, which ends Load at that field.
            MassCal.ZSC31050_EEPROMMAP.Offset = Convert.ToUInt16(Offset_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Gain = Convert.ToUInt16(Gain_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrder = Convert.ToUInt16(NonLinearity2ndOrder_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.NonLinearity3rdOrder = Convert.ToUInt16(NonLinearity3rdOrder_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset1stOrder = Convert.ToUInt16(TemperatureCoefficientBridgeOffset1stOrder_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset2ndOrder = Convert.ToUInt16(TemperatureCoefficientBridgeOffset2ndOrder_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain1stOrder = Convert.ToUInt16(TemperatureCoefficientGain1stOrder_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain2ndOrder = Convert.ToUInt16(TemperatureCoefficientGain2ndOrder_TextBox.Text, 16);
            // Lmin and Lmax are copied as raw 16-bit words like every other field; no ordering
            // between them is checked here.
            MassCal.ZSC31050_EEPROMMAP.Lmin = Convert.ToUInt16(Lmin_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Lmax = Convert.ToUInt16(Lmax_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.OffsetTemperature1 = Convert.ToUInt16(OffsetTemperature1_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.GainTemperature1 = Convert.ToUInt16(GainTemperature1_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature1 = Convert.ToUInt16(NonLinearity2ndOrderTemperature1_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.OffsetTemperature2 = Convert.ToUInt16(OffsetTemperature2_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.GainTemperature2 = Convert.ToUInt16(GainTemperature2_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrderTemperature2 = Convert.ToUInt16(NonLinearity2ndOrderTemperature2_TextBox.Text, 16);
            // Alarm threshold, hysteresis and delay words go in as raw hex like the coefficients;
            // the percentage and millisecond boxes elsewhere on the form are not used by Load.
            MassCal.ZSC31050_EEPROMMAP.Alarm1Threshold = Convert.ToUInt16(Alarm1Threshold_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Alarm1Hysteresis = Convert.ToUInt16(Alarm1Hysteresis_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Alarm1OnOffDelay = Convert.ToUInt16(Alarm1OnOffDelay_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Alarm2Threshold = Convert.ToUInt16(Alarm2Threshold_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Alarm2Hysteresis = Convert.ToUInt16(Alarm2Hysteresis_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.Alarm2OnOffDelay = Convert.ToUInt16(Alarm2OnOffDelay_TextBox.Text, 16);
            // The configuration words CFGCYC to ADJREF are parsed from their text boxes. This is
            // the point at which any register text edited by handlers such as the XZC one reaches
            // the map.
            MassCal.ZSC31050_EEPROMMAP.CFGCYC = Convert.ToUInt16(CFGCYC_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.CFGSIF = Convert.ToUInt16(CFGSIF_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.CFGAPP = Convert.ToUInt16(CFGAPP_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.CFGAFE = Convert.ToUInt16(CFGAFE_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.CFGTMP = Convert.ToUInt16(CFGTMP_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.CFGOUT = Convert.ToUInt16(CFGOUT_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.ADJREF = Convert.ToUInt16(ADJREF_TextBox.Text, 16);
            // Placed after all coefficient, alarm and configuration fields are set, so the
            // signature is computed from the values just loaded. Moving it earlier would compute
            // it from the map's previous contents.
            MassCal.ZSC31050_EEPROMMAP.UpdateSignature();
            // The two free memory words are set only after UpdateSignature has run.
            MassCal.ZSC31050_EEPROMMAP.FreeMem1 = Convert.ToUInt16(FreeMem1_TextBox.Text, 16);
            MassCal.ZSC31050_EEPROMMAP.FreeMem2 = Convert.ToUInt16(FreeMem2_TextBox.Text, 16);
            // Runs after the map is filled, so these helpers see the map's current fields along
            // with the current controls.
            calcADCRange();
            calcConvTime();
            // Calls the span handler directly with this form as sender and an empty EventArgs, so
            // its update runs once at load exactly as it would on a user selection.
            Span_ComboBox_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Handles a new XZC selection by warning about large values and then writing the selection
        /// into the CFGAFE register text.
        /// </summary>
        private void XZC_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the displayed text with the current culture; text that is not numeric throws
            // FormatException before the register is touched. The limit is 224, so 224 gives no
            // warning and any larger value does.
            if (Convert.ToDouble(XZC_ComboBox.Text) > 224)
                MessageBox.Show("XZC adjustment higher than 20 can generate temperature behaviour stability problems! Refer restrictions in datasheet", "ZSC31050", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Runs after the warning whether or not it appeared, because the message box only
            // offers OK, so a value above the limit is still written. The arguments 8 and 4 are
            // passed to editRegister as they stand, with the selected index as the value.
            editRegister(CFGAFE_TextBox, 8, 4, XZC_ComboBox.SelectedIndex);
        }
    }
}
