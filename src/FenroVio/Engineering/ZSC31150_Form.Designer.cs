using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace FenroVio.Engineering
{
    public partial class ZSC31150_Form : Form
    {
        /// <summary>
        /// Designer-built layout; each event handler is wired here, so renaming a handler means
        /// changing its subscription too. Both external and internal temperature radio buttons
        /// share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            BridgeSensorAdaptation = new System.Windows.Forms.GroupBox();
            Span_TextBox = new System.Windows.Forms.TextBox();
            XZC_ComboBox = new System.Windows.Forms.ComboBox();
            XZCNegative_Button = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            Span_ComboBox = new System.Windows.Forms.ComboBox();
            SensorMode_GroupBox = new System.Windows.Forms.GroupBox();
            CMSHE_CheckBox = new System.Windows.Forms.CheckBox();
            BridgeModeCurrentAdjust_label = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            BridgeModeCurrentAdjust_ComboBox = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            BridgeSignalPolarityPos_RadioButton = new System.Windows.Forms.RadioButton();
            label9 = new System.Windows.Forms.Label();
            BridgeSignalPolarityNeg_RadioButton = new System.Windows.Forms.RadioButton();
            label10 = new System.Windows.Forms.Label();
            BridgeMode_ComboBox = new System.Windows.Forms.ComboBox();
            calcConvTime_Textbox = new System.Windows.Forms.TextBox();
            ClockDivider_CheckBox = new System.Windows.Forms.CheckBox();
            calcConvTime_Checkbox = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            ADCOrder_ComboBox = new System.Windows.Forms.ComboBox();
            ADCBitResolution_ComboBox = new System.Windows.Forms.ComboBox();
            ADCRangeShift_ComboBox = new System.Windows.Forms.ComboBox();
            ADCAdjust_GroupBox = new System.Windows.Forms.GroupBox();
            ADCSegCount_TextBox = new System.Windows.Forms.TextBox();
            ADCAdjustSeg_ComboBox = new System.Windows.Forms.ComboBox();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            TemperatureSensor_GroupBox = new System.Windows.Forms.GroupBox();
            TemperatureSensorZeroPoint_ComboBox = new System.Windows.Forms.ComboBox();
            TemperatureSensorChannel_ComboBox = new System.Windows.Forms.ComboBox();
            TemperatureSensorType_ComboBox = new System.Windows.Forms.ComboBox();
            TemperatureSensorExternal_RadioButton = new System.Windows.Forms.RadioButton();
            TemperatureSensorInternal_RadioButton = new System.Windows.Forms.RadioButton();
            label11 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            DigitalFilter_GroupBox = new System.Windows.Forms.GroupBox();
            DigitalFilterPdiff_TextBox = new System.Windows.Forms.TextBox();
            DigitalFilterPavg_TextBox = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            AdjustFailsafeOscillator_GroupBox = new System.Windows.Forms.GroupBox();
            FreqEstim_TextBox = new System.Windows.Forms.TextBox();
            FreqAdjust_ComboBox = new System.Windows.Forms.ComboBox();
            TS_CheckBox = new System.Windows.Forms.CheckBox();
            LowerSSCLimit_CheckBox = new System.Windows.Forms.CheckBox();
            disSSC_CheckBox = new System.Windows.Forms.CheckBox();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            ResDM_CheckBox = new System.Windows.Forms.CheckBox();
            EEPLock_CheckBox = new System.Windows.Forms.CheckBox();
            ROM_CheckBox = new System.Windows.Forms.CheckBox();
            Adjust_31P_CheckBox = new System.Windows.Forms.CheckBox();
            SCCSSC_CheckBox = new System.Windows.Forms.CheckBox();
            BSettl_CheckBox = new System.Windows.Forms.CheckBox();
            BBoost_CheckBox = new System.Windows.Forms.CheckBox();
            groupBox9 = new System.Windows.Forms.GroupBox();
            CopyReadToWrite_Button = new System.Windows.Forms.Button();
            FreeRegister1_Read_TextBox = new System.Windows.Forms.TextBox();
            LoadConfiguration_Button = new System.Windows.Forms.Button();
            SaveReadConfiguration = new System.Windows.Forms.Button();
            FreeRegister1_TextBox = new System.Windows.Forms.TextBox();
            SaveConfiguration_Button = new System.Windows.Forms.Button();
            Offset_Read_TextBox = new System.Windows.Forms.TextBox();
            Offset_TextBox = new System.Windows.Forms.TextBox();
            FreeRegister2_Read_TextBox = new System.Windows.Forms.TextBox();
            FreeRegister2_TextBox = new System.Windows.Forms.TextBox();
            Gain_Read_TextBox = new System.Windows.Forms.TextBox();
            Gain_TextBox = new System.Windows.Forms.TextBox();
            FreeRegister3_Read_TextBox = new System.Windows.Forms.TextBox();
            FreeRegister3_TextBox = new System.Windows.Forms.TextBox();
            EEPROMRead_Button = new System.Windows.Forms.Button();
            label126 = new System.Windows.Forms.Label();
            label127 = new System.Windows.Forms.Label();
            NL2nd_Read_TextBox = new System.Windows.Forms.TextBox();
            EEPROMWrite_Button = new System.Windows.Forms.Button();
            label128 = new System.Windows.Forms.Label();
            NL2nd_TextBox = new System.Windows.Forms.TextBox();
            label129 = new System.Windows.Forms.Label();
            IDTRestricted_Read_TextBox = new System.Windows.Forms.TextBox();
            label130 = new System.Windows.Forms.Label();
            label131 = new System.Windows.Forms.Label();
            NL3rd_Read_TextBox = new System.Windows.Forms.TextBox();
            label132 = new System.Windows.Forms.Label();
            NL3rd_TextBox = new System.Windows.Forms.TextBox();
            label133 = new System.Windows.Forms.Label();
            label134 = new System.Windows.Forms.Label();
            label135 = new System.Windows.Forms.Label();
            OTC1st_Read_TextBox = new System.Windows.Forms.TextBox();
            label136 = new System.Windows.Forms.Label();
            OTC1st_TextBox = new System.Windows.Forms.TextBox();
            label137 = new System.Windows.Forms.Label();
            label138 = new System.Windows.Forms.Label();
            label139 = new System.Windows.Forms.Label();
            OTC2nd_Read_TextBox = new System.Windows.Forms.TextBox();
            label140 = new System.Windows.Forms.Label();
            OTC2nd_TextBox = new System.Windows.Forms.TextBox();
            label141 = new System.Windows.Forms.Label();
            label142 = new System.Windows.Forms.Label();
            label143 = new System.Windows.Forms.Label();
            GTC1st_Read_TextBox = new System.Windows.Forms.TextBox();
            label144 = new System.Windows.Forms.Label();
            GTC1st_TextBox = new System.Windows.Forms.TextBox();
            GTC2nd_Read_TextBox = new System.Windows.Forms.TextBox();
            GTC2nd_TextBox = new System.Windows.Forms.TextBox();
            Lmin_Read_TextBox = new System.Windows.Forms.TextBox();
            Lmin_TextBox = new System.Windows.Forms.TextBox();
            Lmax_Read_TextBox = new System.Windows.Forms.TextBox();
            label156 = new System.Windows.Forms.Label();
            Lmax_TextBox = new System.Windows.Forms.TextBox();
            CMVLimit_Read_TextBox = new System.Windows.Forms.TextBox();
            CMVLimit_TextBox = new System.Windows.Forms.TextBox();
            CFGAFE_Read_TextBox = new System.Windows.Forms.TextBox();
            CFGAFE_TextBox = new System.Windows.Forms.TextBox();
            CFGAPP_Read_TextBox = new System.Windows.Forms.TextBox();
            CFGAPP_TextBox = new System.Windows.Forms.TextBox();
            ADJREF_Read_TextBox = new System.Windows.Forms.TextBox();
            ADJREF_TextBox = new System.Windows.Forms.TextBox();
            Reserved_TextBox = new System.Windows.Forms.TextBox();
            Reserved_Read_TextBox = new System.Windows.Forms.TextBox();
            Signature_Read_TextBox = new System.Windows.Forms.TextBox();
            Signature_TextBox = new System.Windows.Forms.TextBox();
            label158 = new System.Windows.Forms.Label();
            label159 = new System.Windows.Forms.Label();
            label160 = new System.Windows.Forms.Label();
            label161 = new System.Windows.Forms.Label();
            label164 = new System.Windows.Forms.Label();
            label166 = new System.Windows.Forms.Label();
            label168 = new System.Windows.Forms.Label();
            label170 = new System.Windows.Forms.Label();
            label172 = new System.Windows.Forms.Label();
            label174 = new System.Windows.Forms.Label();
            label176 = new System.Windows.Forms.Label();
            label178 = new System.Windows.Forms.Label();
            label180 = new System.Windows.Forms.Label();
            label182 = new System.Windows.Forms.Label();
            label184 = new System.Windows.Forms.Label();
            label186 = new System.Windows.Forms.Label();
            label187 = new System.Windows.Forms.Label();
            label188 = new System.Windows.Forms.Label();
            label189 = new System.Windows.Forms.Label();
            label190 = new System.Windows.Forms.Label();
            label191 = new System.Windows.Forms.Label();
            label192 = new System.Windows.Forms.Label();
            label193 = new System.Windows.Forms.Label();
            label194 = new System.Windows.Forms.Label();
            groupBox7 = new System.Windows.Forms.GroupBox();
            DigitalOut_CheckBox = new System.Windows.Forms.CheckBox();
            CMV_CheckBox = new System.Windows.Forms.CheckBox();
            MinMax1_Label = new System.Windows.Forms.Label();
            CMVRead_Button = new System.Windows.Forms.Button();
            label119 = new System.Windows.Forms.Label();
            label115 = new System.Windows.Forms.Label();
            label118 = new System.Windows.Forms.Label();
            CMV_TextBox = new System.Windows.Forms.TextBox();
            CMVPercVBRN_TextBox = new System.Windows.Forms.TextBox();
            label114 = new System.Windows.Forms.Label();
            CMVPercVBRP_TextBox = new System.Windows.Forms.TextBox();
            Max1_TextBox = new System.Windows.Forms.TextBox();
            Min1_TextBox = new System.Windows.Forms.TextBox();
            groupBox6 = new System.Windows.Forms.GroupBox();
            C0_box = new System.Windows.Forms.TextBox();
            C7_label = new System.Windows.Forms.Label();
            C1_box = new System.Windows.Forms.TextBox();
            C6_label = new System.Windows.Forms.Label();
            C2_box = new System.Windows.Forms.TextBox();
            C5_label = new System.Windows.Forms.Label();
            C3_box = new System.Windows.Forms.TextBox();
            C4_label = new System.Windows.Forms.Label();
            CalcCalib_button = new System.Windows.Forms.Button();
            C4_box = new System.Windows.Forms.TextBox();
            C3_label = new System.Windows.Forms.Label();
            C5_box = new System.Windows.Forms.TextBox();
            C2_label = new System.Windows.Forms.Label();
            C6_box = new System.Windows.Forms.TextBox();
            C1_label = new System.Windows.Forms.Label();
            C7_box = new System.Windows.Forms.TextBox();
            C0_label = new System.Windows.Forms.Label();
            PressH_TextBox = new System.Windows.Forms.TextBox();
            AcquireRawData_GroupBox = new System.Windows.Forms.GroupBox();
            AvgCnt_NumericBox = new System.Windows.Forms.NumericUpDown();
            SkipCnt_NumericBox = new System.Windows.Forms.NumericUpDown();
            P2L_button = new System.Windows.Forms.Button();
            Temp_Upp_button = new System.Windows.Forms.Button();
            Temp_Med_button = new System.Windows.Forms.Button();
            Temp_Low_Button = new System.Windows.Forms.Button();
            P1L_button = new System.Windows.Forms.Button();
            label105 = new System.Windows.Forms.Label();
            label104 = new System.Windows.Forms.Label();
            P1M_button = new System.Windows.Forms.Button();
            P3M_button = new System.Windows.Forms.Button();
            P4M_button = new System.Windows.Forms.Button();
            P2M_button = new System.Windows.Forms.Button();
            P2U_button = new System.Windows.Forms.Button();
            P1U_button = new System.Windows.Forms.Button();
            Target_perc_label = new System.Windows.Forms.Label();
            High_label = new System.Windows.Forms.Label();
            High_Med_label = new System.Windows.Forms.Label();
            Low_Med_label = new System.Windows.Forms.Label();
            Low_label = new System.Windows.Forms.Label();
            Low_perc_box = new System.Windows.Forms.TextBox();
            Temp_Upp_box = new System.Windows.Forms.TextBox();
            Temp_Med_box = new System.Windows.Forms.TextBox();
            Temp_Low_box = new System.Windows.Forms.TextBox();
            P2L_box = new System.Windows.Forms.TextBox();
            P1U_box = new System.Windows.Forms.TextBox();
            P2U_box = new System.Windows.Forms.TextBox();
            P2M_box = new System.Windows.Forms.TextBox();
            P4M_box = new System.Windows.Forms.TextBox();
            P3M_box = new System.Windows.Forms.TextBox();
            P1M_box = new System.Windows.Forms.TextBox();
            P1L_box = new System.Windows.Forms.TextBox();
            High_perc_box = new System.Windows.Forms.TextBox();
            High_Med_perc_box = new System.Windows.Forms.TextBox();
            Low_Med_perc_box = new System.Windows.Forms.TextBox();
            ADCRng_GroupBox = new System.Windows.Forms.GroupBox();
            deltaRange_TextBox = new System.Windows.Forms.TextBox();
            RngChk_CheckBox = new System.Windows.Forms.CheckBox();
            TempH_TextBox = new System.Windows.Forms.TextBox();
            TempL_TextBox = new System.Windows.Forms.TextBox();
            PressL_TextBox = new System.Windows.Forms.TextBox();
            label101 = new System.Windows.Forms.Label();
            label103 = new System.Windows.Forms.Label();
            label100 = new System.Windows.Forms.Label();
            Calibration_GroupBox = new System.Windows.Forms.GroupBox();
            Pressure_Calib_combobox = new System.Windows.Forms.ComboBox();
            Temp_Calib_combobox = new System.Windows.Forms.ComboBox();
            label98 = new System.Windows.Forms.Label();
            label97 = new System.Windows.Forms.Label();
            MassCalPanel = new System.Windows.Forms.Panel();
            SaveCalibrationCoefficients_Button = new System.Windows.Forms.Button();
            LoadCalibrationCoefficients_Button = new System.Windows.Forms.Button();
            BridgeSensorAdaptation.SuspendLayout();
            SensorMode_GroupBox.SuspendLayout();
            ADCAdjust_GroupBox.SuspendLayout();
            TemperatureSensor_GroupBox.SuspendLayout();
            DigitalFilter_GroupBox.SuspendLayout();
            AdjustFailsafeOscillator_GroupBox.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            AcquireRawData_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AvgCnt_NumericBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SkipCnt_NumericBox).BeginInit();
            ADCRng_GroupBox.SuspendLayout();
            Calibration_GroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // BridgeSensorAdaptation
            // 
            BridgeSensorAdaptation.BackColor = System.Drawing.Color.FromArgb(((int)((byte)255)), ((int)((byte)128)), ((int)((byte)128)));
            BridgeSensorAdaptation.Controls.Add(Span_TextBox);
            BridgeSensorAdaptation.Controls.Add(XZC_ComboBox);
            BridgeSensorAdaptation.Controls.Add(XZCNegative_Button);
            BridgeSensorAdaptation.Controls.Add(label2);
            BridgeSensorAdaptation.Controls.Add(label1);
            BridgeSensorAdaptation.Controls.Add(Span_ComboBox);
            BridgeSensorAdaptation.Controls.Add(SensorMode_GroupBox);
            BridgeSensorAdaptation.ForeColor = System.Drawing.SystemColors.ControlText;
            BridgeSensorAdaptation.Location = new System.Drawing.Point(320, 12);
            BridgeSensorAdaptation.Name = "BridgeSensorAdaptation";
            BridgeSensorAdaptation.Size = new System.Drawing.Size(168, 198);
            BridgeSensorAdaptation.TabIndex = 4;
            BridgeSensorAdaptation.TabStop = false;
            BridgeSensorAdaptation.Text = "Sensor Adaptation";
            // 
            // Span_TextBox
            // 
            Span_TextBox.Enabled = false;
            Span_TextBox.Location = new System.Drawing.Point(125, 20);
            Span_TextBox.Name = "Span_TextBox";
            Span_TextBox.Size = new System.Drawing.Size(37, 20);
            Span_TextBox.TabIndex = 12;
            Span_TextBox.Text = "35";
            // 
            // XZC_ComboBox
            // 
            XZC_ComboBox.FormattingEnabled = true;
            XZC_ComboBox.Items.AddRange(new object[] { "0.0", "2.2", "4.4", "6.5", "8.7", "10.9", "13.1", "15.3", "17.5", "19.6", "21.8", "24.0", "26.2", "28.4", "30.6", "32.7", "34.9", "37.1", "39.3", "41.5", "43.6", "45.8", "48.0", "50.2", "52.4", "54.6", "56.7", "58.9", "61.1", "63.3", "65.5", "67.6" });
            XZC_ComboBox.Location = new System.Drawing.Point(113, 47);
            XZC_ComboBox.Name = "XZC_ComboBox";
            XZC_ComboBox.Size = new System.Drawing.Size(51, 21);
            XZC_ComboBox.TabIndex = 2;
            XZC_ComboBox.Text = "0.0";
            XZC_ComboBox.SelectedIndexChanged += XZC_ComboBox_SelectedIndexChanged;
            // 
            // XZCNegative_Button
            // 
            XZCNegative_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            XZCNegative_Button.Location = new System.Drawing.Point(84, 45);
            XZCNegative_Button.Name = "XZCNegative_Button";
            XZCNegative_Button.Size = new System.Drawing.Size(23, 23);
            XZCNegative_Button.TabIndex = 3;
            XZCNegative_Button.Text = "-";
            XZCNegative_Button.UseVisualStyleBackColor = true;
            XZCNegative_Button.Click += XZCNegative_Button_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 51);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(98, 13);
            label2.TabIndex = 7;
            label2.Text = "XZC Adjust [mv/V]:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(58, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(68, 13);
            label1.TabIndex = 7;
            label1.Text = "Span [mV/V]";
            // 
            // Span_ComboBox
            // 
            Span_ComboBox.FormattingEnabled = true;
            Span_ComboBox.Items.AddRange(new object[] { "2", "3", "4", "6", "8", "12", "16", "24", "32", "50", "80", "100", "280" });
            Span_ComboBox.Location = new System.Drawing.Point(6, 19);
            Span_ComboBox.Name = "Span_ComboBox";
            Span_ComboBox.Size = new System.Drawing.Size(46, 21);
            Span_ComboBox.TabIndex = 1;
            Span_ComboBox.Text = "24";
            Span_ComboBox.SelectedIndexChanged += Span_ComboBox_SelectedIndexChanged;
            // 
            // SensorMode_GroupBox
            // 
            SensorMode_GroupBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)255)), ((int)((byte)128)), ((int)((byte)128)));
            SensorMode_GroupBox.Controls.Add(CMSHE_CheckBox);
            SensorMode_GroupBox.Controls.Add(BridgeModeCurrentAdjust_label);
            SensorMode_GroupBox.Controls.Add(label7);
            SensorMode_GroupBox.Controls.Add(BridgeModeCurrentAdjust_ComboBox);
            SensorMode_GroupBox.Controls.Add(label8);
            SensorMode_GroupBox.Controls.Add(BridgeSignalPolarityPos_RadioButton);
            SensorMode_GroupBox.Controls.Add(label9);
            SensorMode_GroupBox.Controls.Add(BridgeSignalPolarityNeg_RadioButton);
            SensorMode_GroupBox.Controls.Add(label10);
            SensorMode_GroupBox.Controls.Add(BridgeMode_ComboBox);
            SensorMode_GroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            SensorMode_GroupBox.Location = new System.Drawing.Point(0, 76);
            SensorMode_GroupBox.Name = "SensorMode_GroupBox";
            SensorMode_GroupBox.Size = new System.Drawing.Size(168, 122);
            SensorMode_GroupBox.TabIndex = 0;
            SensorMode_GroupBox.TabStop = false;
            SensorMode_GroupBox.Text = "Sensor Mode";
            // 
            // CMSHE_CheckBox
            // 
            CMSHE_CheckBox.AutoSize = true;
            CMSHE_CheckBox.Location = new System.Drawing.Point(100, 70);
            CMSHE_CheckBox.Name = "CMSHE_CheckBox";
            CMSHE_CheckBox.Size = new System.Drawing.Size(64, 17);
            CMSHE_CheckBox.TabIndex = 11;
            CMSHE_CheckBox.Text = "CMSHE";
            CMSHE_CheckBox.UseVisualStyleBackColor = true;
            CMSHE_CheckBox.CheckedChanged += CMSHE_CheckBox_CheckedChanged;
            // 
            // BridgeModeCurrentAdjust_label
            // 
            BridgeModeCurrentAdjust_label.AutoSize = true;
            BridgeModeCurrentAdjust_label.Enabled = false;
            BridgeModeCurrentAdjust_label.Location = new System.Drawing.Point(4, 71);
            BridgeModeCurrentAdjust_label.Name = "BridgeModeCurrentAdjust_label";
            BridgeModeCurrentAdjust_label.Size = new System.Drawing.Size(41, 13);
            BridgeModeCurrentAdjust_label.TabIndex = 7;
            BridgeModeCurrentAdjust_label.Text = "CurrAdj";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(49, 19);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(70, 13);
            label7.TabIndex = 7;
            label7.Text = "SignalPolarity";
            // 
            // BridgeModeCurrentAdjust_ComboBox
            // 
            BridgeModeCurrentAdjust_ComboBox.Enabled = false;
            BridgeModeCurrentAdjust_ComboBox.FormattingEnabled = true;
            BridgeModeCurrentAdjust_ComboBox.Items.AddRange(new object[] { "-25.0%", "-18.75%", "-12.5%", "-6.25%", "0.0%", "6.25%", "12.5%", "18.75%" });
            BridgeModeCurrentAdjust_ComboBox.Location = new System.Drawing.Point(47, 67);
            BridgeModeCurrentAdjust_ComboBox.Name = "BridgeModeCurrentAdjust_ComboBox";
            BridgeModeCurrentAdjust_ComboBox.Size = new System.Drawing.Size(49, 21);
            BridgeModeCurrentAdjust_ComboBox.TabIndex = 3;
            BridgeModeCurrentAdjust_ComboBox.Text = "0.0%";
            BridgeModeCurrentAdjust_ComboBox.SelectedIndexChanged += BridgeModeCurrentAdjust_ComboBox_SelectedIndexChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            label8.Location = new System.Drawing.Point(15, 17);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(16, 17);
            label8.TabIndex = 0;
            label8.Text = "+";
            // 
            // BridgeSignalPolarityPos_RadioButton
            // 
            BridgeSignalPolarityPos_RadioButton.AutoSize = true;
            BridgeSignalPolarityPos_RadioButton.Checked = true;
            BridgeSignalPolarityPos_RadioButton.Location = new System.Drawing.Point(33, 19);
            BridgeSignalPolarityPos_RadioButton.Name = "BridgeSignalPolarityPos_RadioButton";
            BridgeSignalPolarityPos_RadioButton.Size = new System.Drawing.Size(14, 13);
            BridgeSignalPolarityPos_RadioButton.TabIndex = 8;
            BridgeSignalPolarityPos_RadioButton.TabStop = true;
            BridgeSignalPolarityPos_RadioButton.UseVisualStyleBackColor = true;
            BridgeSignalPolarityPos_RadioButton.CheckedChanged += BridgeSignalPolarityPos_RadioButton_CheckedChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            label9.Location = new System.Drawing.Point(137, 17);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(13, 17);
            label9.TabIndex = 1;
            label9.Text = "-";
            // 
            // BridgeSignalPolarityNeg_RadioButton
            // 
            BridgeSignalPolarityNeg_RadioButton.AutoSize = true;
            BridgeSignalPolarityNeg_RadioButton.Location = new System.Drawing.Point(121, 19);
            BridgeSignalPolarityNeg_RadioButton.Name = "BridgeSignalPolarityNeg_RadioButton";
            BridgeSignalPolarityNeg_RadioButton.Size = new System.Drawing.Size(14, 13);
            BridgeSignalPolarityNeg_RadioButton.TabIndex = 8;
            BridgeSignalPolarityNeg_RadioButton.UseVisualStyleBackColor = true;
            BridgeSignalPolarityNeg_RadioButton.CheckedChanged += BridgeSignalPolarityNeg_RadioButton_CheckedChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(123, 48);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(34, 13);
            label10.TabIndex = 7;
            label10.Text = "Mode";
            // 
            // BridgeMode_ComboBox
            // 
            BridgeMode_ComboBox.FormattingEnabled = true;
            BridgeMode_ComboBox.Items.AddRange(new object[] { "Voltage, Vref=VBR", "Current, Vref=VBR", "Voltage, Vref=VDDA", "Current, Vref=VDDA" });
            BridgeMode_ComboBox.Location = new System.Drawing.Point(3, 44);
            BridgeMode_ComboBox.Name = "BridgeMode_ComboBox";
            BridgeMode_ComboBox.Size = new System.Drawing.Size(114, 21);
            BridgeMode_ComboBox.TabIndex = 2;
            BridgeMode_ComboBox.Text = "Voltage, Vref=VBR";
            BridgeMode_ComboBox.SelectedIndexChanged += BridgeMode_ComboBox_SelectedIndexChanged;
            // 
            // calcConvTime_Textbox
            // 
            calcConvTime_Textbox.Enabled = false;
            calcConvTime_Textbox.Location = new System.Drawing.Point(116, 121);
            calcConvTime_Textbox.Name = "calcConvTime_Textbox";
            calcConvTime_Textbox.Size = new System.Drawing.Size(41, 20);
            calcConvTime_Textbox.TabIndex = 9;
            calcConvTime_Textbox.Text = "0.512";
            // 
            // ClockDivider_CheckBox
            // 
            ClockDivider_CheckBox.AutoSize = true;
            ClockDivider_CheckBox.Location = new System.Drawing.Point(7, 100);
            ClockDivider_CheckBox.Name = "ClockDivider_CheckBox";
            ClockDivider_CheckBox.Size = new System.Drawing.Size(86, 17);
            ClockDivider_CheckBox.TabIndex = 3;
            ClockDivider_CheckBox.Text = "ClockDivider";
            ClockDivider_CheckBox.UseVisualStyleBackColor = true;
            ClockDivider_CheckBox.CheckedChanged += ClockDivider_CheckBox_CheckedChanged;
            // 
            // calcConvTime_Checkbox
            // 
            calcConvTime_Checkbox.AutoSize = true;
            calcConvTime_Checkbox.Checked = true;
            calcConvTime_Checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            calcConvTime_Checkbox.Location = new System.Drawing.Point(7, 123);
            calcConvTime_Checkbox.Name = "calcConvTime_Checkbox";
            calcConvTime_Checkbox.Size = new System.Drawing.Size(103, 17);
            calcConvTime_Checkbox.TabIndex = 4;
            calcConvTime_Checkbox.Text = "calcConvT [ms]:";
            calcConvTime_Checkbox.UseVisualStyleBackColor = true;
            calcConvTime_Checkbox.CheckedChanged += calcConvTime_Checkbox_CheckedChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(56, 71);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(33, 13);
            label5.TabIndex = 7;
            label5.Text = "Order";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(58, 48);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(57, 13);
            label4.TabIndex = 7;
            label4.Text = "Resolution";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(58, 25);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(63, 13);
            label3.TabIndex = 7;
            label3.Text = "Range Shift";
            // 
            // ADCOrder_ComboBox
            // 
            ADCOrder_ComboBox.FormattingEnabled = true;
            ADCOrder_ComboBox.Items.AddRange(new object[] { "1", "2" });
            ADCOrder_ComboBox.Location = new System.Drawing.Point(6, 68);
            ADCOrder_ComboBox.Name = "ADCOrder_ComboBox";
            ADCOrder_ComboBox.Size = new System.Drawing.Size(46, 21);
            ADCOrder_ComboBox.TabIndex = 2;
            ADCOrder_ComboBox.Text = "2";
            ADCOrder_ComboBox.SelectedIndexChanged += ADCOrder_ComboBox_SelectedIndexChanged;
            // 
            // ADCBitResolution_ComboBox
            // 
            ADCBitResolution_ComboBox.FormattingEnabled = true;
            ADCBitResolution_ComboBox.Items.AddRange(new object[] { "13", "14", "15", "16" });
            ADCBitResolution_ComboBox.Location = new System.Drawing.Point(6, 45);
            ADCBitResolution_ComboBox.Name = "ADCBitResolution_ComboBox";
            ADCBitResolution_ComboBox.Size = new System.Drawing.Size(46, 21);
            ADCBitResolution_ComboBox.TabIndex = 1;
            ADCBitResolution_ComboBox.Text = "14";
            ADCBitResolution_ComboBox.SelectedIndexChanged += ADCBitResolution_ComboBox_SelectedIndexChanged;
            // 
            // ADCRangeShift_ComboBox
            // 
            ADCRangeShift_ComboBox.FormattingEnabled = true;
            ADCRangeShift_ComboBox.Items.AddRange(new object[] { "15/16", "7/8", "3/4", "1/2" });
            ADCRangeShift_ComboBox.Location = new System.Drawing.Point(6, 22);
            ADCRangeShift_ComboBox.Name = "ADCRangeShift_ComboBox";
            ADCRangeShift_ComboBox.Size = new System.Drawing.Size(46, 21);
            ADCRangeShift_ComboBox.TabIndex = 0;
            ADCRangeShift_ComboBox.Text = "3/4";
            ADCRangeShift_ComboBox.SelectedIndexChanged += ADCRangeShift_ComboBox_SelectedIndexChanged;
            // 
            // ADCAdjust_GroupBox
            // 
            ADCAdjust_GroupBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)192)));
            ADCAdjust_GroupBox.Controls.Add(ADCSegCount_TextBox);
            ADCAdjust_GroupBox.Controls.Add(ADCAdjustSeg_ComboBox);
            ADCAdjust_GroupBox.Controls.Add(label29);
            ADCAdjust_GroupBox.Controls.Add(label28);
            ADCAdjust_GroupBox.Controls.Add(ADCRangeShift_ComboBox);
            ADCAdjust_GroupBox.Controls.Add(label4);
            ADCAdjust_GroupBox.Controls.Add(label3);
            ADCAdjust_GroupBox.Controls.Add(label5);
            ADCAdjust_GroupBox.Controls.Add(ADCOrder_ComboBox);
            ADCAdjust_GroupBox.Controls.Add(calcConvTime_Textbox);
            ADCAdjust_GroupBox.Controls.Add(ADCBitResolution_ComboBox);
            ADCAdjust_GroupBox.Controls.Add(calcConvTime_Checkbox);
            ADCAdjust_GroupBox.Controls.Add(ClockDivider_CheckBox);
            ADCAdjust_GroupBox.Location = new System.Drawing.Point(494, 12);
            ADCAdjust_GroupBox.Name = "ADCAdjust_GroupBox";
            ADCAdjust_GroupBox.Size = new System.Drawing.Size(168, 198);
            ADCAdjust_GroupBox.TabIndex = 5;
            ADCAdjust_GroupBox.TabStop = false;
            ADCAdjust_GroupBox.Text = "ADC Adjust";
            // 
            // ADCSegCount_TextBox
            // 
            ADCSegCount_TextBox.Enabled = false;
            ADCSegCount_TextBox.Location = new System.Drawing.Point(116, 164);
            ADCSegCount_TextBox.Name = "ADCSegCount_TextBox";
            ADCSegCount_TextBox.Size = new System.Drawing.Size(46, 20);
            ADCSegCount_TextBox.TabIndex = 6;
            ADCSegCount_TextBox.Text = "0";
            // 
            // ADCAdjustSeg_ComboBox
            // 
            ADCAdjustSeg_ComboBox.FormattingEnabled = true;
            ADCAdjustSeg_ComboBox.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            ADCAdjustSeg_ComboBox.Location = new System.Drawing.Point(45, 164);
            ADCAdjustSeg_ComboBox.Name = "ADCAdjustSeg_ComboBox";
            ADCAdjustSeg_ComboBox.Size = new System.Drawing.Size(31, 21);
            ADCAdjustSeg_ComboBox.TabIndex = 5;
            ADCAdjustSeg_ComboBox.Text = "1";
            ADCAdjustSeg_ComboBox.SelectedIndexChanged += ADCAdjustSeg_ComboBox_SelectedIndexChanged;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(81, 167);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(38, 13);
            label29.TabIndex = 10;
            label29.Text = "Count:";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(6, 167);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(33, 13);
            label28.TabIndex = 10;
            label28.Text = "Seg#";
            // 
            // TemperatureSensor_GroupBox
            // 
            TemperatureSensor_GroupBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)255)), ((int)((byte)255)), ((int)((byte)192)));
            TemperatureSensor_GroupBox.Controls.Add(TemperatureSensorZeroPoint_ComboBox);
            TemperatureSensor_GroupBox.Controls.Add(TemperatureSensorChannel_ComboBox);
            TemperatureSensor_GroupBox.Controls.Add(TemperatureSensorType_ComboBox);
            TemperatureSensor_GroupBox.Controls.Add(TemperatureSensorExternal_RadioButton);
            TemperatureSensor_GroupBox.Controls.Add(TemperatureSensorInternal_RadioButton);
            TemperatureSensor_GroupBox.Controls.Add(label11);
            TemperatureSensor_GroupBox.Controls.Add(label6);
            TemperatureSensor_GroupBox.Location = new System.Drawing.Point(668, 12);
            TemperatureSensor_GroupBox.Name = "TemperatureSensor_GroupBox";
            TemperatureSensor_GroupBox.Size = new System.Drawing.Size(168, 135);
            TemperatureSensor_GroupBox.TabIndex = 6;
            TemperatureSensor_GroupBox.TabStop = false;
            TemperatureSensor_GroupBox.Text = "Temperature Sensor";
            // 
            // TemperatureSensorZeroPoint_ComboBox
            // 
            TemperatureSensorZeroPoint_ComboBox.FormattingEnabled = true;
            TemperatureSensorZeroPoint_ComboBox.Items.AddRange(new object[] { "0", "2" });
            TemperatureSensorZeroPoint_ComboBox.Location = new System.Drawing.Point(6, 88);
            TemperatureSensorZeroPoint_ComboBox.Name = "TemperatureSensorZeroPoint_ComboBox";
            TemperatureSensorZeroPoint_ComboBox.Size = new System.Drawing.Size(45, 21);
            TemperatureSensorZeroPoint_ComboBox.TabIndex = 4;
            TemperatureSensorZeroPoint_ComboBox.Text = "0";
            TemperatureSensorZeroPoint_ComboBox.SelectedIndexChanged += TemperatureSensorZeroPoint_ComboBox_SelectedIndexChanged;
            // 
            // TemperatureSensorChannel_ComboBox
            // 
            TemperatureSensorChannel_ComboBox.FormattingEnabled = true;
            TemperatureSensorChannel_ComboBox.Items.AddRange(new object[] { "GT1", "GT2", "GT3", "GT4" });
            TemperatureSensorChannel_ComboBox.Location = new System.Drawing.Point(6, 63);
            TemperatureSensorChannel_ComboBox.Name = "TemperatureSensorChannel_ComboBox";
            TemperatureSensorChannel_ComboBox.Size = new System.Drawing.Size(45, 21);
            TemperatureSensorChannel_ComboBox.TabIndex = 3;
            TemperatureSensorChannel_ComboBox.Text = "GT2";
            TemperatureSensorChannel_ComboBox.SelectedIndexChanged += TemperatureSensorChannel_ComboBox_SelectedIndexChanged;
            // 
            // TemperatureSensorType_ComboBox
            // 
            TemperatureSensorType_ComboBox.Enabled = false;
            TemperatureSensorType_ComboBox.FormattingEnabled = true;
            TemperatureSensorType_ComboBox.Items.AddRange(new object[] { "Diode", "Voltage", "Bridge TC" });
            TemperatureSensorType_ComboBox.Location = new System.Drawing.Point(7, 39);
            TemperatureSensorType_ComboBox.Name = "TemperatureSensorType_ComboBox";
            TemperatureSensorType_ComboBox.Size = new System.Drawing.Size(82, 21);
            TemperatureSensorType_ComboBox.TabIndex = 2;
            TemperatureSensorType_ComboBox.Text = "Diode";
            TemperatureSensorType_ComboBox.SelectedIndexChanged += TemperatureSensorType_ComboBox_SelectedIndexChanged;
            // 
            // TemperatureSensorExternal_RadioButton
            // 
            TemperatureSensorExternal_RadioButton.AutoSize = true;
            TemperatureSensorExternal_RadioButton.Location = new System.Drawing.Point(73, 18);
            TemperatureSensorExternal_RadioButton.Name = "TemperatureSensorExternal_RadioButton";
            TemperatureSensorExternal_RadioButton.Size = new System.Drawing.Size(63, 17);
            TemperatureSensorExternal_RadioButton.TabIndex = 1;
            TemperatureSensorExternal_RadioButton.Text = "External";
            TemperatureSensorExternal_RadioButton.UseVisualStyleBackColor = true;
            TemperatureSensorExternal_RadioButton.CheckedChanged += TemperatureSensorInternal_RadioButton_CheckedChanged;
            // 
            // TemperatureSensorInternal_RadioButton
            // 
            TemperatureSensorInternal_RadioButton.AutoSize = true;
            TemperatureSensorInternal_RadioButton.Checked = true;
            TemperatureSensorInternal_RadioButton.Location = new System.Drawing.Point(7, 19);
            TemperatureSensorInternal_RadioButton.Name = "TemperatureSensorInternal_RadioButton";
            TemperatureSensorInternal_RadioButton.Size = new System.Drawing.Size(60, 17);
            TemperatureSensorInternal_RadioButton.TabIndex = 0;
            TemperatureSensorInternal_RadioButton.TabStop = true;
            TemperatureSensorInternal_RadioButton.Text = "Internal";
            TemperatureSensorInternal_RadioButton.UseVisualStyleBackColor = true;
            TemperatureSensorInternal_RadioButton.CheckedChanged += TemperatureSensorInternal_RadioButton_CheckedChanged;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(57, 92);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(53, 13);
            label11.TabIndex = 7;
            label11.Text = "ZeroPoint";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(95, 42);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(31, 13);
            label6.TabIndex = 7;
            label6.Text = "Type";
            // 
            // DigitalFilter_GroupBox
            // 
            DigitalFilter_GroupBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)255)));
            DigitalFilter_GroupBox.Controls.Add(DigitalFilterPdiff_TextBox);
            DigitalFilter_GroupBox.Controls.Add(DigitalFilterPavg_TextBox);
            DigitalFilter_GroupBox.Controls.Add(label13);
            DigitalFilter_GroupBox.Controls.Add(label12);
            DigitalFilter_GroupBox.Location = new System.Drawing.Point(668, 153);
            DigitalFilter_GroupBox.Name = "DigitalFilter_GroupBox";
            DigitalFilter_GroupBox.Size = new System.Drawing.Size(168, 57);
            DigitalFilter_GroupBox.TabIndex = 7;
            DigitalFilter_GroupBox.TabStop = false;
            DigitalFilter_GroupBox.Text = "Digital Filter";
            // 
            // DigitalFilterPdiff_TextBox
            // 
            DigitalFilterPdiff_TextBox.Location = new System.Drawing.Point(119, 24);
            DigitalFilterPdiff_TextBox.Name = "DigitalFilterPdiff_TextBox";
            DigitalFilterPdiff_TextBox.Size = new System.Drawing.Size(17, 20);
            DigitalFilterPdiff_TextBox.TabIndex = 3;
            DigitalFilterPdiff_TextBox.Text = "0";
            DigitalFilterPdiff_TextBox.TextChanged += DigitalFilterPdiff_TextBox_TextChanged;
            // 
            // DigitalFilterPavg_TextBox
            // 
            DigitalFilterPavg_TextBox.Location = new System.Drawing.Point(50, 24);
            DigitalFilterPavg_TextBox.Name = "DigitalFilterPavg_TextBox";
            DigitalFilterPavg_TextBox.Size = new System.Drawing.Size(17, 20);
            DigitalFilterPavg_TextBox.TabIndex = 1;
            DigitalFilterPavg_TextBox.Text = "0";
            DigitalFilterPavg_TextBox.TextChanged += DigitalFilterPavg_TextBox_TextChanged;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(78, 27);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(31, 13);
            label13.TabIndex = 2;
            label13.Text = "Pdiff:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(13, 26);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(35, 13);
            label12.TabIndex = 0;
            label12.Text = "Pavg:";
            // 
            // AdjustFailsafeOscillator_GroupBox
            // 
            AdjustFailsafeOscillator_GroupBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)255)));
            AdjustFailsafeOscillator_GroupBox.Controls.Add(FreqEstim_TextBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(FreqAdjust_ComboBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(TS_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(LowerSSCLimit_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(disSSC_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(label15);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(label14);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(ResDM_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(EEPLock_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(ROM_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(Adjust_31P_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(SCCSSC_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(BSettl_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Controls.Add(BBoost_CheckBox);
            AdjustFailsafeOscillator_GroupBox.Location = new System.Drawing.Point(842, 12);
            AdjustFailsafeOscillator_GroupBox.Name = "AdjustFailsafeOscillator_GroupBox";
            AdjustFailsafeOscillator_GroupBox.Size = new System.Drawing.Size(199, 200);
            AdjustFailsafeOscillator_GroupBox.TabIndex = 8;
            AdjustFailsafeOscillator_GroupBox.TabStop = false;
            AdjustFailsafeOscillator_GroupBox.Text = "Adjust, Failsafe and Oscillator";
            // 
            // FreqEstim_TextBox
            // 
            FreqEstim_TextBox.Enabled = false;
            FreqEstim_TextBox.Location = new System.Drawing.Point(106, 167);
            FreqEstim_TextBox.Name = "FreqEstim_TextBox";
            FreqEstim_TextBox.Size = new System.Drawing.Size(46, 20);
            FreqEstim_TextBox.TabIndex = 13;
            FreqEstim_TextBox.Text = "3";
            // 
            // FreqAdjust_ComboBox
            // 
            FreqAdjust_ComboBox.FormattingEnabled = true;
            FreqAdjust_ComboBox.Items.AddRange(new object[] { "+76.7%", "+72.4%", "+68.2%", "+63.9%", "+59.6%", "+55.4%", "+51.1%", "+46.9%", "+42.6%", "+38.3%", "+34.1%", "+29.8%", "+25.6%", "+21.3%", "+17.0%", "+12.8%", "+8.5%", "+4.3%", "+/-0%", "-4.2%", "-8.3%", "-12.4%", "-16.6%", "-20.7%", "-24.8%", "-29.0%", "-33.1%", "-37.2%", "-41.4%", "-45.6%", "-49.7%", "-53.8%" });
            FreqAdjust_ComboBox.Location = new System.Drawing.Point(106, 140);
            FreqAdjust_ComboBox.Name = "FreqAdjust_ComboBox";
            FreqAdjust_ComboBox.Size = new System.Drawing.Size(76, 21);
            FreqAdjust_ComboBox.TabIndex = 11;
            FreqAdjust_ComboBox.Text = "+/-0%";
            FreqAdjust_ComboBox.SelectedIndexChanged += FreqAdjust_ComboBox_SelectedIndexChanged;
            // 
            // TS_CheckBox
            // 
            TS_CheckBox.AutoSize = true;
            TS_CheckBox.Location = new System.Drawing.Point(6, 104);
            TS_CheckBox.Name = "TS_CheckBox";
            TS_CheckBox.Size = new System.Drawing.Size(40, 17);
            TS_CheckBox.TabIndex = 9;
            TS_CheckBox.Text = "TS";
            TS_CheckBox.UseVisualStyleBackColor = true;
            TS_CheckBox.CheckedChanged += TS_CheckBox_CheckedChanged;
            // 
            // LowerSSCLimit_CheckBox
            // 
            LowerSSCLimit_CheckBox.AutoSize = true;
            LowerSSCLimit_CheckBox.Checked = true;
            LowerSSCLimit_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            LowerSSCLimit_CheckBox.Location = new System.Drawing.Point(31, 85);
            LowerSSCLimit_CheckBox.Name = "LowerSSCLimit_CheckBox";
            LowerSSCLimit_CheckBox.Size = new System.Drawing.Size(103, 17);
            LowerSSCLimit_CheckBox.TabIndex = 8;
            LowerSSCLimit_CheckBox.Text = "Lower SSC-Limit";
            LowerSSCLimit_CheckBox.UseVisualStyleBackColor = true;
            LowerSSCLimit_CheckBox.CheckedChanged += LowerSSCLimit_CheckBox_CheckedChanged;
            // 
            // disSSC_CheckBox
            // 
            disSSC_CheckBox.AutoSize = true;
            disSSC_CheckBox.Enabled = false;
            disSSC_CheckBox.Location = new System.Drawing.Point(83, 63);
            disSSC_CheckBox.Name = "disSSC_CheckBox";
            disSSC_CheckBox.Size = new System.Drawing.Size(60, 17);
            disSSC_CheckBox.TabIndex = 7;
            disSSC_CheckBox.Text = "disSSC";
            disSSC_CheckBox.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 171);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(87, 13);
            label15.TabIndex = 12;
            label15.Text = "FreqEstim  [MHz]";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(7, 143);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(91, 13);
            label14.TabIndex = 10;
            label14.Text = "FreqAdjust  [MHz]";
            // 
            // ResDM_CheckBox
            // 
            ResDM_CheckBox.AutoSize = true;
            ResDM_CheckBox.Location = new System.Drawing.Point(63, 40);
            ResDM_CheckBox.Name = "ResDM_CheckBox";
            ResDM_CheckBox.Size = new System.Drawing.Size(62, 17);
            ResDM_CheckBox.TabIndex = 4;
            ResDM_CheckBox.Text = "ResDM";
            ResDM_CheckBox.UseVisualStyleBackColor = true;
            ResDM_CheckBox.CheckedChanged += ResDM_CheckBox_CheckedChanged;
            // 
            // EEPLock_CheckBox
            // 
            EEPLock_CheckBox.AutoSize = true;
            EEPLock_CheckBox.Location = new System.Drawing.Point(63, 22);
            EEPLock_CheckBox.Name = "EEPLock_CheckBox";
            EEPLock_CheckBox.Size = new System.Drawing.Size(74, 17);
            EEPLock_CheckBox.TabIndex = 1;
            EEPLock_CheckBox.Text = "EEP-Lock";
            EEPLock_CheckBox.UseVisualStyleBackColor = true;
            EEPLock_CheckBox.CheckedChanged += EEPLock_CheckBox_CheckedChanged;
            // 
            // ROM_CheckBox
            // 
            ROM_CheckBox.AutoSize = true;
            ROM_CheckBox.Location = new System.Drawing.Point(137, 39);
            ROM_CheckBox.Name = "ROM_CheckBox";
            ROM_CheckBox.Size = new System.Drawing.Size(51, 17);
            ROM_CheckBox.TabIndex = 5;
            ROM_CheckBox.Text = "ROM";
            ROM_CheckBox.UseVisualStyleBackColor = true;
            ROM_CheckBox.CheckedChanged += ROM_CheckBox_CheckedChanged;
            // 
            // Adjust_31P_CheckBox
            // 
            Adjust_31P_CheckBox.AutoSize = true;
            Adjust_31P_CheckBox.Location = new System.Drawing.Point(137, 21);
            Adjust_31P_CheckBox.Name = "Adjust_31P_CheckBox";
            Adjust_31P_CheckBox.Size = new System.Drawing.Size(45, 17);
            Adjust_31P_CheckBox.TabIndex = 2;
            Adjust_31P_CheckBox.Text = "31P";
            Adjust_31P_CheckBox.UseVisualStyleBackColor = true;
            Adjust_31P_CheckBox.CheckedChanged += Adjust_31P_CheckBox_CheckedChanged;
            // 
            // SCCSSC_CheckBox
            // 
            SCCSSC_CheckBox.AutoSize = true;
            SCCSSC_CheckBox.Location = new System.Drawing.Point(6, 63);
            SCCSSC_CheckBox.Name = "SCCSSC_CheckBox";
            SCCSSC_CheckBox.Size = new System.Drawing.Size(71, 17);
            SCCSSC_CheckBox.TabIndex = 6;
            SCCSSC_CheckBox.Text = "SCC SSC";
            SCCSSC_CheckBox.UseVisualStyleBackColor = true;
            SCCSSC_CheckBox.CheckedChanged += SCCSSC_CheckBox_CheckedChanged;
            // 
            // BSettl_CheckBox
            // 
            BSettl_CheckBox.AutoSize = true;
            BSettl_CheckBox.Location = new System.Drawing.Point(6, 41);
            BSettl_CheckBox.Name = "BSettl_CheckBox";
            BSettl_CheckBox.Size = new System.Drawing.Size(54, 17);
            BSettl_CheckBox.TabIndex = 3;
            BSettl_CheckBox.Text = "BSettl";
            BSettl_CheckBox.UseVisualStyleBackColor = true;
            BSettl_CheckBox.CheckedChanged += BSettl_CheckBox_CheckedChanged;
            // 
            // BBoost_CheckBox
            // 
            BBoost_CheckBox.AutoSize = true;
            BBoost_CheckBox.Location = new System.Drawing.Point(6, 23);
            BBoost_CheckBox.Name = "BBoost_CheckBox";
            BBoost_CheckBox.Size = new System.Drawing.Size(60, 17);
            BBoost_CheckBox.TabIndex = 0;
            BBoost_CheckBox.Text = "BBoost";
            BBoost_CheckBox.UseVisualStyleBackColor = true;
            BBoost_CheckBox.CheckedChanged += BBoost_CheckBox_CheckedChanged;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(CopyReadToWrite_Button);
            groupBox9.Controls.Add(FreeRegister1_Read_TextBox);
            groupBox9.Controls.Add(LoadConfiguration_Button);
            groupBox9.Controls.Add(SaveReadConfiguration);
            groupBox9.Controls.Add(FreeRegister1_TextBox);
            groupBox9.Controls.Add(SaveConfiguration_Button);
            groupBox9.Controls.Add(Offset_Read_TextBox);
            groupBox9.Controls.Add(Offset_TextBox);
            groupBox9.Controls.Add(FreeRegister2_Read_TextBox);
            groupBox9.Controls.Add(FreeRegister2_TextBox);
            groupBox9.Controls.Add(Gain_Read_TextBox);
            groupBox9.Controls.Add(Gain_TextBox);
            groupBox9.Controls.Add(FreeRegister3_Read_TextBox);
            groupBox9.Controls.Add(FreeRegister3_TextBox);
            groupBox9.Controls.Add(EEPROMRead_Button);
            groupBox9.Controls.Add(label126);
            groupBox9.Controls.Add(label127);
            groupBox9.Controls.Add(NL2nd_Read_TextBox);
            groupBox9.Controls.Add(EEPROMWrite_Button);
            groupBox9.Controls.Add(label128);
            groupBox9.Controls.Add(NL2nd_TextBox);
            groupBox9.Controls.Add(label129);
            groupBox9.Controls.Add(IDTRestricted_Read_TextBox);
            groupBox9.Controls.Add(label130);
            groupBox9.Controls.Add(label131);
            groupBox9.Controls.Add(NL3rd_Read_TextBox);
            groupBox9.Controls.Add(label132);
            groupBox9.Controls.Add(NL3rd_TextBox);
            groupBox9.Controls.Add(label133);
            groupBox9.Controls.Add(label134);
            groupBox9.Controls.Add(label135);
            groupBox9.Controls.Add(OTC1st_Read_TextBox);
            groupBox9.Controls.Add(label136);
            groupBox9.Controls.Add(OTC1st_TextBox);
            groupBox9.Controls.Add(label137);
            groupBox9.Controls.Add(label138);
            groupBox9.Controls.Add(label139);
            groupBox9.Controls.Add(OTC2nd_Read_TextBox);
            groupBox9.Controls.Add(label140);
            groupBox9.Controls.Add(OTC2nd_TextBox);
            groupBox9.Controls.Add(label141);
            groupBox9.Controls.Add(label142);
            groupBox9.Controls.Add(label143);
            groupBox9.Controls.Add(GTC1st_Read_TextBox);
            groupBox9.Controls.Add(label144);
            groupBox9.Controls.Add(GTC1st_TextBox);
            groupBox9.Controls.Add(GTC2nd_Read_TextBox);
            groupBox9.Controls.Add(GTC2nd_TextBox);
            groupBox9.Controls.Add(Lmin_Read_TextBox);
            groupBox9.Controls.Add(Lmin_TextBox);
            groupBox9.Controls.Add(Lmax_Read_TextBox);
            groupBox9.Controls.Add(label156);
            groupBox9.Controls.Add(Lmax_TextBox);
            groupBox9.Controls.Add(CMVLimit_Read_TextBox);
            groupBox9.Controls.Add(CMVLimit_TextBox);
            groupBox9.Controls.Add(CFGAFE_Read_TextBox);
            groupBox9.Controls.Add(CFGAFE_TextBox);
            groupBox9.Controls.Add(CFGAPP_Read_TextBox);
            groupBox9.Controls.Add(CFGAPP_TextBox);
            groupBox9.Controls.Add(ADJREF_Read_TextBox);
            groupBox9.Controls.Add(ADJREF_TextBox);
            groupBox9.Controls.Add(Reserved_TextBox);
            groupBox9.Controls.Add(Reserved_Read_TextBox);
            groupBox9.Controls.Add(Signature_Read_TextBox);
            groupBox9.Controls.Add(Signature_TextBox);
            groupBox9.Controls.Add(label158);
            groupBox9.Controls.Add(label159);
            groupBox9.Controls.Add(label160);
            groupBox9.Controls.Add(label161);
            groupBox9.Controls.Add(label164);
            groupBox9.Controls.Add(label166);
            groupBox9.Controls.Add(label168);
            groupBox9.Controls.Add(label170);
            groupBox9.Controls.Add(label172);
            groupBox9.Controls.Add(label174);
            groupBox9.Controls.Add(label176);
            groupBox9.Controls.Add(label178);
            groupBox9.Controls.Add(label180);
            groupBox9.Controls.Add(label182);
            groupBox9.Controls.Add(label184);
            groupBox9.Controls.Add(label186);
            groupBox9.Controls.Add(label187);
            groupBox9.Controls.Add(label188);
            groupBox9.Controls.Add(label189);
            groupBox9.Controls.Add(label190);
            groupBox9.Controls.Add(label191);
            groupBox9.Controls.Add(label192);
            groupBox9.Controls.Add(label193);
            groupBox9.Controls.Add(label194);
            groupBox9.Location = new System.Drawing.Point(7, 183);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(311, 473);
            groupBox9.TabIndex = 1;
            groupBox9.TabStop = false;
            groupBox9.Text = "EEPROM";
            // 
            // CopyReadToWrite_Button
            // 
            CopyReadToWrite_Button.Location = new System.Drawing.Point(76, 19);
            CopyReadToWrite_Button.Name = "CopyReadToWrite_Button";
            CopyReadToWrite_Button.Size = new System.Drawing.Size(69, 24);
            CopyReadToWrite_Button.TabIndex = 21;
            CopyReadToWrite_Button.Text = "<-- Copy <--";
            CopyReadToWrite_Button.UseVisualStyleBackColor = true;
            CopyReadToWrite_Button.Click += CopyReadToWrite_Button_Click;
            // 
            // FreeRegister1_Read_TextBox
            // 
            FreeRegister1_Read_TextBox.Enabled = false;
            FreeRegister1_Read_TextBox.Location = new System.Drawing.Point(81, 391);
            FreeRegister1_Read_TextBox.Name = "FreeRegister1_Read_TextBox";
            FreeRegister1_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            FreeRegister1_Read_TextBox.TabIndex = 0;
            // 
            // LoadConfiguration_Button
            // 
            LoadConfiguration_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LoadConfiguration_Button.Location = new System.Drawing.Point(214, 43);
            LoadConfiguration_Button.Name = "LoadConfiguration_Button";
            LoadConfiguration_Button.Size = new System.Drawing.Size(92, 35);
            LoadConfiguration_Button.TabIndex = 3;
            LoadConfiguration_Button.Text = "Load Configuration";
            LoadConfiguration_Button.UseVisualStyleBackColor = true;
            LoadConfiguration_Button.Click += LoadConfiguration_Button_Click;
            // 
            // SaveReadConfiguration
            // 
            SaveReadConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SaveReadConfiguration.Location = new System.Drawing.Point(145, 43);
            SaveReadConfiguration.Name = "SaveReadConfiguration";
            SaveReadConfiguration.Size = new System.Drawing.Size(69, 35);
            SaveReadConfiguration.TabIndex = 2;
            SaveReadConfiguration.Text = "Save Read Config";
            SaveReadConfiguration.UseVisualStyleBackColor = true;
            SaveReadConfiguration.Click += SaveReadConfiguration_Button_Click;
            // 
            // FreeRegister1_TextBox
            // 
            FreeRegister1_TextBox.Location = new System.Drawing.Point(30, 391);
            FreeRegister1_TextBox.Name = "FreeRegister1_TextBox";
            FreeRegister1_TextBox.Size = new System.Drawing.Size(45, 20);
            FreeRegister1_TextBox.TabIndex = 18;
            FreeRegister1_TextBox.Text = "0";
            FreeRegister1_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // SaveConfiguration_Button
            // 
            SaveConfiguration_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SaveConfiguration_Button.Location = new System.Drawing.Point(7, 44);
            SaveConfiguration_Button.Name = "SaveConfiguration_Button";
            SaveConfiguration_Button.Size = new System.Drawing.Size(69, 35);
            SaveConfiguration_Button.TabIndex = 2;
            SaveConfiguration_Button.Text = "Save Write Config";
            SaveConfiguration_Button.UseVisualStyleBackColor = true;
            SaveConfiguration_Button.Click += SaveConfiguration_Button_Click;
            // 
            // Offset_Read_TextBox
            // 
            Offset_Read_TextBox.Enabled = false;
            Offset_Read_TextBox.Location = new System.Drawing.Point(81, 119);
            Offset_Read_TextBox.Name = "Offset_Read_TextBox";
            Offset_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            Offset_Read_TextBox.TabIndex = 0;
            // 
            // Offset_TextBox
            // 
            Offset_TextBox.Location = new System.Drawing.Point(30, 119);
            Offset_TextBox.Name = "Offset_TextBox";
            Offset_TextBox.Size = new System.Drawing.Size(45, 20);
            Offset_TextBox.TabIndex = 2;
            Offset_TextBox.Text = "1000";
            Offset_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // FreeRegister2_Read_TextBox
            // 
            FreeRegister2_Read_TextBox.Enabled = false;
            FreeRegister2_Read_TextBox.Location = new System.Drawing.Point(81, 408);
            FreeRegister2_Read_TextBox.Name = "FreeRegister2_Read_TextBox";
            FreeRegister2_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            FreeRegister2_Read_TextBox.TabIndex = 0;
            // 
            // FreeRegister2_TextBox
            // 
            FreeRegister2_TextBox.Location = new System.Drawing.Point(30, 408);
            FreeRegister2_TextBox.Name = "FreeRegister2_TextBox";
            FreeRegister2_TextBox.Size = new System.Drawing.Size(45, 20);
            FreeRegister2_TextBox.TabIndex = 19;
            FreeRegister2_TextBox.Text = "0";
            FreeRegister2_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // Gain_Read_TextBox
            // 
            Gain_Read_TextBox.Enabled = false;
            Gain_Read_TextBox.Location = new System.Drawing.Point(81, 136);
            Gain_Read_TextBox.Name = "Gain_Read_TextBox";
            Gain_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            Gain_Read_TextBox.TabIndex = 0;
            // 
            // Gain_TextBox
            // 
            Gain_TextBox.Location = new System.Drawing.Point(30, 136);
            Gain_TextBox.Name = "Gain_TextBox";
            Gain_TextBox.Size = new System.Drawing.Size(45, 20);
            Gain_TextBox.TabIndex = 3;
            Gain_TextBox.Text = "4000";
            Gain_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // FreeRegister3_Read_TextBox
            // 
            FreeRegister3_Read_TextBox.Enabled = false;
            FreeRegister3_Read_TextBox.Location = new System.Drawing.Point(81, 425);
            FreeRegister3_Read_TextBox.Name = "FreeRegister3_Read_TextBox";
            FreeRegister3_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            FreeRegister3_Read_TextBox.TabIndex = 0;
            // 
            // FreeRegister3_TextBox
            // 
            FreeRegister3_TextBox.Location = new System.Drawing.Point(30, 425);
            FreeRegister3_TextBox.Name = "FreeRegister3_TextBox";
            FreeRegister3_TextBox.Size = new System.Drawing.Size(45, 20);
            FreeRegister3_TextBox.TabIndex = 20;
            FreeRegister3_TextBox.Text = "0";
            FreeRegister3_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // EEPROMRead_Button
            // 
            EEPROMRead_Button.Location = new System.Drawing.Point(145, 19);
            EEPROMRead_Button.Name = "EEPROMRead_Button";
            EEPROMRead_Button.Size = new System.Drawing.Size(69, 24);
            EEPROMRead_Button.TabIndex = 1;
            EEPROMRead_Button.Text = "<-- Read";
            EEPROMRead_Button.UseVisualStyleBackColor = true;
            EEPROMRead_Button.Click += RAMRead_Button_Click;
            // 
            // label126
            // 
            label126.AutoSize = true;
            label126.Location = new System.Drawing.Point(132, 123);
            label126.Name = "label126";
            label126.Size = new System.Drawing.Size(53, 13);
            label126.TabIndex = 7;
            label126.Text = "c0: Offset";
            // 
            // label127
            // 
            label127.AutoSize = true;
            label127.Location = new System.Drawing.Point(132, 140);
            label127.Name = "label127";
            label127.Size = new System.Drawing.Size(47, 13);
            label127.TabIndex = 7;
            label127.Text = "c1: Gain";
            // 
            // NL2nd_Read_TextBox
            // 
            NL2nd_Read_TextBox.Enabled = false;
            NL2nd_Read_TextBox.Location = new System.Drawing.Point(81, 153);
            NL2nd_Read_TextBox.Name = "NL2nd_Read_TextBox";
            NL2nd_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            NL2nd_Read_TextBox.TabIndex = 0;
            // 
            // EEPROMWrite_Button
            // 
            EEPROMWrite_Button.Location = new System.Drawing.Point(7, 19);
            EEPROMWrite_Button.Name = "EEPROMWrite_Button";
            EEPROMWrite_Button.Size = new System.Drawing.Size(69, 24);
            EEPROMWrite_Button.TabIndex = 0;
            EEPROMWrite_Button.Text = "Write -->";
            EEPROMWrite_Button.UseVisualStyleBackColor = true;
            EEPROMWrite_Button.Click += RAMWrite_Button_Click;
            // 
            // label128
            // 
            label128.AutoSize = true;
            label128.Location = new System.Drawing.Point(132, 157);
            label128.Name = "label128";
            label128.Size = new System.Drawing.Size(89, 13);
            label128.TabIndex = 7;
            label128.Text = "c2: 2nd Order NL";
            // 
            // NL2nd_TextBox
            // 
            NL2nd_TextBox.Location = new System.Drawing.Point(30, 153);
            NL2nd_TextBox.Name = "NL2nd_TextBox";
            NL2nd_TextBox.Size = new System.Drawing.Size(45, 20);
            NL2nd_TextBox.TabIndex = 4;
            NL2nd_TextBox.Text = "0";
            NL2nd_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // label129
            // 
            label129.AutoSize = true;
            label129.Location = new System.Drawing.Point(132, 174);
            label129.Name = "label129";
            label129.Size = new System.Drawing.Size(86, 13);
            label129.TabIndex = 7;
            label129.Text = "c3: 3rd Order NL";
            // 
            // IDTRestricted_Read_TextBox
            // 
            IDTRestricted_Read_TextBox.Enabled = false;
            IDTRestricted_Read_TextBox.Location = new System.Drawing.Point(81, 442);
            IDTRestricted_Read_TextBox.Name = "IDTRestricted_Read_TextBox";
            IDTRestricted_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            IDTRestricted_Read_TextBox.TabIndex = 0;
            // 
            // label130
            // 
            label130.AutoSize = true;
            label130.Location = new System.Drawing.Point(132, 191);
            label130.Name = "label130";
            label130.Size = new System.Drawing.Size(99, 13);
            label130.TabIndex = 7;
            label130.Text = "c4: OTC (1st Order)";
            // 
            // label131
            // 
            label131.AutoSize = true;
            label131.Location = new System.Drawing.Point(132, 208);
            label131.Name = "label131";
            label131.Size = new System.Drawing.Size(103, 13);
            label131.TabIndex = 7;
            label131.Text = "c5: OTC (2nd Order)";
            // 
            // NL3rd_Read_TextBox
            // 
            NL3rd_Read_TextBox.Enabled = false;
            NL3rd_Read_TextBox.Location = new System.Drawing.Point(81, 170);
            NL3rd_Read_TextBox.Name = "NL3rd_Read_TextBox";
            NL3rd_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            NL3rd_Read_TextBox.TabIndex = 0;
            // 
            // label132
            // 
            label132.AutoSize = true;
            label132.Location = new System.Drawing.Point(132, 225);
            label132.Name = "label132";
            label132.Size = new System.Drawing.Size(99, 13);
            label132.TabIndex = 7;
            label132.Text = "c6: GTC (1st Order)";
            // 
            // NL3rd_TextBox
            // 
            NL3rd_TextBox.Location = new System.Drawing.Point(30, 170);
            NL3rd_TextBox.Name = "NL3rd_TextBox";
            NL3rd_TextBox.Size = new System.Drawing.Size(45, 20);
            NL3rd_TextBox.TabIndex = 5;
            NL3rd_TextBox.Text = "0";
            NL3rd_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // label133
            // 
            label133.AutoSize = true;
            label133.Location = new System.Drawing.Point(132, 242);
            label133.Name = "label133";
            label133.Size = new System.Drawing.Size(103, 13);
            label133.TabIndex = 7;
            label133.Text = "c7: GTC (2nd Order)";
            // 
            // label134
            // 
            label134.AutoSize = true;
            label134.Location = new System.Drawing.Point(132, 276);
            label134.Name = "label134";
            label134.Size = new System.Drawing.Size(139, 13);
            label134.TabIndex = 7;
            label134.Text = "Upper Aout Limit and PDIFF";
            // 
            // label135
            // 
            label135.AutoSize = true;
            label135.Location = new System.Drawing.Point(132, 259);
            label135.Name = "label135";
            label135.Size = new System.Drawing.Size(138, 13);
            label135.TabIndex = 7;
            label135.Text = "Lower Aout Limit and PAVG";
            // 
            // OTC1st_Read_TextBox
            // 
            OTC1st_Read_TextBox.Enabled = false;
            OTC1st_Read_TextBox.Location = new System.Drawing.Point(81, 187);
            OTC1st_Read_TextBox.Name = "OTC1st_Read_TextBox";
            OTC1st_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            OTC1st_Read_TextBox.TabIndex = 0;
            // 
            // label136
            // 
            label136.AutoSize = true;
            label136.Location = new System.Drawing.Point(132, 293);
            label136.Name = "label136";
            label136.Size = new System.Drawing.Size(139, 13);
            label136.TabIndex = 7;
            label136.Text = "Upper and Lower CMV Limit";
            // 
            // OTC1st_TextBox
            // 
            OTC1st_TextBox.Location = new System.Drawing.Point(30, 187);
            OTC1st_TextBox.Name = "OTC1st_TextBox";
            OTC1st_TextBox.Size = new System.Drawing.Size(45, 20);
            OTC1st_TextBox.TabIndex = 6;
            OTC1st_TextBox.Text = "0";
            OTC1st_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // label137
            // 
            label137.AutoSize = true;
            label137.Location = new System.Drawing.Point(132, 344);
            label137.Name = "label137";
            label137.Size = new System.Drawing.Size(48, 13);
            label137.TabIndex = 7;
            label137.Text = "ADJREF";
            // 
            // label138
            // 
            label138.AutoSize = true;
            label138.Location = new System.Drawing.Point(132, 310);
            label138.Name = "label138";
            label138.Size = new System.Drawing.Size(48, 13);
            label138.TabIndex = 7;
            label138.Text = "CFGAFE";
            // 
            // label139
            // 
            label139.AutoSize = true;
            label139.Location = new System.Drawing.Point(132, 361);
            label139.Name = "label139";
            label139.Size = new System.Drawing.Size(53, 13);
            label139.TabIndex = 7;
            label139.Text = "Reserved";
            // 
            // OTC2nd_Read_TextBox
            // 
            OTC2nd_Read_TextBox.Enabled = false;
            OTC2nd_Read_TextBox.Location = new System.Drawing.Point(81, 204);
            OTC2nd_Read_TextBox.Name = "OTC2nd_Read_TextBox";
            OTC2nd_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            OTC2nd_Read_TextBox.TabIndex = 0;
            // 
            // label140
            // 
            label140.AutoSize = true;
            label140.Location = new System.Drawing.Point(132, 327);
            label140.Name = "label140";
            label140.Size = new System.Drawing.Size(49, 13);
            label140.TabIndex = 7;
            label140.Text = "CFGAPP";
            // 
            // OTC2nd_TextBox
            // 
            OTC2nd_TextBox.Location = new System.Drawing.Point(30, 204);
            OTC2nd_TextBox.Name = "OTC2nd_TextBox";
            OTC2nd_TextBox.Size = new System.Drawing.Size(45, 20);
            OTC2nd_TextBox.TabIndex = 7;
            OTC2nd_TextBox.Text = "0";
            OTC2nd_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // label141
            // 
            label141.AutoSize = true;
            label141.Location = new System.Drawing.Point(132, 378);
            label141.Name = "label141";
            label141.Size = new System.Drawing.Size(52, 13);
            label141.TabIndex = 7;
            label141.Text = "Signature";
            // 
            // label142
            // 
            label142.AutoSize = true;
            label142.Location = new System.Drawing.Point(132, 395);
            label142.Name = "label142";
            label142.Size = new System.Drawing.Size(79, 13);
            label142.TabIndex = 7;
            label142.Text = "Free Register 1";
            // 
            // label143
            // 
            label143.AutoSize = true;
            label143.Location = new System.Drawing.Point(132, 412);
            label143.Name = "label143";
            label143.Size = new System.Drawing.Size(79, 13);
            label143.TabIndex = 7;
            label143.Text = "Free Register 2";
            // 
            // GTC1st_Read_TextBox
            // 
            GTC1st_Read_TextBox.Enabled = false;
            GTC1st_Read_TextBox.Location = new System.Drawing.Point(81, 221);
            GTC1st_Read_TextBox.Name = "GTC1st_Read_TextBox";
            GTC1st_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            GTC1st_Read_TextBox.TabIndex = 0;
            // 
            // label144
            // 
            label144.AutoSize = true;
            label144.Location = new System.Drawing.Point(132, 429);
            label144.Name = "label144";
            label144.Size = new System.Drawing.Size(78, 13);
            label144.TabIndex = 7;
            label144.Text = "Free Resister 3";
            // 
            // GTC1st_TextBox
            // 
            GTC1st_TextBox.Location = new System.Drawing.Point(30, 221);
            GTC1st_TextBox.Name = "GTC1st_TextBox";
            GTC1st_TextBox.Size = new System.Drawing.Size(45, 20);
            GTC1st_TextBox.TabIndex = 8;
            GTC1st_TextBox.Text = "0";
            GTC1st_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // GTC2nd_Read_TextBox
            // 
            GTC2nd_Read_TextBox.Enabled = false;
            GTC2nd_Read_TextBox.Location = new System.Drawing.Point(81, 238);
            GTC2nd_Read_TextBox.Name = "GTC2nd_Read_TextBox";
            GTC2nd_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            GTC2nd_Read_TextBox.TabIndex = 0;
            // 
            // GTC2nd_TextBox
            // 
            GTC2nd_TextBox.Location = new System.Drawing.Point(30, 238);
            GTC2nd_TextBox.Name = "GTC2nd_TextBox";
            GTC2nd_TextBox.Size = new System.Drawing.Size(45, 20);
            GTC2nd_TextBox.TabIndex = 9;
            GTC2nd_TextBox.Text = "0";
            GTC2nd_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // Lmin_Read_TextBox
            // 
            Lmin_Read_TextBox.Enabled = false;
            Lmin_Read_TextBox.Location = new System.Drawing.Point(81, 255);
            Lmin_Read_TextBox.Name = "Lmin_Read_TextBox";
            Lmin_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            Lmin_Read_TextBox.TabIndex = 0;
            // 
            // Lmin_TextBox
            // 
            Lmin_TextBox.Location = new System.Drawing.Point(30, 255);
            Lmin_TextBox.Name = "Lmin_TextBox";
            Lmin_TextBox.Size = new System.Drawing.Size(45, 20);
            Lmin_TextBox.TabIndex = 10;
            Lmin_TextBox.Text = "800";
            Lmin_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // Lmax_Read_TextBox
            // 
            Lmax_Read_TextBox.Enabled = false;
            Lmax_Read_TextBox.Location = new System.Drawing.Point(81, 272);
            Lmax_Read_TextBox.Name = "Lmax_Read_TextBox";
            Lmax_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            Lmax_Read_TextBox.TabIndex = 0;
            // 
            // label156
            // 
            label156.AutoSize = true;
            label156.Location = new System.Drawing.Point(132, 446);
            label156.Name = "label156";
            label156.Size = new System.Drawing.Size(98, 13);
            label156.TabIndex = 7;
            label156.Text = "IDT Restricted Use";
            // 
            // Lmax_TextBox
            // 
            Lmax_TextBox.Location = new System.Drawing.Point(30, 272);
            Lmax_TextBox.Name = "Lmax_TextBox";
            Lmax_TextBox.Size = new System.Drawing.Size(45, 20);
            Lmax_TextBox.TabIndex = 11;
            Lmax_TextBox.Text = "A7F8";
            Lmax_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // CMVLimit_Read_TextBox
            // 
            CMVLimit_Read_TextBox.Enabled = false;
            CMVLimit_Read_TextBox.Location = new System.Drawing.Point(81, 289);
            CMVLimit_Read_TextBox.Name = "CMVLimit_Read_TextBox";
            CMVLimit_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            CMVLimit_Read_TextBox.TabIndex = 0;
            // 
            // CMVLimit_TextBox
            // 
            CMVLimit_TextBox.Location = new System.Drawing.Point(30, 289);
            CMVLimit_TextBox.Name = "CMVLimit_TextBox";
            CMVLimit_TextBox.Size = new System.Drawing.Size(45, 20);
            CMVLimit_TextBox.TabIndex = 12;
            CMVLimit_TextBox.Text = "FF00";
            CMVLimit_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // CFGAFE_Read_TextBox
            // 
            CFGAFE_Read_TextBox.Enabled = false;
            CFGAFE_Read_TextBox.Location = new System.Drawing.Point(81, 306);
            CFGAFE_Read_TextBox.Name = "CFGAFE_Read_TextBox";
            CFGAFE_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            CFGAFE_Read_TextBox.TabIndex = 0;
            // 
            // CFGAFE_TextBox
            // 
            CFGAFE_TextBox.Location = new System.Drawing.Point(30, 306);
            CFGAFE_TextBox.Name = "CFGAFE_TextBox";
            CFGAFE_TextBox.Size = new System.Drawing.Size(45, 20);
            CFGAFE_TextBox.TabIndex = 13;
            CFGAFE_TextBox.Text = "13";
            CFGAFE_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // CFGAPP_Read_TextBox
            // 
            CFGAPP_Read_TextBox.Enabled = false;
            CFGAPP_Read_TextBox.Location = new System.Drawing.Point(81, 323);
            CFGAPP_Read_TextBox.Name = "CFGAPP_Read_TextBox";
            CFGAPP_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            CFGAPP_Read_TextBox.TabIndex = 0;
            // 
            // CFGAPP_TextBox
            // 
            CFGAPP_TextBox.Location = new System.Drawing.Point(30, 323);
            CFGAPP_TextBox.Name = "CFGAPP_TextBox";
            CFGAPP_TextBox.Size = new System.Drawing.Size(45, 20);
            CFGAPP_TextBox.TabIndex = 14;
            CFGAPP_TextBox.Text = "458";
            CFGAPP_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // ADJREF_Read_TextBox
            // 
            ADJREF_Read_TextBox.Enabled = false;
            ADJREF_Read_TextBox.Location = new System.Drawing.Point(81, 340);
            ADJREF_Read_TextBox.Name = "ADJREF_Read_TextBox";
            ADJREF_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            ADJREF_Read_TextBox.TabIndex = 0;
            // 
            // ADJREF_TextBox
            // 
            ADJREF_TextBox.Location = new System.Drawing.Point(30, 340);
            ADJREF_TextBox.Name = "ADJREF_TextBox";
            ADJREF_TextBox.Size = new System.Drawing.Size(45, 20);
            ADJREF_TextBox.TabIndex = 15;
            ADJREF_TextBox.Text = "2112";
            ADJREF_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // Reserved_TextBox
            // 
            Reserved_TextBox.Enabled = false;
            Reserved_TextBox.Location = new System.Drawing.Point(30, 357);
            Reserved_TextBox.Name = "Reserved_TextBox";
            Reserved_TextBox.Size = new System.Drawing.Size(45, 20);
            Reserved_TextBox.TabIndex = 16;
            Reserved_TextBox.Text = "0";
            Reserved_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // Reserved_Read_TextBox
            // 
            Reserved_Read_TextBox.Enabled = false;
            Reserved_Read_TextBox.Location = new System.Drawing.Point(81, 357);
            Reserved_Read_TextBox.Name = "Reserved_Read_TextBox";
            Reserved_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            Reserved_Read_TextBox.TabIndex = 0;
            // 
            // Signature_Read_TextBox
            // 
            Signature_Read_TextBox.Enabled = false;
            Signature_Read_TextBox.Location = new System.Drawing.Point(81, 374);
            Signature_Read_TextBox.Name = "Signature_Read_TextBox";
            Signature_Read_TextBox.Size = new System.Drawing.Size(45, 20);
            Signature_Read_TextBox.TabIndex = 0;
            // 
            // Signature_TextBox
            // 
            Signature_TextBox.Enabled = false;
            Signature_TextBox.Location = new System.Drawing.Point(30, 374);
            Signature_TextBox.Name = "Signature_TextBox";
            Signature_TextBox.Size = new System.Drawing.Size(45, 20);
            Signature_TextBox.TabIndex = 17;
            Signature_TextBox.Text = "7391";
            Signature_TextBox.TextChanged += EEPROM_TextBox_TextChanged;
            // 
            // label158
            // 
            label158.AutoSize = true;
            label158.Location = new System.Drawing.Point(4, 395);
            label158.Name = "label158";
            label158.Size = new System.Drawing.Size(19, 13);
            label158.TabIndex = 7;
            label158.Text = "10";
            // 
            // label159
            // 
            label159.AutoSize = true;
            label159.Location = new System.Drawing.Point(4, 123);
            label159.Name = "label159";
            label159.Size = new System.Drawing.Size(13, 13);
            label159.TabIndex = 7;
            label159.Text = "0";
            // 
            // label160
            // 
            label160.AutoSize = true;
            label160.Location = new System.Drawing.Point(85, 104);
            label160.Name = "label160";
            label160.Size = new System.Drawing.Size(33, 13);
            label160.TabIndex = 7;
            label160.Text = "Read";
            // 
            // label161
            // 
            label161.AutoSize = true;
            label161.Location = new System.Drawing.Point(36, 103);
            label161.Name = "label161";
            label161.Size = new System.Drawing.Size(32, 13);
            label161.TabIndex = 7;
            label161.Text = "Write";
            // 
            // label164
            // 
            label164.AutoSize = true;
            label164.Location = new System.Drawing.Point(4, 378);
            label164.Name = "label164";
            label164.Size = new System.Drawing.Size(13, 13);
            label164.TabIndex = 7;
            label164.Text = "F";
            // 
            // label166
            // 
            label166.AutoSize = true;
            label166.Location = new System.Drawing.Point(4, 361);
            label166.Name = "label166";
            label166.Size = new System.Drawing.Size(14, 13);
            label166.TabIndex = 7;
            label166.Text = "E";
            // 
            // label168
            // 
            label168.AutoSize = true;
            label168.Location = new System.Drawing.Point(4, 344);
            label168.Name = "label168";
            label168.Size = new System.Drawing.Size(15, 13);
            label168.TabIndex = 7;
            label168.Text = "D";
            // 
            // label170
            // 
            label170.AutoSize = true;
            label170.Location = new System.Drawing.Point(4, 327);
            label170.Name = "label170";
            label170.Size = new System.Drawing.Size(14, 13);
            label170.TabIndex = 7;
            label170.Text = "C";
            // 
            // label172
            // 
            label172.AutoSize = true;
            label172.Location = new System.Drawing.Point(4, 310);
            label172.Name = "label172";
            label172.Size = new System.Drawing.Size(14, 13);
            label172.TabIndex = 7;
            label172.Text = "B";
            // 
            // label174
            // 
            label174.AutoSize = true;
            label174.Location = new System.Drawing.Point(4, 293);
            label174.Name = "label174";
            label174.Size = new System.Drawing.Size(14, 13);
            label174.TabIndex = 7;
            label174.Text = "A";
            // 
            // label176
            // 
            label176.AutoSize = true;
            label176.Location = new System.Drawing.Point(4, 276);
            label176.Name = "label176";
            label176.Size = new System.Drawing.Size(13, 13);
            label176.TabIndex = 7;
            label176.Text = "9";
            // 
            // label178
            // 
            label178.AutoSize = true;
            label178.Location = new System.Drawing.Point(4, 259);
            label178.Name = "label178";
            label178.Size = new System.Drawing.Size(13, 13);
            label178.TabIndex = 7;
            label178.Text = "8";
            // 
            // label180
            // 
            label180.AutoSize = true;
            label180.Location = new System.Drawing.Point(4, 242);
            label180.Name = "label180";
            label180.Size = new System.Drawing.Size(13, 13);
            label180.TabIndex = 7;
            label180.Text = "7";
            // 
            // label182
            // 
            label182.AutoSize = true;
            label182.Location = new System.Drawing.Point(4, 225);
            label182.Name = "label182";
            label182.Size = new System.Drawing.Size(13, 13);
            label182.TabIndex = 7;
            label182.Text = "6";
            // 
            // label184
            // 
            label184.AutoSize = true;
            label184.Location = new System.Drawing.Point(4, 208);
            label184.Name = "label184";
            label184.Size = new System.Drawing.Size(13, 13);
            label184.TabIndex = 7;
            label184.Text = "5";
            // 
            // label186
            // 
            label186.AutoSize = true;
            label186.Location = new System.Drawing.Point(4, 191);
            label186.Name = "label186";
            label186.Size = new System.Drawing.Size(13, 13);
            label186.TabIndex = 7;
            label186.Text = "4";
            // 
            // label187
            // 
            label187.AutoSize = true;
            label187.Location = new System.Drawing.Point(4, 429);
            label187.Name = "label187";
            label187.Size = new System.Drawing.Size(19, 13);
            label187.TabIndex = 7;
            label187.Text = "12";
            // 
            // label188
            // 
            label188.AutoSize = true;
            label188.Location = new System.Drawing.Point(4, 174);
            label188.Name = "label188";
            label188.Size = new System.Drawing.Size(13, 13);
            label188.TabIndex = 7;
            label188.Text = "3";
            // 
            // label189
            // 
            label189.AutoSize = true;
            label189.Location = new System.Drawing.Point(4, 412);
            label189.Name = "label189";
            label189.Size = new System.Drawing.Size(19, 13);
            label189.TabIndex = 7;
            label189.Text = "11";
            // 
            // label190
            // 
            label190.AutoSize = true;
            label190.Location = new System.Drawing.Point(4, 157);
            label190.Name = "label190";
            label190.Size = new System.Drawing.Size(13, 13);
            label190.TabIndex = 7;
            label190.Text = "2";
            // 
            // label191
            // 
            label191.AutoSize = true;
            label191.Location = new System.Drawing.Point(4, 140);
            label191.Name = "label191";
            label191.Size = new System.Drawing.Size(13, 13);
            label191.TabIndex = 7;
            label191.Text = "1";
            // 
            // label192
            // 
            label192.AutoSize = true;
            label192.Location = new System.Drawing.Point(6, 102);
            label192.Name = "label192";
            label192.Size = new System.Drawing.Size(29, 13);
            label192.TabIndex = 7;
            label192.Text = "Hex.";
            // 
            // label193
            // 
            label193.AutoSize = true;
            label193.Location = new System.Drawing.Point(6, 88);
            label193.Name = "label193";
            label193.Size = new System.Drawing.Size(32, 13);
            label193.TabIndex = 7;
            label193.Text = "Addr.";
            // 
            // label194
            // 
            label194.AutoSize = true;
            label194.Location = new System.Drawing.Point(80, 88);
            label194.Name = "label194";
            label194.Size = new System.Drawing.Size(103, 13);
            label194.TabIndex = 7;
            label194.Text = "Register Data (HEX)";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(DigitalOut_CheckBox);
            groupBox7.Controls.Add(CMV_CheckBox);
            groupBox7.Controls.Add(MinMax1_Label);
            groupBox7.Controls.Add(CMVRead_Button);
            groupBox7.Controls.Add(label119);
            groupBox7.Controls.Add(label115);
            groupBox7.Controls.Add(label118);
            groupBox7.Controls.Add(CMV_TextBox);
            groupBox7.Controls.Add(CMVPercVBRN_TextBox);
            groupBox7.Controls.Add(label114);
            groupBox7.Controls.Add(CMVPercVBRP_TextBox);
            groupBox7.Controls.Add(Max1_TextBox);
            groupBox7.Controls.Add(Min1_TextBox);
            groupBox7.Location = new System.Drawing.Point(496, 220);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(291, 96);
            groupBox7.TabIndex = 10;
            groupBox7.TabStop = false;
            groupBox7.Text = "Limits";
            // 
            // DigitalOut_CheckBox
            // 
            DigitalOut_CheckBox.AutoSize = true;
            DigitalOut_CheckBox.Location = new System.Drawing.Point(75, 16);
            DigitalOut_CheckBox.Name = "DigitalOut_CheckBox";
            DigitalOut_CheckBox.Size = new System.Drawing.Size(75, 17);
            DigitalOut_CheckBox.TabIndex = 3;
            DigitalOut_CheckBox.Text = "Digital Out";
            DigitalOut_CheckBox.UseVisualStyleBackColor = true;
            DigitalOut_CheckBox.CheckedChanged += OutputLimits;
            // 
            // CMV_CheckBox
            // 
            CMV_CheckBox.AutoSize = true;
            CMV_CheckBox.Location = new System.Drawing.Point(181, 18);
            CMV_CheckBox.Name = "CMV_CheckBox";
            CMV_CheckBox.Size = new System.Drawing.Size(88, 17);
            CMV_CheckBox.TabIndex = 6;
            CMV_CheckBox.Text = "CMV [%]VBR";
            CMV_CheckBox.UseVisualStyleBackColor = true;
            CMV_CheckBox.CheckedChanged += CMV_CheckBox_CheckedChanged;
            // 
            // MinMax1_Label
            // 
            MinMax1_Label.AutoSize = true;
            MinMax1_Label.Location = new System.Drawing.Point(8, 19);
            MinMax1_Label.Name = "MinMax1_Label";
            MinMax1_Label.Size = new System.Drawing.Size(68, 13);
            MinMax1_Label.TabIndex = 0;
            MinMax1_Label.Text = "Output Limits";
            // 
            // CMVRead_Button
            // 
            CMVRead_Button.Location = new System.Drawing.Point(215, 37);
            CMVRead_Button.Name = "CMVRead_Button";
            CMVRead_Button.Size = new System.Drawing.Size(53, 25);
            CMVRead_Button.TabIndex = 11;
            CMVRead_Button.Text = "Read";
            CMVRead_Button.UseVisualStyleBackColor = true;
            CMVRead_Button.Click += CMVRead_Button_Click;
            // 
            // label119
            // 
            label119.AutoSize = true;
            label119.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            label119.Location = new System.Drawing.Point(159, 61);
            label119.Name = "label119";
            label119.Size = new System.Drawing.Size(13, 18);
            label119.TabIndex = 8;
            label119.Text = "-";
            // 
            // label115
            // 
            label115.AutoSize = true;
            label115.Location = new System.Drawing.Point(5, 63);
            label115.Name = "label115";
            label115.Size = new System.Drawing.Size(41, 13);
            label115.TabIndex = 2;
            label115.Text = "Max[%]";
            // 
            // label118
            // 
            label118.AutoSize = true;
            label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            label118.Location = new System.Drawing.Point(158, 38);
            label118.Name = "label118";
            label118.Size = new System.Drawing.Size(17, 18);
            label118.TabIndex = 7;
            label118.Text = "+";
            // 
            // CMV_TextBox
            // 
            CMV_TextBox.Enabled = false;
            CMV_TextBox.Location = new System.Drawing.Point(215, 63);
            CMV_TextBox.Name = "CMV_TextBox";
            CMV_TextBox.Size = new System.Drawing.Size(53, 20);
            CMV_TextBox.TabIndex = 12;
            // 
            // CMVPercVBRN_TextBox
            // 
            CMVPercVBRN_TextBox.Enabled = false;
            CMVPercVBRN_TextBox.Location = new System.Drawing.Point(176, 62);
            CMVPercVBRN_TextBox.Name = "CMVPercVBRN_TextBox";
            CMVPercVBRN_TextBox.Size = new System.Drawing.Size(34, 20);
            CMVPercVBRN_TextBox.TabIndex = 10;
            CMVPercVBRN_TextBox.Text = "10";
            CMVPercVBRN_TextBox.TextChanged += CMVLimits;
            // 
            // label114
            // 
            label114.AutoSize = true;
            label114.Location = new System.Drawing.Point(8, 39);
            label114.Name = "label114";
            label114.Size = new System.Drawing.Size(38, 13);
            label114.TabIndex = 1;
            label114.Text = "Min[%]";
            // 
            // CMVPercVBRP_TextBox
            // 
            CMVPercVBRP_TextBox.Enabled = false;
            CMVPercVBRP_TextBox.Location = new System.Drawing.Point(176, 38);
            CMVPercVBRP_TextBox.Name = "CMVPercVBRP_TextBox";
            CMVPercVBRP_TextBox.Size = new System.Drawing.Size(34, 20);
            CMVPercVBRP_TextBox.TabIndex = 9;
            CMVPercVBRP_TextBox.Text = "10";
            CMVPercVBRP_TextBox.TextChanged += CMVLimits;
            // 
            // Max1_TextBox
            // 
            Max1_TextBox.Location = new System.Drawing.Point(52, 59);
            Max1_TextBox.Name = "Max1_TextBox";
            Max1_TextBox.Size = new System.Drawing.Size(34, 20);
            Max1_TextBox.TabIndex = 5;
            Max1_TextBox.Text = "95";
            Max1_TextBox.TextChanged += OutputLimits;
            // 
            // Min1_TextBox
            // 
            Min1_TextBox.Location = new System.Drawing.Point(52, 35);
            Min1_TextBox.Name = "Min1_TextBox";
            Min1_TextBox.Size = new System.Drawing.Size(34, 20);
            Min1_TextBox.TabIndex = 4;
            Min1_TextBox.Text = "5";
            Min1_TextBox.TextChanged += OutputLimits;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(C0_box);
            groupBox6.Controls.Add(C7_label);
            groupBox6.Controls.Add(C1_box);
            groupBox6.Controls.Add(C6_label);
            groupBox6.Controls.Add(C2_box);
            groupBox6.Controls.Add(C5_label);
            groupBox6.Controls.Add(C3_box);
            groupBox6.Controls.Add(C4_label);
            groupBox6.Controls.Add(CalcCalib_button);
            groupBox6.Controls.Add(C4_box);
            groupBox6.Controls.Add(C3_label);
            groupBox6.Controls.Add(C5_box);
            groupBox6.Controls.Add(C2_label);
            groupBox6.Controls.Add(C6_box);
            groupBox6.Controls.Add(C1_label);
            groupBox6.Controls.Add(C7_box);
            groupBox6.Controls.Add(C0_label);
            groupBox6.Location = new System.Drawing.Point(835, 311);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(134, 218);
            groupBox6.TabIndex = 13;
            groupBox6.TabStop = false;
            groupBox6.Text = "Calculated Coefficients";
            // 
            // C0_box
            // 
            C0_box.Location = new System.Drawing.Point(48, 19);
            C0_box.Name = "C0_box";
            C0_box.Size = new System.Drawing.Size(49, 20);
            C0_box.TabIndex = 0;
            // 
            // C7_label
            // 
            C7_label.AutoSize = true;
            C7_label.Location = new System.Drawing.Point(22, 151);
            C7_label.Name = "C7_label";
            C7_label.Size = new System.Drawing.Size(20, 13);
            C7_label.TabIndex = 19;
            C7_label.Text = "C7";
            // 
            // C1_box
            // 
            C1_box.Location = new System.Drawing.Point(48, 37);
            C1_box.Name = "C1_box";
            C1_box.Size = new System.Drawing.Size(49, 20);
            C1_box.TabIndex = 1;
            // 
            // C6_label
            // 
            C6_label.AutoSize = true;
            C6_label.Location = new System.Drawing.Point(22, 133);
            C6_label.Name = "C6_label";
            C6_label.Size = new System.Drawing.Size(20, 13);
            C6_label.TabIndex = 19;
            C6_label.Text = "C6";
            // 
            // C2_box
            // 
            C2_box.Location = new System.Drawing.Point(48, 56);
            C2_box.Name = "C2_box";
            C2_box.Size = new System.Drawing.Size(49, 20);
            C2_box.TabIndex = 2;
            // 
            // C5_label
            // 
            C5_label.AutoSize = true;
            C5_label.Location = new System.Drawing.Point(22, 114);
            C5_label.Name = "C5_label";
            C5_label.Size = new System.Drawing.Size(20, 13);
            C5_label.TabIndex = 19;
            C5_label.Text = "C5";
            // 
            // C3_box
            // 
            C3_box.Location = new System.Drawing.Point(48, 74);
            C3_box.Name = "C3_box";
            C3_box.Size = new System.Drawing.Size(49, 20);
            C3_box.TabIndex = 3;
            // 
            // C4_label
            // 
            C4_label.AutoSize = true;
            C4_label.Location = new System.Drawing.Point(22, 96);
            C4_label.Name = "C4_label";
            C4_label.Size = new System.Drawing.Size(20, 13);
            C4_label.TabIndex = 19;
            C4_label.Text = "C4";
            // 
            // CalcCalib_button
            // 
            CalcCalib_button.Location = new System.Drawing.Point(8, 174);
            CalcCalib_button.Name = "CalcCalib_button";
            CalcCalib_button.Size = new System.Drawing.Size(117, 35);
            CalcCalib_button.TabIndex = 8;
            CalcCalib_button.Text = "Calculate Calibration";
            CalcCalib_button.UseVisualStyleBackColor = true;
            CalcCalib_button.Click += CalcCalib_button_Click;
            // 
            // C4_box
            // 
            C4_box.Location = new System.Drawing.Point(48, 93);
            C4_box.Name = "C4_box";
            C4_box.Size = new System.Drawing.Size(49, 20);
            C4_box.TabIndex = 4;
            // 
            // C3_label
            // 
            C3_label.AutoSize = true;
            C3_label.Location = new System.Drawing.Point(22, 77);
            C3_label.Name = "C3_label";
            C3_label.Size = new System.Drawing.Size(20, 13);
            C3_label.TabIndex = 19;
            C3_label.Text = "C3";
            // 
            // C5_box
            // 
            C5_box.Location = new System.Drawing.Point(48, 111);
            C5_box.Name = "C5_box";
            C5_box.Size = new System.Drawing.Size(49, 20);
            C5_box.TabIndex = 5;
            // 
            // C2_label
            // 
            C2_label.AutoSize = true;
            C2_label.Location = new System.Drawing.Point(22, 59);
            C2_label.Name = "C2_label";
            C2_label.Size = new System.Drawing.Size(20, 13);
            C2_label.TabIndex = 19;
            C2_label.Text = "C2";
            // 
            // C6_box
            // 
            C6_box.Location = new System.Drawing.Point(48, 130);
            C6_box.Name = "C6_box";
            C6_box.Size = new System.Drawing.Size(49, 20);
            C6_box.TabIndex = 6;
            // 
            // C1_label
            // 
            C1_label.AutoSize = true;
            C1_label.Location = new System.Drawing.Point(22, 40);
            C1_label.Name = "C1_label";
            C1_label.Size = new System.Drawing.Size(20, 13);
            C1_label.TabIndex = 19;
            C1_label.Text = "C1";
            // 
            // C7_box
            // 
            C7_box.Location = new System.Drawing.Point(48, 148);
            C7_box.Name = "C7_box";
            C7_box.Size = new System.Drawing.Size(49, 20);
            C7_box.TabIndex = 7;
            // 
            // C0_label
            // 
            C0_label.AutoSize = true;
            C0_label.Location = new System.Drawing.Point(22, 22);
            C0_label.Name = "C0_label";
            C0_label.Size = new System.Drawing.Size(20, 13);
            C0_label.TabIndex = 19;
            C0_label.Text = "C0";
            // 
            // PressH_TextBox
            // 
            PressH_TextBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)192)));
            PressH_TextBox.Enabled = false;
            PressH_TextBox.Location = new System.Drawing.Point(9, 40);
            PressH_TextBox.Name = "PressH_TextBox";
            PressH_TextBox.Size = new System.Drawing.Size(63, 20);
            PressH_TextBox.TabIndex = 1;
            // 
            // AcquireRawData_GroupBox
            // 
            AcquireRawData_GroupBox.Controls.Add(AvgCnt_NumericBox);
            AcquireRawData_GroupBox.Controls.Add(SkipCnt_NumericBox);
            AcquireRawData_GroupBox.Controls.Add(P2L_button);
            AcquireRawData_GroupBox.Controls.Add(Temp_Upp_button);
            AcquireRawData_GroupBox.Controls.Add(Temp_Med_button);
            AcquireRawData_GroupBox.Controls.Add(Temp_Low_Button);
            AcquireRawData_GroupBox.Controls.Add(P1L_button);
            AcquireRawData_GroupBox.Controls.Add(label105);
            AcquireRawData_GroupBox.Controls.Add(label104);
            AcquireRawData_GroupBox.Controls.Add(P1M_button);
            AcquireRawData_GroupBox.Controls.Add(P3M_button);
            AcquireRawData_GroupBox.Controls.Add(P4M_button);
            AcquireRawData_GroupBox.Controls.Add(P2M_button);
            AcquireRawData_GroupBox.Controls.Add(P2U_button);
            AcquireRawData_GroupBox.Controls.Add(P1U_button);
            AcquireRawData_GroupBox.Controls.Add(Target_perc_label);
            AcquireRawData_GroupBox.Controls.Add(High_label);
            AcquireRawData_GroupBox.Controls.Add(High_Med_label);
            AcquireRawData_GroupBox.Controls.Add(Low_Med_label);
            AcquireRawData_GroupBox.Controls.Add(Low_label);
            AcquireRawData_GroupBox.Controls.Add(Low_perc_box);
            AcquireRawData_GroupBox.Controls.Add(Temp_Upp_box);
            AcquireRawData_GroupBox.Controls.Add(Temp_Med_box);
            AcquireRawData_GroupBox.Controls.Add(Temp_Low_box);
            AcquireRawData_GroupBox.Controls.Add(P2L_box);
            AcquireRawData_GroupBox.Controls.Add(P1U_box);
            AcquireRawData_GroupBox.Controls.Add(P2U_box);
            AcquireRawData_GroupBox.Controls.Add(P2M_box);
            AcquireRawData_GroupBox.Controls.Add(P4M_box);
            AcquireRawData_GroupBox.Controls.Add(P3M_box);
            AcquireRawData_GroupBox.Controls.Add(P1M_box);
            AcquireRawData_GroupBox.Controls.Add(P1L_box);
            AcquireRawData_GroupBox.Controls.Add(High_perc_box);
            AcquireRawData_GroupBox.Controls.Add(High_Med_perc_box);
            AcquireRawData_GroupBox.Controls.Add(Low_Med_perc_box);
            AcquireRawData_GroupBox.Location = new System.Drawing.Point(406, 322);
            AcquireRawData_GroupBox.Name = "AcquireRawData_GroupBox";
            AcquireRawData_GroupBox.Size = new System.Drawing.Size(423, 207);
            AcquireRawData_GroupBox.TabIndex = 12;
            AcquireRawData_GroupBox.TabStop = false;
            AcquireRawData_GroupBox.Text = "Acquire Raw Data";
            // 
            // AvgCnt_NumericBox
            // 
            AvgCnt_NumericBox.Location = new System.Drawing.Point(221, 172);
            AvgCnt_NumericBox.Name = "AvgCnt_NumericBox";
            AvgCnt_NumericBox.Size = new System.Drawing.Size(43, 20);
            AvgCnt_NumericBox.TabIndex = 23;
            AvgCnt_NumericBox.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // SkipCnt_NumericBox
            // 
            SkipCnt_NumericBox.Location = new System.Drawing.Point(123, 172);
            SkipCnt_NumericBox.Name = "SkipCnt_NumericBox";
            SkipCnt_NumericBox.Size = new System.Drawing.Size(43, 20);
            SkipCnt_NumericBox.TabIndex = 22;
            // 
            // P2L_button
            // 
            P2L_button.Enabled = false;
            P2L_button.Location = new System.Drawing.Point(178, 64);
            P2L_button.Name = "P2L_button";
            P2L_button.Size = new System.Drawing.Size(37, 23);
            P2L_button.TabIndex = 25;
            P2L_button.Text = "P2L";
            P2L_button.UseVisualStyleBackColor = true;
            P2L_button.Click += P2L_button_Click;
            // 
            // Temp_Upp_button
            // 
            Temp_Upp_button.Enabled = false;
            Temp_Upp_button.Location = new System.Drawing.Point(319, 17);
            Temp_Upp_button.Name = "Temp_Upp_button";
            Temp_Upp_button.Size = new System.Drawing.Size(92, 23);
            Temp_Upp_button.TabIndex = 32;
            Temp_Upp_button.Text = "Temp Upp";
            Temp_Upp_button.UseVisualStyleBackColor = true;
            Temp_Upp_button.Click += Temp_Upp_Button_Click;
            // 
            // Temp_Med_button
            // 
            Temp_Med_button.Enabled = false;
            Temp_Med_button.Location = new System.Drawing.Point(221, 17);
            Temp_Med_button.Name = "Temp_Med_button";
            Temp_Med_button.Size = new System.Drawing.Size(92, 23);
            Temp_Med_button.TabIndex = 27;
            Temp_Med_button.Text = "Temp Med";
            Temp_Med_button.UseVisualStyleBackColor = true;
            Temp_Med_button.Click += Temp_Med_Button_Click;
            // 
            // Temp_Low_Button
            // 
            Temp_Low_Button.Enabled = false;
            Temp_Low_Button.Location = new System.Drawing.Point(123, 17);
            Temp_Low_Button.Name = "Temp_Low_Button";
            Temp_Low_Button.Size = new System.Drawing.Size(92, 23);
            Temp_Low_Button.TabIndex = 24;
            Temp_Low_Button.Text = "Temp Low";
            Temp_Low_Button.UseVisualStyleBackColor = true;
            Temp_Low_Button.Click += Temp_Low_Button_Click;
            // 
            // P1L_button
            // 
            P1L_button.Enabled = false;
            P1L_button.Location = new System.Drawing.Point(178, 142);
            P1L_button.Name = "P1L_button";
            P1L_button.Size = new System.Drawing.Size(37, 23);
            P1L_button.TabIndex = 26;
            P1L_button.Text = "P1L";
            P1L_button.UseVisualStyleBackColor = true;
            P1L_button.Click += P1L_button_Click;
            // 
            // label105
            // 
            label105.AutoSize = true;
            label105.Location = new System.Drawing.Point(175, 174);
            label105.Name = "label105";
            label105.Size = new System.Drawing.Size(42, 13);
            label105.TabIndex = 6;
            label105.Text = "AvgCnt";
            // 
            // label104
            // 
            label104.AutoSize = true;
            label104.Location = new System.Drawing.Point(74, 174);
            label104.Name = "label104";
            label104.Size = new System.Drawing.Size(44, 13);
            label104.TabIndex = 5;
            label104.Text = "SkipCnt";
            // 
            // P1M_button
            // 
            P1M_button.Enabled = false;
            P1M_button.Location = new System.Drawing.Point(276, 142);
            P1M_button.Name = "P1M_button";
            P1M_button.Size = new System.Drawing.Size(37, 23);
            P1M_button.TabIndex = 31;
            P1M_button.Text = "P1M";
            P1M_button.UseVisualStyleBackColor = true;
            P1M_button.Click += P1M_button_Click;
            // 
            // P3M_button
            // 
            P3M_button.Enabled = false;
            P3M_button.Location = new System.Drawing.Point(276, 116);
            P3M_button.Name = "P3M_button";
            P3M_button.Size = new System.Drawing.Size(37, 23);
            P3M_button.TabIndex = 30;
            P3M_button.Text = "P3M";
            P3M_button.UseVisualStyleBackColor = true;
            P3M_button.Click += P3M_button_Click;
            // 
            // P4M_button
            // 
            P4M_button.Enabled = false;
            P4M_button.Location = new System.Drawing.Point(276, 90);
            P4M_button.Name = "P4M_button";
            P4M_button.Size = new System.Drawing.Size(37, 23);
            P4M_button.TabIndex = 29;
            P4M_button.Text = "P4M";
            P4M_button.UseVisualStyleBackColor = true;
            P4M_button.Click += P4M_button_Click;
            // 
            // P2M_button
            // 
            P2M_button.Enabled = false;
            P2M_button.Location = new System.Drawing.Point(276, 64);
            P2M_button.Name = "P2M_button";
            P2M_button.Size = new System.Drawing.Size(37, 23);
            P2M_button.TabIndex = 28;
            P2M_button.Text = "P2M";
            P2M_button.UseVisualStyleBackColor = true;
            P2M_button.Click += P2M_button_Click;
            // 
            // P2U_button
            // 
            P2U_button.Enabled = false;
            P2U_button.Location = new System.Drawing.Point(374, 64);
            P2U_button.Name = "P2U_button";
            P2U_button.Size = new System.Drawing.Size(37, 23);
            P2U_button.TabIndex = 33;
            P2U_button.Text = "P2U";
            P2U_button.UseVisualStyleBackColor = true;
            P2U_button.Click += P2U_button_Click;
            // 
            // P1U_button
            // 
            P1U_button.Enabled = false;
            P1U_button.Location = new System.Drawing.Point(374, 142);
            P1U_button.Name = "P1U_button";
            P1U_button.Size = new System.Drawing.Size(37, 23);
            P1U_button.TabIndex = 34;
            P1U_button.Text = "P1U";
            P1U_button.UseVisualStyleBackColor = true;
            P1U_button.Click += P1U_button_Click;
            // 
            // Target_perc_label
            // 
            Target_perc_label.AutoSize = true;
            Target_perc_label.Location = new System.Drawing.Point(69, 47);
            Target_perc_label.Name = "Target_perc_label";
            Target_perc_label.Size = new System.Drawing.Size(49, 13);
            Target_perc_label.TabIndex = 0;
            Target_perc_label.Text = "Target %";
            // 
            // High_label
            // 
            High_label.AutoSize = true;
            High_label.Location = new System.Drawing.Point(33, 69);
            High_label.Name = "High_label";
            High_label.Size = new System.Drawing.Size(29, 13);
            High_label.TabIndex = 1;
            High_label.Text = "High";
            // 
            // High_Med_label
            // 
            High_Med_label.AutoSize = true;
            High_Med_label.Location = new System.Drawing.Point(11, 95);
            High_Med_label.Name = "High_Med_label";
            High_Med_label.Size = new System.Drawing.Size(53, 13);
            High_Med_label.TabIndex = 2;
            High_Med_label.Text = "High-Med";
            // 
            // Low_Med_label
            // 
            Low_Med_label.AutoSize = true;
            Low_Med_label.Location = new System.Drawing.Point(11, 121);
            Low_Med_label.Name = "Low_Med_label";
            Low_Med_label.Size = new System.Drawing.Size(51, 13);
            Low_Med_label.TabIndex = 3;
            Low_Med_label.Text = "Low-Med";
            // 
            // Low_label
            // 
            Low_label.AutoSize = true;
            Low_label.Location = new System.Drawing.Point(35, 147);
            Low_label.Name = "Low_label";
            Low_label.Size = new System.Drawing.Size(27, 13);
            Low_label.TabIndex = 4;
            Low_label.Text = "Low";
            // 
            // Low_perc_box
            // 
            Low_perc_box.Enabled = false;
            Low_perc_box.Location = new System.Drawing.Point(68, 144);
            Low_perc_box.Name = "Low_perc_box";
            Low_perc_box.Size = new System.Drawing.Size(49, 20);
            Low_perc_box.TabIndex = 10;
            Low_perc_box.Text = "10";
            // 
            // Temp_Upp_box
            // 
            Temp_Upp_box.Enabled = false;
            Temp_Upp_box.Location = new System.Drawing.Point(319, 40);
            Temp_Upp_box.Name = "Temp_Upp_box";
            Temp_Upp_box.Size = new System.Drawing.Size(92, 20);
            Temp_Upp_box.TabIndex = 19;
            // 
            // Temp_Med_box
            // 
            Temp_Med_box.Enabled = false;
            Temp_Med_box.Location = new System.Drawing.Point(221, 40);
            Temp_Med_box.Name = "Temp_Med_box";
            Temp_Med_box.Size = new System.Drawing.Size(92, 20);
            Temp_Med_box.TabIndex = 14;
            // 
            // Temp_Low_box
            // 
            Temp_Low_box.Enabled = false;
            Temp_Low_box.Location = new System.Drawing.Point(123, 40);
            Temp_Low_box.Name = "Temp_Low_box";
            Temp_Low_box.Size = new System.Drawing.Size(92, 20);
            Temp_Low_box.TabIndex = 11;
            // 
            // P2L_box
            // 
            P2L_box.Enabled = false;
            P2L_box.Location = new System.Drawing.Point(123, 66);
            P2L_box.Name = "P2L_box";
            P2L_box.Size = new System.Drawing.Size(49, 20);
            P2L_box.TabIndex = 12;
            // 
            // P1U_box
            // 
            P1U_box.Enabled = false;
            P1U_box.Location = new System.Drawing.Point(319, 144);
            P1U_box.Name = "P1U_box";
            P1U_box.Size = new System.Drawing.Size(49, 20);
            P1U_box.TabIndex = 21;
            // 
            // P2U_box
            // 
            P2U_box.Enabled = false;
            P2U_box.Location = new System.Drawing.Point(319, 66);
            P2U_box.Name = "P2U_box";
            P2U_box.Size = new System.Drawing.Size(49, 20);
            P2U_box.TabIndex = 20;
            // 
            // P2M_box
            // 
            P2M_box.Enabled = false;
            P2M_box.Location = new System.Drawing.Point(221, 66);
            P2M_box.Name = "P2M_box";
            P2M_box.Size = new System.Drawing.Size(49, 20);
            P2M_box.TabIndex = 15;
            // 
            // P4M_box
            // 
            P4M_box.Enabled = false;
            P4M_box.Location = new System.Drawing.Point(221, 92);
            P4M_box.Name = "P4M_box";
            P4M_box.Size = new System.Drawing.Size(49, 20);
            P4M_box.TabIndex = 16;
            // 
            // P3M_box
            // 
            P3M_box.Enabled = false;
            P3M_box.Location = new System.Drawing.Point(221, 118);
            P3M_box.Name = "P3M_box";
            P3M_box.Size = new System.Drawing.Size(49, 20);
            P3M_box.TabIndex = 17;
            // 
            // P1M_box
            // 
            P1M_box.Enabled = false;
            P1M_box.Location = new System.Drawing.Point(221, 144);
            P1M_box.Name = "P1M_box";
            P1M_box.Size = new System.Drawing.Size(49, 20);
            P1M_box.TabIndex = 18;
            // 
            // P1L_box
            // 
            P1L_box.Enabled = false;
            P1L_box.Location = new System.Drawing.Point(123, 144);
            P1L_box.Name = "P1L_box";
            P1L_box.Size = new System.Drawing.Size(49, 20);
            P1L_box.TabIndex = 13;
            // 
            // High_perc_box
            // 
            High_perc_box.Enabled = false;
            High_perc_box.Location = new System.Drawing.Point(68, 66);
            High_perc_box.Name = "High_perc_box";
            High_perc_box.Size = new System.Drawing.Size(49, 20);
            High_perc_box.TabIndex = 7;
            High_perc_box.Text = "90";
            // 
            // High_Med_perc_box
            // 
            High_Med_perc_box.Enabled = false;
            High_Med_perc_box.Location = new System.Drawing.Point(68, 92);
            High_Med_perc_box.Name = "High_Med_perc_box";
            High_Med_perc_box.Size = new System.Drawing.Size(49, 20);
            High_Med_perc_box.TabIndex = 8;
            High_Med_perc_box.Text = "70";
            // 
            // Low_Med_perc_box
            // 
            Low_Med_perc_box.Enabled = false;
            Low_Med_perc_box.Location = new System.Drawing.Point(68, 118);
            Low_Med_perc_box.Name = "Low_Med_perc_box";
            Low_Med_perc_box.Size = new System.Drawing.Size(49, 20);
            Low_Med_perc_box.TabIndex = 9;
            Low_Med_perc_box.Text = "50";
            // 
            // ADCRng_GroupBox
            // 
            ADCRng_GroupBox.Controls.Add(deltaRange_TextBox);
            ADCRng_GroupBox.Controls.Add(RngChk_CheckBox);
            ADCRng_GroupBox.Controls.Add(TempH_TextBox);
            ADCRng_GroupBox.Controls.Add(TempL_TextBox);
            ADCRng_GroupBox.Controls.Add(PressL_TextBox);
            ADCRng_GroupBox.Controls.Add(label101);
            ADCRng_GroupBox.Controls.Add(label103);
            ADCRng_GroupBox.Controls.Add(label100);
            ADCRng_GroupBox.Controls.Add(PressH_TextBox);
            ADCRng_GroupBox.Location = new System.Drawing.Point(320, 300);
            ADCRng_GroupBox.Name = "ADCRng_GroupBox";
            ADCRng_GroupBox.Size = new System.Drawing.Size(84, 229);
            ADCRng_GroupBox.TabIndex = 11;
            ADCRng_GroupBox.TabStop = false;
            ADCRng_GroupBox.Text = "ADCRng";
            // 
            // deltaRange_TextBox
            // 
            deltaRange_TextBox.Location = new System.Drawing.Point(7, 190);
            deltaRange_TextBox.Name = "deltaRange_TextBox";
            deltaRange_TextBox.Size = new System.Drawing.Size(44, 20);
            deltaRange_TextBox.TabIndex = 7;
            deltaRange_TextBox.Text = "0";
            deltaRange_TextBox.TextChanged += deltaRange_TextBox_TextChanged;
            // 
            // RngChk_CheckBox
            // 
            RngChk_CheckBox.AutoSize = true;
            RngChk_CheckBox.Location = new System.Drawing.Point(4, 170);
            RngChk_CheckBox.Name = "RngChk_CheckBox";
            RngChk_CheckBox.Size = new System.Drawing.Size(82, 17);
            RngChk_CheckBox.TabIndex = 6;
            RngChk_CheckBox.Text = "Range Limit";
            RngChk_CheckBox.UseVisualStyleBackColor = true;
            RngChk_CheckBox.CheckedChanged += RngChk_CheckBox_CheckedChanged;
            // 
            // TempH_TextBox
            // 
            TempH_TextBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)192)));
            TempH_TextBox.Enabled = false;
            TempH_TextBox.Location = new System.Drawing.Point(9, 115);
            TempH_TextBox.Name = "TempH_TextBox";
            TempH_TextBox.Size = new System.Drawing.Size(63, 20);
            TempH_TextBox.TabIndex = 4;
            // 
            // TempL_TextBox
            // 
            TempL_TextBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)192)));
            TempL_TextBox.Enabled = false;
            TempL_TextBox.Location = new System.Drawing.Point(9, 142);
            TempL_TextBox.Name = "TempL_TextBox";
            TempL_TextBox.Size = new System.Drawing.Size(63, 20);
            TempL_TextBox.TabIndex = 5;
            // 
            // PressL_TextBox
            // 
            PressL_TextBox.BackColor = System.Drawing.Color.FromArgb(((int)((byte)192)), ((int)((byte)255)), ((int)((byte)192)));
            PressL_TextBox.Enabled = false;
            PressL_TextBox.Location = new System.Drawing.Point(9, 66);
            PressL_TextBox.Name = "PressL_TextBox";
            PressL_TextBox.Size = new System.Drawing.Size(63, 20);
            PressL_TextBox.TabIndex = 2;
            // 
            // label101
            // 
            label101.AutoSize = true;
            label101.Location = new System.Drawing.Point(9, 95);
            label101.Name = "label101";
            label101.Size = new System.Drawing.Size(37, 13);
            label101.TabIndex = 3;
            label101.Text = "Temp:";
            // 
            // label103
            // 
            label103.AutoSize = true;
            label103.Location = new System.Drawing.Point(54, 193);
            label103.Name = "label103";
            label103.Size = new System.Drawing.Size(21, 13);
            label103.TabIndex = 8;
            label103.Text = "[%]";
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Location = new System.Drawing.Point(10, 19);
            label100.Name = "label100";
            label100.Size = new System.Drawing.Size(36, 13);
            label100.TabIndex = 0;
            label100.Text = "Press:";
            // 
            // Calibration_GroupBox
            // 
            Calibration_GroupBox.Controls.Add(Pressure_Calib_combobox);
            Calibration_GroupBox.Controls.Add(Temp_Calib_combobox);
            Calibration_GroupBox.Controls.Add(label98);
            Calibration_GroupBox.Controls.Add(label97);
            Calibration_GroupBox.Location = new System.Drawing.Point(319, 220);
            Calibration_GroupBox.Name = "Calibration_GroupBox";
            Calibration_GroupBox.Size = new System.Drawing.Size(171, 76);
            Calibration_GroupBox.TabIndex = 9;
            Calibration_GroupBox.TabStop = false;
            Calibration_GroupBox.Text = "Calibration";
            // 
            // Pressure_Calib_combobox
            // 
            Pressure_Calib_combobox.FormattingEnabled = true;
            Pressure_Calib_combobox.Items.AddRange(new object[] { "NO", "LINEAR", "NL 2nd", "NL 3rd" });
            Pressure_Calib_combobox.Location = new System.Drawing.Point(103, 16);
            Pressure_Calib_combobox.Name = "Pressure_Calib_combobox";
            Pressure_Calib_combobox.Size = new System.Drawing.Size(58, 21);
            Pressure_Calib_combobox.TabIndex = 0;
            Pressure_Calib_combobox.Text = "NO";
            Pressure_Calib_combobox.SelectedIndexChanged += Pressure_Calib_combobox_SelectedIndexChanged;
            // 
            // Temp_Calib_combobox
            // 
            Temp_Calib_combobox.FormattingEnabled = true;
            Temp_Calib_combobox.Items.AddRange(new object[] { "NO", "LINEAR", "NL 2nd" });
            Temp_Calib_combobox.Location = new System.Drawing.Point(103, 43);
            Temp_Calib_combobox.Name = "Temp_Calib_combobox";
            Temp_Calib_combobox.Size = new System.Drawing.Size(58, 21);
            Temp_Calib_combobox.TabIndex = 1;
            Temp_Calib_combobox.Text = "NO";
            Temp_Calib_combobox.SelectedIndexChanged += Temp_Calib_combobox_SelectedIndexChanged;
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.Location = new System.Drawing.Point(27, 46);
            label98.Name = "label98";
            label98.Size = new System.Drawing.Size(70, 13);
            label98.TabIndex = 7;
            label98.Text = "Temperature:";
            // 
            // label97
            // 
            label97.AutoSize = true;
            label97.Location = new System.Drawing.Point(14, 20);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(83, 13);
            label97.TabIndex = 7;
            label97.Text = "Pressure (Main):";
            // 
            // MassCalPanel
            // 
            MassCalPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            MassCalPanel.Location = new System.Drawing.Point(12, 12);
            MassCalPanel.Name = "MassCalPanel";
            MassCalPanel.Size = new System.Drawing.Size(150, 165);
            MassCalPanel.TabIndex = 0;
            // 
            // SaveCalibrationCoefficients_Button
            // 
            SaveCalibrationCoefficients_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SaveCalibrationCoefficients_Button.Location = new System.Drawing.Point(695, 535);
            SaveCalibrationCoefficients_Button.Name = "SaveCalibrationCoefficients_Button";
            SaveCalibrationCoefficients_Button.Size = new System.Drawing.Size(134, 40);
            SaveCalibrationCoefficients_Button.TabIndex = 2;
            SaveCalibrationCoefficients_Button.Text = "Save Calibration Coefficients";
            SaveCalibrationCoefficients_Button.UseVisualStyleBackColor = true;
            SaveCalibrationCoefficients_Button.Click += SaveCalibrationCoefficients_Button_Click;
            // 
            // LoadCalibrationCoefficients_Button
            // 
            LoadCalibrationCoefficients_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LoadCalibrationCoefficients_Button.Location = new System.Drawing.Point(835, 534);
            LoadCalibrationCoefficients_Button.Name = "LoadCalibrationCoefficients_Button";
            LoadCalibrationCoefficients_Button.Size = new System.Drawing.Size(134, 40);
            LoadCalibrationCoefficients_Button.TabIndex = 2;
            LoadCalibrationCoefficients_Button.Text = "Load Calibration Coefficient";
            LoadCalibrationCoefficients_Button.UseVisualStyleBackColor = true;
            LoadCalibrationCoefficients_Button.Click += LoadCalibrationCoefficients_Button_Click;
            // 
            // ZSC31150_Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1055, 668);
            Controls.Add(LoadCalibrationCoefficients_Button);
            Controls.Add(SaveCalibrationCoefficients_Button);
            Controls.Add(MassCalPanel);
            Controls.Add(groupBox7);
            Controls.Add(groupBox6);
            Controls.Add(AcquireRawData_GroupBox);
            Controls.Add(ADCRng_GroupBox);
            Controls.Add(Calibration_GroupBox);
            Controls.Add(groupBox9);
            Controls.Add(AdjustFailsafeOscillator_GroupBox);
            Controls.Add(DigitalFilter_GroupBox);
            Controls.Add(TemperatureSensor_GroupBox);
            Controls.Add(ADCAdjust_GroupBox);
            Controls.Add(BridgeSensorAdaptation);
            Name = "ZSC31150_Form";
            Text = "ZSC31150 Configuration Tool";
            Load += ZSC31150_Load;
            BridgeSensorAdaptation.ResumeLayout(false);
            BridgeSensorAdaptation.PerformLayout();
            SensorMode_GroupBox.ResumeLayout(false);
            SensorMode_GroupBox.PerformLayout();
            ADCAdjust_GroupBox.ResumeLayout(false);
            ADCAdjust_GroupBox.PerformLayout();
            TemperatureSensor_GroupBox.ResumeLayout(false);
            TemperatureSensor_GroupBox.PerformLayout();
            DigitalFilter_GroupBox.ResumeLayout(false);
            DigitalFilter_GroupBox.PerformLayout();
            AdjustFailsafeOscillator_GroupBox.ResumeLayout(false);
            AdjustFailsafeOscillator_GroupBox.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            AcquireRawData_GroupBox.ResumeLayout(false);
            AcquireRawData_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)AvgCnt_NumericBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)SkipCnt_NumericBox).EndInit();
            ADCRng_GroupBox.ResumeLayout(false);
            ADCRng_GroupBox.PerformLayout();
            Calibration_GroupBox.ResumeLayout(false);
            Calibration_GroupBox.PerformLayout();
            ResumeLayout(false);
        }

    }
}
