namespace FenroVio.ProductionWizard.ProductionWizard_ChildForms
{
    partial class PW_Calibration_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.ResizePanel = new System.Windows.Forms.Panel();
            this.loadNewCalibrationFromFile_Checkbox = new System.Windows.Forms.CheckBox();
            this.OverwriteAFE_CheckBox = new System.Windows.Forms.CheckBox();
            this.StartNewCalibration_Button = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.SerialNumber_TextBox = new System.Windows.Forms.TextBox();
            this.CalibrationPoint_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.Load_Calibration_Button = new System.Windows.Forms.Button();
            this.SaveCalibration_Button = new System.Windows.Forms.Button();
            this.Calibrate_Button = new System.Windows.Forms.Button();
            this.CalPoints_Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.T4_Temperature_TextBox = new System.Windows.Forms.TextBox();
            this.T3_Temperature_TextBox = new System.Windows.Forms.TextBox();
            this.T2_Temperature_TextBox = new System.Windows.Forms.TextBox();
            this.T1_Temperature_TextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.AcquireRawData_GroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.High_label = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Low_label = new System.Windows.Forms.Label();
            this.P4_OutputValue_TextBox = new System.Windows.Forms.TextBox();
            this.Target_perc_label = new System.Windows.Forms.Label();
            this.P4_Main_TextBox = new System.Windows.Forms.TextBox();
            this.P3_Main_TextBox = new System.Windows.Forms.TextBox();
            this.P2_Main_TextBox = new System.Windows.Forms.TextBox();
            this.P1_Main_TextBox = new System.Windows.Forms.TextBox();
            this.P1_OutputValue_TextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.P3_OutputValue_TextBox = new System.Windows.Forms.TextBox();
            this.P2_OutputValue_TextBox = new System.Windows.Forms.TextBox();
            this.MeasuredValue_Label = new System.Windows.Forms.Label();
            this.P4_MeasuredValue_Textbox = new System.Windows.Forms.TextBox();
            this.P1_MeasuredValue_Textbox = new System.Windows.Forms.TextBox();
            this.Calibration_GroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.OutputType_ComboBox = new System.Windows.Forms.ComboBox();
            this.label224 = new System.Windows.Forms.Label();
            this.MainType_ComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label223 = new System.Windows.Forms.Label();
            this.TempType_ComboBox = new System.Windows.Forms.ComboBox();
            this.TemperatureOffsetOnly_CheckBox = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ApplyDACCalibration_CheckBox = new System.Windows.Forms.CheckBox();
            this.ApplyDacCalibration_Label = new System.Windows.Forms.Label();
            this.PageTitle_Label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.CurrentChannel_Textbox = new System.Windows.Forms.TextBox();
            this.ResizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalPoints_Chart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.AcquireRawData_GroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.Calibration_GroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResizePanel
            // 
            this.ResizePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResizePanel.Controls.Add(this.loadNewCalibrationFromFile_Checkbox);
            this.ResizePanel.Controls.Add(this.OverwriteAFE_CheckBox);
            this.ResizePanel.Controls.Add(this.StartNewCalibration_Button);
            this.ResizePanel.Controls.Add(this.label15);
            this.ResizePanel.Controls.Add(this.label27);
            this.ResizePanel.Controls.Add(this.CurrentChannel_Textbox);
            this.ResizePanel.Controls.Add(this.SerialNumber_TextBox);
            this.ResizePanel.Controls.Add(this.CalibrationPoint_ProgressBar);
            this.ResizePanel.Controls.Add(this.label4);
            this.ResizePanel.Controls.Add(this.Load_Calibration_Button);
            this.ResizePanel.Controls.Add(this.SaveCalibration_Button);
            this.ResizePanel.Controls.Add(this.Calibrate_Button);
            this.ResizePanel.Controls.Add(this.CalPoints_Chart);
            this.ResizePanel.Controls.Add(this.groupBox1);
            this.ResizePanel.Controls.Add(this.AcquireRawData_GroupBox);
            this.ResizePanel.Controls.Add(this.Calibration_GroupBox);
            this.ResizePanel.Controls.Add(this.PageTitle_Label);
            this.ResizePanel.Controls.Add(this.label1);
            this.ResizePanel.Location = new System.Drawing.Point(2, 2);
            this.ResizePanel.Name = "ResizePanel";
            this.ResizePanel.Size = new System.Drawing.Size(1174, 797);
            this.ResizePanel.TabIndex = 1;
            // 
            // loadNewCalibrationFromFile_Checkbox
            // 
            this.loadNewCalibrationFromFile_Checkbox.AutoSize = true;
            this.loadNewCalibrationFromFile_Checkbox.Location = new System.Drawing.Point(41, 752);
            this.loadNewCalibrationFromFile_Checkbox.Name = "loadNewCalibrationFromFile_Checkbox";
            this.loadNewCalibrationFromFile_Checkbox.Size = new System.Drawing.Size(163, 17);
            this.loadNewCalibrationFromFile_Checkbox.TabIndex = 30;
            this.loadNewCalibrationFromFile_Checkbox.Text = "Load new calibration from file";
            this.toolTip1.SetToolTip(this.loadNewCalibrationFromFile_Checkbox, "Open a file dialog to allow for the selection of a previously saved calibration points");
            this.loadNewCalibrationFromFile_Checkbox.UseVisualStyleBackColor = true;
            // 
            // OverwriteAFE_CheckBox
            // 
            this.OverwriteAFE_CheckBox.AutoSize = true;
            this.OverwriteAFE_CheckBox.Location = new System.Drawing.Point(41, 729);
            this.OverwriteAFE_CheckBox.Name = "OverwriteAFE_CheckBox";
            this.OverwriteAFE_CheckBox.Size = new System.Drawing.Size(94, 17);
            this.OverwriteAFE_CheckBox.TabIndex = 30;
            this.OverwriteAFE_CheckBox.Text = "Overwrite AFE";
            this.toolTip1.SetToolTip(this.OverwriteAFE_CheckBox, "Retain the Analogue Front End configuration currently selected and program it into the new device");
            this.OverwriteAFE_CheckBox.UseVisualStyleBackColor = true;
            // 
            // StartNewCalibration_Button
            // 
            this.StartNewCalibration_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartNewCalibration_Button.Location = new System.Drawing.Point(9, 667);
            this.StartNewCalibration_Button.Name = "StartNewCalibration_Button";
            this.StartNewCalibration_Button.Size = new System.Drawing.Size(272, 56);
            this.StartNewCalibration_Button.TabIndex = 25;
            this.StartNewCalibration_Button.Text = "Start New Calibration";
            this.toolTip1.SetToolTip(this.StartNewCalibration_Button, "Start a new calibration with a new device");
            this.StartNewCalibration_Button.UseVisualStyleBackColor = true;
            this.StartNewCalibration_Button.Click += new System.EventHandler(this.StartNewCalibration_Button_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 41);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(76, 13);
            this.label27.TabIndex = 29;
            this.label27.Text = "Serial Number:";
            // 
            // SerialNumber_TextBox
            // 
            this.SerialNumber_TextBox.Location = new System.Drawing.Point(82, 38);
            this.SerialNumber_TextBox.Name = "SerialNumber_TextBox";
            this.SerialNumber_TextBox.ReadOnly = true;
            this.SerialNumber_TextBox.Size = new System.Drawing.Size(138, 20);
            this.SerialNumber_TextBox.TabIndex = 28;
            // 
            // CalibrationPoint_ProgressBar
            // 
            this.CalibrationPoint_ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CalibrationPoint_ProgressBar.Location = new System.Drawing.Point(371, 772);
            this.CalibrationPoint_ProgressBar.Name = "CalibrationPoint_ProgressBar";
            this.CalibrationPoint_ProgressBar.Size = new System.Drawing.Size(800, 23);
            this.CalibrationPoint_ProgressBar.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 528);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(277, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Click a point on the graph to take that measurement point";
            // 
            // Load_Calibration_Button
            // 
            this.Load_Calibration_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Load_Calibration_Button.Location = new System.Drawing.Point(147, 610);
            this.Load_Calibration_Button.Name = "Load_Calibration_Button";
            this.Load_Calibration_Button.Size = new System.Drawing.Size(135, 55);
            this.Load_Calibration_Button.TabIndex = 25;
            this.Load_Calibration_Button.Text = "Load";
            this.toolTip1.SetToolTip(this.Load_Calibration_Button, "Load a set of calibration points from previously saved");
            this.Load_Calibration_Button.UseVisualStyleBackColor = true;
            this.Load_Calibration_Button.Click += new System.EventHandler(this.Load_Calibration_Button_Click);
            // 
            // SaveCalibration_Button
            // 
            this.SaveCalibration_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveCalibration_Button.Location = new System.Drawing.Point(9, 610);
            this.SaveCalibration_Button.Name = "SaveCalibration_Button";
            this.SaveCalibration_Button.Size = new System.Drawing.Size(135, 55);
            this.SaveCalibration_Button.TabIndex = 25;
            this.SaveCalibration_Button.Text = "Save";
            this.toolTip1.SetToolTip(this.SaveCalibration_Button, "Save this set of calibration points for future use");
            this.SaveCalibration_Button.UseVisualStyleBackColor = true;
            this.SaveCalibration_Button.Click += new System.EventHandler(this.SaveCalibration_Button_Click);
            // 
            // Calibrate_Button
            // 
            this.Calibrate_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Calibrate_Button.Location = new System.Drawing.Point(9, 553);
            this.Calibrate_Button.Name = "Calibrate_Button";
            this.Calibrate_Button.Size = new System.Drawing.Size(272, 55);
            this.Calibrate_Button.TabIndex = 25;
            this.Calibrate_Button.Text = "Calibrate";
            this.toolTip1.SetToolTip(this.Calibrate_Button, "Calibrate from measured calibration points, program device and switch to analogue output for external measurement");
            this.Calibrate_Button.UseVisualStyleBackColor = true;
            this.Calibrate_Button.Click += new System.EventHandler(this.Calibrate_Button_Click);
            // 
            // CalPoints_Chart
            // 
            this.CalPoints_Chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.Title = "Temperature (°C)";
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.Title = "Force/Pressure";
            chartArea1.Name = "ChartArea1";
            this.CalPoints_Chart.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.CalPoints_Chart.Legends.Add(legend1);
            this.CalPoints_Chart.Location = new System.Drawing.Point(290, 68);
            this.CalPoints_Chart.Name = "CalPoints_Chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.LabelBackColor = System.Drawing.Color.White;
            series1.LabelBorderColor = System.Drawing.Color.Black;
            series1.Legend = "Legend1";
            series1.MarkerColor = System.Drawing.Color.Red;
            series1.MarkerSize = 20;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Cross;
            series1.Name = "CalPoints";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series2.Color = System.Drawing.Color.Green;
            series2.LabelBackColor = System.Drawing.Color.White;
            series2.LabelBorderColor = System.Drawing.Color.Black;
            series2.Legend = "Legend1";
            series2.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series2.MarkerSize = 15;
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series2.Name = "Completed CalPoints";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.LabelBackColor = System.Drawing.Color.White;
            series3.LabelBorderColor = System.Drawing.Color.Black;
            series3.Legend = "Legend1";
            series3.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            series3.MarkerSize = 20;
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series3.Name = "Temperature";
            this.CalPoints_Chart.Series.Add(series1);
            this.CalPoints_Chart.Series.Add(series2);
            this.CalPoints_Chart.Series.Add(series3);
            this.CalPoints_Chart.Size = new System.Drawing.Size(881, 704);
            this.CalPoints_Chart.TabIndex = 24;
            this.CalPoints_Chart.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Calibration Points";
            title1.Text = "Calibration Points";
            this.CalPoints_Chart.Titles.Add(title1);
            this.CalPoints_Chart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CalPoints_Chart_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(6, 379);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 140);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Temperature Calibration Values";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.57143F));
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.label11, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.T4_Temperature_TextBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.T3_Temperature_TextBox, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.T2_Temperature_TextBox, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.T1_Temperature_TextBox, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(272, 121);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "T4";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "T3";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "T2";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 102);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "T1";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(75, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(193, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Temperature (°C)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T4_Temperature_TextBox
            // 
            this.T4_Temperature_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.T4_Temperature_TextBox.Enabled = false;
            this.T4_Temperature_TextBox.Location = new System.Drawing.Point(75, 18);
            this.T4_Temperature_TextBox.Name = "T4_Temperature_TextBox";
            this.T4_Temperature_TextBox.Size = new System.Drawing.Size(193, 20);
            this.T4_Temperature_TextBox.TabIndex = 7;
            this.T4_Temperature_TextBox.Text = "100";
            this.T4_Temperature_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // T3_Temperature_TextBox
            // 
            this.T3_Temperature_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.T3_Temperature_TextBox.Enabled = false;
            this.T3_Temperature_TextBox.Location = new System.Drawing.Point(75, 45);
            this.T3_Temperature_TextBox.Name = "T3_Temperature_TextBox";
            this.T3_Temperature_TextBox.Size = new System.Drawing.Size(193, 20);
            this.T3_Temperature_TextBox.TabIndex = 7;
            this.T3_Temperature_TextBox.Text = "60";
            this.T3_Temperature_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // T2_Temperature_TextBox
            // 
            this.T2_Temperature_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.T2_Temperature_TextBox.Enabled = false;
            this.T2_Temperature_TextBox.Location = new System.Drawing.Point(75, 72);
            this.T2_Temperature_TextBox.Name = "T2_Temperature_TextBox";
            this.T2_Temperature_TextBox.Size = new System.Drawing.Size(193, 20);
            this.T2_Temperature_TextBox.TabIndex = 7;
            this.T2_Temperature_TextBox.Text = "-30";
            this.T2_Temperature_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // T1_Temperature_TextBox
            // 
            this.T1_Temperature_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.T1_Temperature_TextBox.Location = new System.Drawing.Point(75, 99);
            this.T1_Temperature_TextBox.Name = "T1_Temperature_TextBox";
            this.T1_Temperature_TextBox.Size = new System.Drawing.Size(193, 20);
            this.T1_Temperature_TextBox.TabIndex = 7;
            this.T1_Temperature_TextBox.Text = "20";
            this.T1_Temperature_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Cal Point";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AcquireRawData_GroupBox
            // 
            this.AcquireRawData_GroupBox.Controls.Add(this.tableLayoutPanel1);
            this.AcquireRawData_GroupBox.Location = new System.Drawing.Point(6, 219);
            this.AcquireRawData_GroupBox.Name = "AcquireRawData_GroupBox";
            this.AcquireRawData_GroupBox.Size = new System.Drawing.Size(278, 154);
            this.AcquireRawData_GroupBox.TabIndex = 23;
            this.AcquireRawData_GroupBox.TabStop = false;
            this.AcquireRawData_GroupBox.Text = "Main Calibration Values";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.57143F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.42857F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.High_label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Low_label, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.P4_OutputValue_TextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Target_perc_label, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.P4_Main_TextBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.P3_Main_TextBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.P2_Main_TextBox, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.P1_Main_TextBox, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.P1_OutputValue_TextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.P3_OutputValue_TextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.P2_OutputValue_TextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.MeasuredValue_Label, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.P4_MeasuredValue_Textbox, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.P1_MeasuredValue_Textbox, 3, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(272, 135);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(128, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 26);
            this.label2.TabIndex = 0;
            this.label2.Text = "Force/ Pressure";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // High_label
            // 
            this.High_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.High_label.AutoSize = true;
            this.High_label.Location = new System.Drawing.Point(4, 34);
            this.High_label.Name = "High_label";
            this.High_label.Size = new System.Drawing.Size(64, 13);
            this.High_label.TabIndex = 1;
            this.High_label.Text = "P4";
            this.High_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "P3";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "P2";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Low_label
            // 
            this.Low_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Low_label.AutoSize = true;
            this.Low_label.Location = new System.Drawing.Point(4, 115);
            this.Low_label.Name = "Low_label";
            this.Low_label.Size = new System.Drawing.Size(64, 13);
            this.Low_label.TabIndex = 4;
            this.Low_label.Text = "P1";
            this.Low_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P4_OutputValue_TextBox
            // 
            this.P4_OutputValue_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P4_OutputValue_TextBox.Location = new System.Drawing.Point(75, 31);
            this.P4_OutputValue_TextBox.Name = "P4_OutputValue_TextBox";
            this.P4_OutputValue_TextBox.Size = new System.Drawing.Size(46, 20);
            this.P4_OutputValue_TextBox.TabIndex = 7;
            this.P4_OutputValue_TextBox.Text = "4.5";
            this.P4_OutputValue_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // Target_perc_label
            // 
            this.Target_perc_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Target_perc_label.AutoSize = true;
            this.Target_perc_label.Location = new System.Drawing.Point(75, 1);
            this.Target_perc_label.Name = "Target_perc_label";
            this.Target_perc_label.Size = new System.Drawing.Size(46, 26);
            this.Target_perc_label.TabIndex = 0;
            this.Target_perc_label.Text = "Output Value";
            this.Target_perc_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P4_Main_TextBox
            // 
            this.P4_Main_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P4_Main_TextBox.Location = new System.Drawing.Point(128, 31);
            this.P4_Main_TextBox.Name = "P4_Main_TextBox";
            this.P4_Main_TextBox.Size = new System.Drawing.Size(50, 20);
            this.P4_Main_TextBox.TabIndex = 7;
            this.P4_Main_TextBox.Text = "10";
            this.P4_Main_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // P3_Main_TextBox
            // 
            this.P3_Main_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P3_Main_TextBox.Enabled = false;
            this.P3_Main_TextBox.Location = new System.Drawing.Point(128, 58);
            this.P3_Main_TextBox.Name = "P3_Main_TextBox";
            this.P3_Main_TextBox.Size = new System.Drawing.Size(50, 20);
            this.P3_Main_TextBox.TabIndex = 7;
            this.P3_Main_TextBox.Text = "6";
            this.P3_Main_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // P2_Main_TextBox
            // 
            this.P2_Main_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P2_Main_TextBox.Enabled = false;
            this.P2_Main_TextBox.Location = new System.Drawing.Point(128, 85);
            this.P2_Main_TextBox.Name = "P2_Main_TextBox";
            this.P2_Main_TextBox.Size = new System.Drawing.Size(50, 20);
            this.P2_Main_TextBox.TabIndex = 7;
            this.P2_Main_TextBox.Text = "3";
            this.P2_Main_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // P1_Main_TextBox
            // 
            this.P1_Main_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P1_Main_TextBox.Location = new System.Drawing.Point(128, 112);
            this.P1_Main_TextBox.Name = "P1_Main_TextBox";
            this.P1_Main_TextBox.Size = new System.Drawing.Size(50, 20);
            this.P1_Main_TextBox.TabIndex = 7;
            this.P1_Main_TextBox.Text = "0";
            this.P1_Main_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // P1_OutputValue_TextBox
            // 
            this.P1_OutputValue_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P1_OutputValue_TextBox.Location = new System.Drawing.Point(75, 112);
            this.P1_OutputValue_TextBox.Name = "P1_OutputValue_TextBox";
            this.P1_OutputValue_TextBox.Size = new System.Drawing.Size(46, 20);
            this.P1_OutputValue_TextBox.TabIndex = 10;
            this.P1_OutputValue_TextBox.Text = "0.5";
            this.P1_OutputValue_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Cal Point";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P3_OutputValue_TextBox
            // 
            this.P3_OutputValue_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P3_OutputValue_TextBox.Enabled = false;
            this.P3_OutputValue_TextBox.Location = new System.Drawing.Point(75, 58);
            this.P3_OutputValue_TextBox.Name = "P3_OutputValue_TextBox";
            this.P3_OutputValue_TextBox.Size = new System.Drawing.Size(46, 20);
            this.P3_OutputValue_TextBox.TabIndex = 7;
            this.P3_OutputValue_TextBox.Text = "2.9";
            this.P3_OutputValue_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // P2_OutputValue_TextBox
            // 
            this.P2_OutputValue_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P2_OutputValue_TextBox.Enabled = false;
            this.P2_OutputValue_TextBox.Location = new System.Drawing.Point(75, 85);
            this.P2_OutputValue_TextBox.Name = "P2_OutputValue_TextBox";
            this.P2_OutputValue_TextBox.Size = new System.Drawing.Size(46, 20);
            this.P2_OutputValue_TextBox.TabIndex = 7;
            this.P2_OutputValue_TextBox.Text = "1.7";
            this.P2_OutputValue_TextBox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // MeasuredValue_Label
            // 
            this.MeasuredValue_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MeasuredValue_Label.AutoSize = true;
            this.MeasuredValue_Label.Location = new System.Drawing.Point(185, 1);
            this.MeasuredValue_Label.Name = "MeasuredValue_Label";
            this.MeasuredValue_Label.Size = new System.Drawing.Size(83, 26);
            this.MeasuredValue_Label.TabIndex = 0;
            this.MeasuredValue_Label.Text = "Measured Value";
            this.MeasuredValue_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P4_MeasuredValue_Textbox
            // 
            this.P4_MeasuredValue_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P4_MeasuredValue_Textbox.Location = new System.Drawing.Point(185, 31);
            this.P4_MeasuredValue_Textbox.Name = "P4_MeasuredValue_Textbox";
            this.P4_MeasuredValue_Textbox.Size = new System.Drawing.Size(83, 20);
            this.P4_MeasuredValue_Textbox.TabIndex = 7;
            this.P4_MeasuredValue_Textbox.Text = "4.5";
            this.P4_MeasuredValue_Textbox.Visible = false;
            this.P4_MeasuredValue_Textbox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // P1_MeasuredValue_Textbox
            // 
            this.P1_MeasuredValue_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.P1_MeasuredValue_Textbox.Location = new System.Drawing.Point(185, 112);
            this.P1_MeasuredValue_Textbox.Name = "P1_MeasuredValue_Textbox";
            this.P1_MeasuredValue_Textbox.Size = new System.Drawing.Size(83, 20);
            this.P1_MeasuredValue_Textbox.TabIndex = 10;
            this.P1_MeasuredValue_Textbox.Text = "0.5";
            this.P1_MeasuredValue_Textbox.Visible = false;
            this.P1_MeasuredValue_Textbox.Leave += new System.EventHandler(this.CalibrationPoints_TextBox_Leave);
            // 
            // Calibration_GroupBox
            // 
            this.Calibration_GroupBox.Controls.Add(this.tableLayoutPanel2);
            this.Calibration_GroupBox.Location = new System.Drawing.Point(3, 61);
            this.Calibration_GroupBox.Name = "Calibration_GroupBox";
            this.Calibration_GroupBox.Size = new System.Drawing.Size(281, 145);
            this.Calibration_GroupBox.TabIndex = 22;
            this.Calibration_GroupBox.TabStop = false;
            this.Calibration_GroupBox.Text = "Calibration";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.OutputType_ComboBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label224, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.MainType_ComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label223, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.TempType_ComboBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.TemperatureOffsetOnly_CheckBox, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.ApplyDACCalibration_CheckBox, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.ApplyDacCalibration_Label, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(275, 126);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // OutputType_ComboBox
            // 
            this.OutputType_ComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OutputType_ComboBox.FormattingEnabled = true;
            this.OutputType_ComboBox.Items.AddRange(new object[] {
            "Voltage (0V to 5V)",
            "Voltage (0V to 10V)",
            "Voltage (-10V to 10V)",
            "Current (0 to 25mA)"});
            this.OutputType_ComboBox.Location = new System.Drawing.Point(162, 60);
            this.OutputType_ComboBox.Name = "OutputType_ComboBox";
            this.OutputType_ComboBox.Size = new System.Drawing.Size(109, 21);
            this.OutputType_ComboBox.TabIndex = 0;
            this.OutputType_ComboBox.Text = "Voltage (0V to 5V)";
            this.OutputType_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationType_ComboBox_SelectedIndexChanged);
            // 
            // label224
            // 
            this.label224.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label224.AutoSize = true;
            this.label224.Location = new System.Drawing.Point(4, 8);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(112, 13);
            this.label224.TabIndex = 7;
            this.label224.Text = "Main Calibration Type:";
            // 
            // MainType_ComboBox
            // 
            this.MainType_ComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MainType_ComboBox.FormattingEnabled = true;
            this.MainType_ComboBox.Items.AddRange(new object[] {
            "LINEAR",
            "NL 2nd"});
            this.MainType_ComboBox.Location = new System.Drawing.Point(162, 4);
            this.MainType_ComboBox.Name = "MainType_ComboBox";
            this.MainType_ComboBox.Size = new System.Drawing.Size(109, 21);
            this.MainType_ComboBox.TabIndex = 0;
            this.MainType_ComboBox.Text = "LINEAR";
            this.MainType_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationType_ComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Output Type:";
            // 
            // label223
            // 
            this.label223.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(4, 36);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(149, 13);
            this.label223.TabIndex = 7;
            this.label223.Text = "Temperature Calibration Type:";
            // 
            // TempType_ComboBox
            // 
            this.TempType_ComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TempType_ComboBox.FormattingEnabled = true;
            this.TempType_ComboBox.Items.AddRange(new object[] {
            "NONE",
            "LINEAR",
            "NL 2nd"});
            this.TempType_ComboBox.Location = new System.Drawing.Point(162, 32);
            this.TempType_ComboBox.Name = "TempType_ComboBox";
            this.TempType_ComboBox.Size = new System.Drawing.Size(109, 21);
            this.TempType_ComboBox.TabIndex = 1;
            this.TempType_ComboBox.Text = "NONE";
            this.TempType_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationType_ComboBox_SelectedIndexChanged);
            // 
            // TemperatureOffsetOnly_CheckBox
            // 
            this.TemperatureOffsetOnly_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TemperatureOffsetOnly_CheckBox.AutoSize = true;
            this.TemperatureOffsetOnly_CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TemperatureOffsetOnly_CheckBox.Location = new System.Drawing.Point(162, 88);
            this.TemperatureOffsetOnly_CheckBox.Name = "TemperatureOffsetOnly_CheckBox";
            this.TemperatureOffsetOnly_CheckBox.Size = new System.Drawing.Size(109, 14);
            this.TemperatureOffsetOnly_CheckBox.TabIndex = 27;
            this.TemperatureOffsetOnly_CheckBox.UseVisualStyleBackColor = true;
            this.TemperatureOffsetOnly_CheckBox.CheckedChanged += new System.EventHandler(this.TemperatureOffsetOnly_CheckBox_CheckedChanged);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 88);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Temperature Offset Only:";
            // 
            // ApplyDACCalibration_CheckBox
            // 
            this.ApplyDACCalibration_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyDACCalibration_CheckBox.AutoSize = true;
            this.ApplyDACCalibration_CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ApplyDACCalibration_CheckBox.Location = new System.Drawing.Point(162, 109);
            this.ApplyDACCalibration_CheckBox.Name = "ApplyDACCalibration_CheckBox";
            this.ApplyDACCalibration_CheckBox.Size = new System.Drawing.Size(109, 14);
            this.ApplyDACCalibration_CheckBox.TabIndex = 27;
            this.ApplyDACCalibration_CheckBox.UseVisualStyleBackColor = true;
            this.ApplyDACCalibration_CheckBox.Visible = false;
            this.ApplyDACCalibration_CheckBox.CheckedChanged += new System.EventHandler(this.ApplyDACCalibration_CheckBox_CheckedChanged);
            // 
            // ApplyDacCalibration_Label
            // 
            this.ApplyDacCalibration_Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ApplyDacCalibration_Label.AutoSize = true;
            this.ApplyDacCalibration_Label.Location = new System.Drawing.Point(4, 109);
            this.ApplyDacCalibration_Label.Name = "ApplyDacCalibration_Label";
            this.ApplyDacCalibration_Label.Size = new System.Drawing.Size(113, 13);
            this.ApplyDacCalibration_Label.TabIndex = 7;
            this.ApplyDacCalibration_Label.Text = "Apply DAC Calibration:";
            this.ApplyDacCalibration_Label.Visible = false;
            // 
            // PageTitle_Label
            // 
            this.PageTitle_Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PageTitle_Label.AutoSize = true;
            this.PageTitle_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageTitle_Label.Location = new System.Drawing.Point(496, 13);
            this.PageTitle_Label.Name = "PageTitle_Label";
            this.PageTitle_Label.Size = new System.Drawing.Size(183, 39);
            this.PageTitle_Label.TabIndex = 2;
            this.PageTitle_Label.Text = "Calibration";
            this.PageTitle_Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(290, 777);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Point Progress:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(86, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Current Channel:";
            // 
            // CurrentChannel_Textbox
            // 
            this.CurrentChannel_Textbox.Location = new System.Drawing.Point(95, 18);
            this.CurrentChannel_Textbox.Name = "CurrentChannel_Textbox";
            this.CurrentChannel_Textbox.ReadOnly = true;
            this.CurrentChannel_Textbox.Size = new System.Drawing.Size(125, 20);
            this.CurrentChannel_Textbox.TabIndex = 28;
            // 
            // PW_Calibration_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 804);
            this.Controls.Add(this.ResizePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PW_Calibration_Form";
            this.Text = "PW_Calibration_Form";
            this.Load += new System.EventHandler(this.PW_Calibration_Form_Load);
            this.Resize += new System.EventHandler(this.PW_Calibration_Form_Resize);
            this.ResizePanel.ResumeLayout(false);
            this.ResizePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalPoints_Chart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.AcquireRawData_GroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.Calibration_GroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ResizePanel;
        private System.Windows.Forms.Label PageTitle_Label;
        private System.Windows.Forms.GroupBox Calibration_GroupBox;
        private System.Windows.Forms.ComboBox MainType_ComboBox;
        private System.Windows.Forms.ComboBox TempType_ComboBox;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.Label label224;
        private System.Windows.Forms.GroupBox AcquireRawData_GroupBox;
        private System.Windows.Forms.Label Target_perc_label;
        private System.Windows.Forms.Label High_label;
        private System.Windows.Forms.Label Low_label;
        private System.Windows.Forms.TextBox P1_OutputValue_TextBox;
        private System.Windows.Forms.TextBox P4_OutputValue_TextBox;
        private System.Windows.Forms.ComboBox OutputType_ComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox P3_Main_TextBox;
        private System.Windows.Forms.TextBox P2_Main_TextBox;
        private System.Windows.Forms.TextBox P1_Main_TextBox;
        private System.Windows.Forms.TextBox P4_Main_TextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox P3_OutputValue_TextBox;
        private System.Windows.Forms.TextBox P2_OutputValue_TextBox;
        private System.Windows.Forms.CheckBox ApplyDACCalibration_CheckBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button Calibrate_Button;
        private System.Windows.Forms.DataVisualization.Charting.Chart CalPoints_Chart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox T4_Temperature_TextBox;
        private System.Windows.Forms.TextBox T3_Temperature_TextBox;
        private System.Windows.Forms.TextBox T2_Temperature_TextBox;
        private System.Windows.Forms.TextBox T1_Temperature_TextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label MeasuredValue_Label;
        private System.Windows.Forms.TextBox P4_MeasuredValue_Textbox;
        private System.Windows.Forms.TextBox P1_MeasuredValue_Textbox;
        private System.Windows.Forms.Button SaveCalibration_Button;
        private System.Windows.Forms.ProgressBar CalibrationPoint_ProgressBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox SerialNumber_TextBox;
        private System.Windows.Forms.CheckBox TemperatureOffsetOnly_CheckBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label ApplyDacCalibration_Label;
        private System.Windows.Forms.Button Load_Calibration_Button;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox OverwriteAFE_CheckBox;
        private System.Windows.Forms.Button StartNewCalibration_Button;
        private System.Windows.Forms.CheckBox loadNewCalibrationFromFile_Checkbox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox CurrentChannel_Textbox;
    }
}
