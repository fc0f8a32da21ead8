/*
 * Runs a bridge-sensor calibration screen: the operator chooses main and temperature calibration
 * orders and an output range, takes averaged raw bridge and temperature readings by clicking
 * points on a chart, then computes coefficients and programs the device. The controls and one
 * CalibrationUtility instance (calUtil) mirror each other. Selector and Leave handlers push values
 * into calUtil and UpdateCalPointChart redraws from it, while UpdateFromFile pushes a loaded
 * calUtil back into the controls. CalibrationUtility derives P2/P3 targets and output percentages
 * and passes them to device-specific calibration libraries, whose coefficients are set on the
 * device's EEPROM map. Device access goes through PW.MassCal, whose calls return true on error,
 * and a calibration set can be saved to and loaded from XML.
 */
using FenroVio.Top_Level;
using PN034_ProgrammingDLL;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using System.Xml.Serialization;

namespace FenroVio.ProductionWizard.ProductionWizard_ChildForms
{
    public partial class PW_Calibration_Form : Form
    {
        /// <summary>
        /// The wizard form that owns this page. It gives access to MassCal, the selected device,
        /// the channel, the serial number and the device-under-test EEPROM maps, and it is also
        /// copied into calUtil.PW so calibration can reach those maps.
        /// </summary>
        private ProductionWizard_Form PW;
        /// <summary>
        /// Holds every set point, raw reading and option the page shows. Load_Calibration replaces
        /// this instance with a deserialised one, so no code should keep its own reference to an
        /// older instance across a load.
        /// </summary>
        private CalibrationUtility calUtil; 
        public event PW_Child_Event PW_Child_Event_Func;
        /// <summary>
        /// Becomes true after the first successful coefficient calculation in
        /// Calibrate_Button_Click, or when a loaded file has ApplyDACCalibration set. Nothing in
        /// this class sets it back, so the measured-value boxes and the DAC checkbox stay visible
        /// once shown.
        /// </summary>
        private bool DACCalibrationUnlocked = false;
        /// <summary>
        /// Raised by UpdateFromFile while it sets the combo boxes, so
        /// CalibrationType_ComboBox_SelectedIndexChanged does not write the indices back into
        /// calUtil or re-derive P2/P3 outputs over the values just loaded.
        /// </summary>
        private bool UpdatingFromFile = false;

        public delegate void PW_Child_Event(object obj, EventArgs e);

        /// <summary>
        /// The wizard is stored before calUtil is built and then handed to it, because Calibrate
        /// needs calUtil.PW to pick the device and reach its EEPROM map.
        /// </summary>
        public PW_Calibration_Form(ProductionWizard_Form pw, PW_Child_Event func)
        {
            InitializeComponent();
            PW = pw;
            PW_Child_Event_Func = func;
            calUtil = new CalibrationUtility();
            calUtil.PW = PW;
        }

        #region Form Handling

        /// <summary>
        /// Configures the selectors, draws the default points, then reads the device. A failed
        /// serial-number read is reported through AmpErr.
        /// </summary>
        private async void PW_Calibration_Form_Load(object sender, EventArgs e)
        {
            ConfigureForDevice();
            UpdateCalPointChart();
            // ReadEEPROM, like the other MassCal calls used here, returns true on failure. On
            // either failure the serial number and channel boxes stay empty.
            bool error = await PW.MassCal.ReadEEPROM();
            if (error)
            {
                PW.MassCal.AmpErr();
                return;
            }
            var readSerialNoResult = await PW.MassCal.readSerialNo();
            // Item1 of the tuple is an error flag, so it is negated to get success; Item2 is the
            // serial number.
            var success = !readSerialNoResult.Item1;
            if (!success)
            {
                PW.MassCal.AmpErr();
                return;
            }
            // Stored on the wizard as text so other code holding PW sees the same serial number.
            // The channel shown is whatever the wizard already holds.
            PW.serialNumber = readSerialNoResult.Item2.ToString();
            SerialNumber_TextBox.Text = PW.serialNumber;
            CurrentChannel_Textbox.Text = PW.CurrentChannel.ToString();
        }

        /// <summary>
        /// Refills the three selectors for PW.device. The order of the strings matters:
        /// CalibrationType_ComboBox_SelectedIndexChanged casts SelectedIndex straight to the
        /// CalibrationUtility enums, so "LINEAR" must be index 0 and "2ND ORDER" index 1, and the
        /// output list must follow OutputType_Enum.
        /// </summary>
        private void ConfigureForDevice()
        {
            MainType_ComboBox.Items.Clear();
            TempType_ComboBox.Items.Clear();
            OutputType_ComboBox.Items.Clear();
            switch (PW.device)
            {
                // ZSSC3240 offers up to second order on both axes and all four output ranges,
                // matching the combinations Calibrate_ZSSC3240 maps to library types.
                case Device.ZSSC3240:
                    MainType_ComboBox.Items.AddRange(new object[] { "LINEAR", "2ND ORDER" });
                    TempType_ComboBox.Items.AddRange(new object[] { "NONE", "LINEAR", "2ND ORDER" });
                    OutputType_ComboBox.Items.AddRange(new object[] { "Voltage (0V to 5V)", "Voltage (0V to 10V)", "Voltage (-10V to 10V)", "Current (0 to 25mA)" });
                    break;
                // RAA2S4251B offers third order on both axes but only the 0 V to 5 V output, so
                // this selector can only set OutputType to Voltage0Vto5V for it.
                case Device.RAA2S4251B:
                    MainType_ComboBox.Items.AddRange(new object[] { "LINEAR", "2ND ORDER", "3RD ORDER" });
                    TempType_ComboBox.Items.AddRange(new object[] { "NONE", "LINEAR", "2ND ORDER", "3RD ORDER" });
                    OutputType_ComboBox.Items.AddRange(new object[] { "Voltage (0V to 5V)" });
                    break;
                // Any other device gets empty selectors, and CalibrationUtility.Calibrate returns
                // false for it.
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared by the three selectors. It writes the chosen index into calUtil, then re-enables
        /// the matching text boxes and redraws the chart. Example: choosing "2ND ORDER" as main
        /// type sets MainCalType to NL2, which enables P2_Main_TextBox and adds the P2T1 point to
        /// the chart.
        /// </summary>
        private void CalibrationType_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a loaded file is being pushed into the controls, everything here is skipped;
            // UpdateFromFile refreshes the boxes and chart itself at the end.
            if (sender == null || UpdatingFromFile)
                return;
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox == MainType_ComboBox)
            {
                calUtil.MainCalType = (CalibrationUtility.MainCalibrationType_Enum)MainType_ComboBox.SelectedIndex;
            }
            else if (comboBox == TempType_ComboBox)
            {
                calUtil.TempCalType = (CalibrationUtility.TemperatureCalibrationType_Enum)TempType_ComboBox.SelectedIndex;
            }
            else if (comboBox == OutputType_ComboBox)
            {
                // A range change resets the P1/P4 targets and measured values to that range's
                // defaults, then re-derives P2/P3 from them. Any edits made for the previous range
                // are lost.
                calUtil.OutputType = (CalibrationUtility.OutputType_Enum)OutputType_ComboBox.SelectedIndex;
                UpdateOutputValues();
                CalculateP2P3OutputValues();
            }
            UpdateCalibrationValueTextBoxes();
            UpdateCalPointChart();
        }

        /// <summary>
        /// Writes the default low and high targets for the current OutputType into both the boxes
        /// and calUtil. The measured values start equal to the targets, which leaves the DAC
        /// correction in CalcOutputPercs with no effect until real readings are entered.
        /// </summary>
        private void UpdateOutputValues()
        {
            switch (calUtil.OutputType)
            {
                case CalibrationUtility.OutputType_Enum.Voltage0Vto5V:
                    P1_OutputValue_TextBox.Text = "0.5";
                    P4_OutputValue_TextBox.Text = "4.5";
                    P1_MeasuredValue_Textbox.Text = "0.5";
                    P4_MeasuredValue_Textbox.Text = "4.5";
                    calUtil.OutputValues[0] = 0.5;
                    calUtil.OutputValues[3] = 4.5;
                    calUtil.P1_MeasuredValue = 0.5;
                    calUtil.P4_MeasuredValue = 4.5;
                    break;
                case CalibrationUtility.OutputType_Enum.Voltage0Vto10V:
                    P1_OutputValue_TextBox.Text = "0";
                    P4_OutputValue_TextBox.Text = "10";
                    P1_MeasuredValue_Textbox.Text = "0";
                    P4_MeasuredValue_Textbox.Text = "10";
                    calUtil.OutputValues[0] = 0;
                    calUtil.OutputValues[3] = 10;
                    calUtil.P1_MeasuredValue = 0;
                    calUtil.P4_MeasuredValue = 10;
                    break;
                case CalibrationUtility.OutputType_Enum.Voltagem10Vto10V:
                    P1_OutputValue_TextBox.Text = "-10";
                    P4_OutputValue_TextBox.Text = "10";
                    P1_MeasuredValue_Textbox.Text = "-10";
                    P4_MeasuredValue_Textbox.Text = "10";
                    calUtil.OutputValues[0] = -10;
                    calUtil.OutputValues[3] = 10;
                    calUtil.P1_MeasuredValue = -10;
                    calUtil.P4_MeasuredValue = 10;
                    break;
                // The current range uses 4 mA and 20 mA as P1 and P4 targets inside the 0 to 25 mA
                // span, which CalcOutputPercs turns into 16% and 80%.
                case CalibrationUtility.OutputType_Enum.Current0to25mA:
                    P1_OutputValue_TextBox.Text = "4";
                    P4_OutputValue_TextBox.Text = "20";
                    P1_MeasuredValue_Textbox.Text = "4";
                    P4_MeasuredValue_Textbox.Text = "20";
                    calUtil.OutputValues[0] = 4;
                    calUtil.OutputValues[3] = 20;
                    calUtil.P1_MeasuredValue = 4;
                    calUtil.P4_MeasuredValue = 20;
                    break;
            }
        }

        /// <summary>
        /// Wired to each box's Leave event, so the model only updates when focus
        /// moves away. Any change to a main point or to P1/P4 output re-derives P2/P3.
        /// </summary>
        private void CalibrationPoints_TextBox_Leave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            TextBox textbox = (TextBox)sender;
            if (textbox == P1_Main_TextBox)
            {
                // The array element is passed by ref, so calUtil.P_act is updated in place. Any
                // main-point change moves the straight line through P1 and P4, so the P2/P3
                // outputs are re-derived.
                PopulateMemberFromTextBox(textbox, ref calUtil.P_act[0]);
                CalculateP2P3OutputValues();
            }
            else if (textbox == P2_Main_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.P_act[1]);
                CalculateP2P3OutputValues();
            }
            else if (textbox == P3_Main_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.P_act[2]);
                CalculateP2P3OutputValues();
            }
            else if (textbox == P4_Main_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.P_act[3]);
                CalculateP2P3OutputValues();
            }
            else if (textbox == T1_Temperature_TextBox)
            {
                // Temperature set points only move chart X positions and the degrees passed to the
                // calibration libraries; no output value depends on them, so nothing is
                // recalculated.
                PopulateMemberFromTextBox(textbox, ref calUtil.T_act[0]);
            }
            else if (textbox == T2_Temperature_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.T_act[1]);
            }
            else if (textbox == T3_Temperature_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.T_act[2]);
            }
            else if (textbox == T4_Temperature_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.T_act[3]);
            }
            else if (textbox == P1_OutputValue_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.OutputValues[0]);
                CalculateP2P3OutputValues();
            }
            else if (textbox == P4_OutputValue_TextBox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.OutputValues[3]);
                CalculateP2P3OutputValues();
            }
            else if (textbox == P1_MeasuredValue_Textbox)
            {
                // Measured values feed only the DAC correction in CalcOutputPercs, which runs at
                // the next Calibrate or P2/P3 recalculation, so nothing is recomputed here.
                PopulateMemberFromTextBox(textbox, ref calUtil.P1_MeasuredValue);
            }
            else if (textbox == P4_MeasuredValue_Textbox)
            {
                PopulateMemberFromTextBox(textbox, ref calUtil.P4_MeasuredValue);
            }
            // The chart is redrawn for every box, because point positions come from P_act and
            // T_act; the redraw also rebuilds each point's marker from its stored raw reading.
            UpdateCalPointChart();
        }

        /// <summary>
        /// Recalculates the interpolated outputs and percentages in calUtil and shows the two
        /// derived values. The Leave handler has no branch for the P2/P3 output boxes, so what they
        /// show comes only from here or from a loaded file.
        /// </summary>
        private void CalculateP2P3OutputValues()
        {
            calUtil.CalcOutputPercs();
            P2_OutputValue_TextBox.Text = calUtil.OutputValues[1].ToString();
            P3_OutputValue_TextBox.Text = calUtil.OutputValues[2].ToString();
        }

        /// <summary>
        /// Parses a box into a calUtil field. Empty text counts as 0, and parsing uses
        /// double.TryParse with the current culture. On a bad entry the field keeps its value and
        /// the box is reset to it, e.g. "abc" typed over a stored 10 shows "10" again.
        /// </summary>
        private void PopulateMemberFromTextBox(TextBox textbox, ref double member)
        {
            double val;
            bool success;
            if (string.IsNullOrEmpty(textbox.Text))
            {
                val = 0;
                success = true;
            }
            else
            {
                success = double.TryParse(textbox.Text, out val);
            }
            if (success)
            {
                member = val;
            }
            else
            {
                // If the value is valid, but the input was not (e.g. "not-a-number"), replace the input with the current valid value.
                if (!double.IsNaN(member))
                    textbox.Text = member.ToString();
            }
        }

        /// <summary>
        /// Enables only the boxes the chosen orders use. Linear main uses P1 and P4, NL2 adds P2
        /// and NL3 adds P3; temperature None uses T1 alone and each higher order adds the next T.
        /// The P2/P3 output boxes are never enabled here.
        /// </summary>
        private void UpdateCalibrationValueTextBoxes()
        {
            switch (calUtil.MainCalType)
            {
                case CalibrationUtility.MainCalibrationType_Enum.Linear:
                    P1_Main_TextBox.Enabled = true;
                    P1_OutputValue_TextBox.Enabled = true;
                    P2_Main_TextBox.Enabled = false;
                    P3_Main_TextBox.Enabled = false;
                    P4_Main_TextBox.Enabled = true;
                    P4_OutputValue_TextBox.Enabled = true;
                    break;
                case CalibrationUtility.MainCalibrationType_Enum.NL2:
                    P1_Main_TextBox.Enabled = true;
                    P1_OutputValue_TextBox.Enabled = true;
                    P2_Main_TextBox.Enabled = true;
                    P3_Main_TextBox.Enabled = false;
                    P4_Main_TextBox.Enabled = true;
                    P4_OutputValue_TextBox.Enabled = true;
                    break;
                case CalibrationUtility.MainCalibrationType_Enum.NL3:
                    P1_Main_TextBox.Enabled = true;
                    P1_OutputValue_TextBox.Enabled = true;
                    P2_Main_TextBox.Enabled = true;
                    P3_Main_TextBox.Enabled = true;
                    P4_Main_TextBox.Enabled = true;
                    P4_OutputValue_TextBox.Enabled = true;
                    break;
                default:
                    break;
            }
            switch (calUtil.TempCalType)
            {
                case CalibrationUtility.TemperatureCalibrationType_Enum.None:
                    T1_Temperature_TextBox.Enabled = true;
                    T2_Temperature_TextBox.Enabled = false;
                    T3_Temperature_TextBox.Enabled = false;
                    T4_Temperature_TextBox.Enabled = false;
                    break;
                case CalibrationUtility.TemperatureCalibrationType_Enum.Linear:
                    T1_Temperature_TextBox.Enabled = true;
                    T2_Temperature_TextBox.Enabled = true;
                    T3_Temperature_TextBox.Enabled = false;
                    T4_Temperature_TextBox.Enabled = false;
                    break;
                case CalibrationUtility.TemperatureCalibrationType_Enum.NL2:
                    T1_Temperature_TextBox.Enabled = true;
                    T2_Temperature_TextBox.Enabled = true;
                    T3_Temperature_TextBox.Enabled = true;
                    T4_Temperature_TextBox.Enabled = false;
                    break;
                case CalibrationUtility.TemperatureCalibrationType_Enum.NL3:
                    T1_Temperature_TextBox.Enabled = true;
                    T2_Temperature_TextBox.Enabled = true;
                    T3_Temperature_TextBox.Enabled = true;
                    T4_Temperature_TextBox.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the CalPoints and Temperature series from calUtil. Each point sits at
        /// (temperature set point, main set point) and is labelled with its stored raw reading.
        /// CalPoints_Chart_MouseClick later maps a clicked point back to its slot by these
        /// coordinates.
        /// </summary>
        private void UpdateCalPointChart()
        {
            Series CalPoints = CalPoints_Chart.Series.FindByName("CalPoints");
            Series Temp = CalPoints_Chart.Series.FindByName("Temperature");
            CalPoints.Points.Clear();
            Temp.Points.Clear();
            // All four main points are built at T1, but only P1 and P4 exist at the other
            // temperatures, matching the raw fields CalibrationUtility keeps.
            DataPoint P1T1 = new DataPoint(calUtil.T_act[0], calUtil.P_act[0]);
            DataPoint P2T1 = new DataPoint(calUtil.T_act[0], calUtil.P_act[1]);
            DataPoint P3T1 = new DataPoint(calUtil.T_act[0], calUtil.P_act[2]);
            DataPoint P4T1 = new DataPoint(calUtil.T_act[0], calUtil.P_act[3]);

            DataPoint P1T2 = new DataPoint(calUtil.T_act[1], calUtil.P_act[0]);
            DataPoint P4T2 = new DataPoint(calUtil.T_act[1], calUtil.P_act[3]);

            DataPoint P1T3 = new DataPoint(calUtil.T_act[2], calUtil.P_act[0]);
            DataPoint P4T3 = new DataPoint(calUtil.T_act[2], calUtil.P_act[3]);

            DataPoint P1T4 = new DataPoint(calUtil.T_act[3], calUtil.P_act[0]);
            DataPoint P4T4 = new DataPoint(calUtil.T_act[3], calUtil.P_act[3]);

            // Temperature markers sit 10% of the P1-to-P4 span below P1, clear of the main points.
            // With P1 = 0 and P4 = 10 the offset is 0 - (10 - 0) * 0.1 = -1.
            double offset = calUtil.P_act[0] - ((calUtil.P_act[3] - calUtil.P_act[0]) * 0.1);
            DataPoint T1 = new DataPoint(calUtil.T_act[0], offset);
            DataPoint T2 = new DataPoint(calUtil.T_act[1], offset);
            DataPoint T3 = new DataPoint(calUtil.T_act[2], offset);
            DataPoint T4 = new DataPoint(calUtil.T_act[3], offset);

            DataPoint[] datapoints = { P1T1, P2T1, P3T1, P4T1, P1T2, P4T2, P1T3, P4T3, P1T4, P4T4 };

            // Labels show the averaged raw counts. A never-measured slot holds the int default 0,
            // so its label is "0".
            P1T1.Label = calUtil.P1T1.ToString();
            P2T1.Label = calUtil.P2T1.ToString();
            P3T1.Label = calUtil.P3T1.ToString();
            P4T1.Label = calUtil.P4T1.ToString();

            P1T2.Label = calUtil.P1T2.ToString();
            P4T2.Label = calUtil.P4T2.ToString();

            P1T3.Label = calUtil.P1T3.ToString();
            P4T3.Label = calUtil.P4T3.ToString();

            P1T4.Label = calUtil.P1T4.ToString();
            P4T4.Label = calUtil.P4T4.ToString();


            T1.Label = calUtil.T1.ToString();
            T2.Label = calUtil.T2.ToString();
            T3.Label = calUtil.T3.ToString();
            T4.Label = calUtil.T4.ToString();

            // A label of "0" is drawn as a red cross and any other label as a green circle, so a
            // slot counts as measured once its raw value is non-zero. Only main points are
            // restyled; temperature markers keep the series style.
            foreach (var D in datapoints)
            {
                if (D.Label == "0")
                {
                    D.MarkerStyle = MarkerStyle.Cross;
                    D.MarkerColor = Color.Red;
                }
                else
                {
                    D.MarkerStyle = MarkerStyle.Circle;
                    D.MarkerColor = Color.Green;
                }
            }

            // The main order decides which T1 points appear: two for Linear, three for NL2, four
            // for NL3.
            switch (calUtil.MainCalType)
            {
                case CalibrationUtility.MainCalibrationType_Enum.Linear:
                    CalPoints.Points.Add(P1T1);
                    CalPoints.Points.Add(P4T1);
                    break;
                case CalibrationUtility.MainCalibrationType_Enum.NL2:
                    CalPoints.Points.Add(P1T1);
                    CalPoints.Points.Add(P2T1);
                    CalPoints.Points.Add(P4T1);
                    break;
                case CalibrationUtility.MainCalibrationType_Enum.NL3:
                    CalPoints.Points.Add(P1T1);
                    CalPoints.Points.Add(P2T1);
                    CalPoints.Points.Add(P3T1);
                    CalPoints.Points.Add(P4T1);
                    break;
                default:
                    break;
            }
            // Each temperature order adds its temperature markers plus P1 and, unless
            // TempOffsetOnly is set, P4 at every extra temperature. With TempOffsetOnly the P4
            // readings above T1 are not taken but derived by CalcTemperatureOffsetPoints from the
            // P1 drift.
            switch (calUtil.TempCalType)
            {
                case CalibrationUtility.TemperatureCalibrationType_Enum.None:
                    Temp.Points.Add(T1);
                    break;
                case CalibrationUtility.TemperatureCalibrationType_Enum.Linear:
                    Temp.Points.Add(T1);
                    Temp.Points.Add(T2);
                    CalPoints.Points.Add(P1T2);
                    if (!calUtil.TempOffsetOnly)
                        CalPoints.Points.Add(P4T2);
                    break;
                case CalibrationUtility.TemperatureCalibrationType_Enum.NL2:
                    Temp.Points.Add(T1);
                    Temp.Points.Add(T2);
                    Temp.Points.Add(T3);
                    CalPoints.Points.Add(P1T2);
                    if (!calUtil.TempOffsetOnly)
                        CalPoints.Points.Add(P4T2);
                    CalPoints.Points.Add(P1T3);
                    if (!calUtil.TempOffsetOnly)
                        CalPoints.Points.Add(P4T3);
                    break;
                case CalibrationUtility.TemperatureCalibrationType_Enum.NL3:
                    Temp.Points.Add(T1);
                    Temp.Points.Add(T2);
                    Temp.Points.Add(T3);
                    Temp.Points.Add(T4);
                    CalPoints.Points.Add(P1T2);
                    if (!calUtil.TempOffsetOnly)
                        CalPoints.Points.Add(P4T2);
                    CalPoints.Points.Add(P1T3);
                    if (!calUtil.TempOffsetOnly)
                        CalPoints.Points.Add(P4T3);
                    CalPoints.Points.Add(P1T4);
                    if (!calUtil.TempOffsetOnly)
                        CalPoints.Points.Add(P4T4);
                    break;
                default:
                    break;
            }

        }

        private void SanitiseNumericTextBox(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Centres the title horizontally using integer division; e.g. a form 1182 wide and a label
        /// 183 wide give x = 591 - 91 = 500.
        /// </summary>
        private void PW_Calibration_Form_Resize(object sender, EventArgs e)
        {
            int x = (this.Width / 2) - (PageTitle_Label.Width / 2); // Calculate the center
            PageTitle_Label.Location = new System.Drawing.Point(x, PageTitle_Label.Location.Y);
        }

        /// <summary>
        /// Clicking a main calibration point takes a fresh averaged reading and stores it in the
        /// calUtil slot that point stands for. Clicks on temperature markers or empty space do
        /// nothing.
        /// </summary>
        private async void CalPoints_Chart_MouseClick(object sender, MouseEventArgs e)
        {
            Chart C = (Chart)sender;
            HitTestResult result = C.HitTest(e.X, e.Y, ChartElementType.DataPoint);

            Series CalPoints = CalPoints_Chart.Series.FindByName("CalPoints");
            Series Temp = CalPoints_Chart.Series.FindByName("Temperature");

            // Only hits on the CalPoints series count. The point is fetched before the await, and
            // its marker is updated from the outcome afterwards.
            if (result.ChartElementType == ChartElementType.DataPoint && result.Series == CalPoints)
            {

                int index = result.PointIndex;
                DataPoint point = CalPoints.Points[index];
                bool success = false;
                int p = 0;
                int t = 0;
                // TakeBridgeMeasurementPoint reports comms failures by returning false but
                // measurement failures by throwing. Both end here as success = false, and the
                // thrown case also reports AmpErr.
                try
                {
                    (success, p, t) = await TakeBridgeMeasurementPoint();
                }
                catch (Exception)
                {
                    success = false;
                    PW.MassCal.AmpErr();
                }

                // Update chart colour and label for successfully measured point
                if (success)
                {
                    point.MarkerStyle = MarkerStyle.Circle;
                    point.MarkerColor = Color.Green;

                    // Sync with the right cal point
                    double temperature = point.XValue;
                    // The slot is found by comparing the point's exact coordinates with P_act and
                    // T_act. The first match wins, so if two set points hold the same value the
                    // lower index is used.
                    double main = point.YValues[0];
                    int mainindex = -1;
                    int temperatureindex = -1;
                    // main is equal to a calUtil.P_act
                    for (int i = 0; i < calUtil.P_act.Length; i++)
                    {
                        if (main == calUtil.P_act[i])
                        {
                            mainindex = i;
                            break;
                        }
                    }
                    // temperature is equal to a calUtil.T_act
                    for (int i = 0; i < calUtil.T_act.Length; i++)
                    {
                        if (temperature == calUtil.T_act[i])
                        {
                            temperatureindex = i;
                            break;
                        }
                    }

                    // Handle error
                    if (mainindex == -1 || temperatureindex == -1)
                    {
                        // Reached when the clicked point's coordinates match no current set point;
                        // no calUtil field is written in that case.
                        MessageBox.Show("There was an error synchronising the captured data", "Synchronisation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Use indexes to set the cal utility variables
                    switch (temperatureindex)
                    {
                        // Each temperature slot stores the averaged temperature count. At T1 any
                        // of the four main slots can be filled; at T2 to T4 only P1 (index 0) and
                        // P4 (index 3), matching the fields that exist.
                        case 0:
                            calUtil.T1 = t;
                            switch (mainindex)
                            {
                                case 0:
                                    calUtil.P1T1 = p;
                                    break;
                                case 1:
                                    calUtil.P2T1 = p;
                                    break;
                                case 2:
                                    calUtil.P3T1 = p;
                                    break;
                                case 3:
                                    calUtil.P4T1 = p;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 1:
                            calUtil.T2 = t;
                            switch (mainindex)
                            {
                                case 0:
                                    calUtil.P1T2 = p;
                                    break;
                                case 3:
                                    calUtil.P4T2 = p;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 2:
                            calUtil.T3 = t;
                            switch (mainindex)
                            {
                                case 0:
                                    calUtil.P1T3 = p;
                                    break;
                                case 3:
                                    calUtil.P4T3 = p;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 3:
                            calUtil.T4 = t;
                            switch (mainindex)
                            {
                                case 0:
                                    calUtil.P1T4 = p;
                                    break;
                                case 3:
                                    calUtil.P4T4 = p;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                    // Set chart
                    point.Label = p.ToString();
                    // Temperature markers are added in T1 to T4 order, so the temperature index is
                    // also the marker's index in the Temperature series.
                    Temp.Points[temperatureindex].Label = t.ToString();
                }
                else
                {
                    // A failed measurement marks the point red but leaves any earlier stored
                    // reading and its label unchanged.
                    point.MarkerStyle = MarkerStyle.Cross;
                    point.MarkerColor = Color.Red;
                }

            }
        }

        /// <summary>
        /// Returns (success, bridge count, temperature count), each the truncated mean of numavg
        /// readings. Readings are taken in pairs, one bridge and then one temperature per pass,
        /// with the progress bar stepping once per pass.
        /// </summary>
        private async Task<(bool, int, int)> TakeBridgeMeasurementPoint()
        {
            int p = 0;
            int t = 0;
            int numavg;
            // 20 readings for ZSSC3240, and 10 for RAA2S4251B and any other device.
            switch (PW.device)
            {
                case Device.ZSSC3240:
                    numavg = 20;
                    break;
                case Device.RAA2S4251B:
                    numavg = 10;
                    break;
                default:
                    numavg = 10;
                    break;
            }
            // Reset so the bar fills once per measured point; Maximum equals the number of passes.
            CalibrationPoint_ProgressBar.Value = 0;
            CalibrationPoint_ProgressBar.Maximum = numavg;
            CalibrationPoint_ProgressBar.Step = 1;

            int[] p_avg_arr = new int[numavg];
            int[] t_avg_arr = new int[numavg];
            // Start_Comms is synchronous and, like the async MassCal calls, returns true on error.
            // A programmer failure reports ProgErr and a device failure reports AmpErr, and both
            // return (false, 0, 0).
            bool error = PW.MassCal.Start_Comms();
            if (error)
            {
                PW.MassCal.ProgErr();
                return (false, p, t);
            }
            error = await PW.MassCal.startDUTComms();
            if (error)
            {
                PW.MassCal.AmpErr();
                return (false, p, t);
            }
            for (int i = 0; i < numavg; i++)
            {
                var measureP = await PW.MassCal.MeasureBridgeAZC();
                var success = !measureP.Item1;
                // A failed reading aborts the whole point by throwing, which the caller catches,
                // so a partial average is never returned.
                if (!success)
                    throw new Exception();
                p_avg_arr[i] = measureP.Item2;
                var measureT = await PW.MassCal.MeasureTempAZC();
                success = !measureT.Item1;
                if (!success)
                    throw new Exception();
                t_avg_arr[i] = measureT.Item2;
                CalibrationPoint_ProgressBar.PerformStep();
            }


            // Average gives a double and the cast truncates toward zero; e.g. readings averaging
            // 1234.95 store 1234, and an average of -5.7 stores -5.
            p = (int)p_avg_arr.Average();
            t = (int)t_avg_arr.Average();
            return (true, p, t);
        }

        /// <summary>
        /// Computes coefficients from calUtil, programs them into the device and then switches the
        /// programmer to an output mode. The order matters: the programmer and device link are
        /// opened first, coefficients are set on the EEPROM map, and only then is the EEPROM
        /// written.
        /// </summary>
        private async void Calibrate_Button_Click(object sender, EventArgs e)
        {
            bool error;
            // SetDeviceType returns true on failure; ZMDI_Prog is selected before any traffic to
            // the part.
            if (PW.MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false))
            {
                PW.MassCal.ProgErr();
                return;
            }
            error = await PW.MassCal.startDUTComms();
            if (error)
            {
                PW.MassCal.AmpErr();
                return;
            }
            // Calibrate returns false both when the library call throws and when PW.device has no
            // calibration path, and the else branch shows a message in both cases.
            if (calUtil.Calibrate())
            {
                // The first successful calculation reveals the measured-value boxes and ticks the
                // DAC checkbox, whose CheckedChanged handler sets calUtil.ApplyDACCalibration. The
                // coefficients just computed were made without that correction; it applies from
                // the next Calibrate, once the measured P1 and P4 outputs have been entered.
                if (!DACCalibrationUnlocked)
                {
                    UnlockDacCalibration();
                }
                error = await PW.MassCal.WriteEEPROM();
                // A failed write reports AmpErr and returns before the NVM copy and the
                // output-mode switch.
                if (error)
                {
                    PW.MassCal.AmpErr();
                    return;
                }
                // For RAA2S4251B the written shadow registers are also copied to NVM, with fixed
                // pauses before and after. These Thread.Sleep calls block the UI thread for about
                // 600 ms in total.
                if (PW.device == Device.RAA2S4251B)
                {
                    System.Threading.Thread.Sleep(100);
                    if (PW.RAA2S4251B_deviceUnderTest.CopyShadowToNVM())
                    {
                        PW.MassCal.AmpErr();
                        return;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                // Picks the analogue output mode: a ZSC31050 whose CFGOUT low two bits are 01 gets
                // Current, and every other case gets Voltage.
                if (PW.MassCal.device == Device.ZSC31050 && (PW.MassCal.ZSC31050_EEPROMMAP.CFGOUT & 3) == 1)
                    PW.MassCal.SetDeviceType((byte)DeviceType.Current, true);
                else
                    PW.MassCal.SetDeviceType((byte)DeviceType.Voltage, true);
            }
            else
            {
                // Report that the calibration was not successful with a messagebox
                MessageBox.Show("Unable to calculate calibration coefficients");
                return;
            }
        }

        /// <summary>
        /// Shows the DAC-correction controls and ticks the checkbox. Ticking raises
        /// ApplyDACCalibration_CheckBox_CheckedChanged only when the box was unticked, and that
        /// handler is what copies true into calUtil.
        /// </summary>
        private void UnlockDacCalibration()
        {
            DACCalibrationUnlocked = true;

            MeasuredValue_Label.Visible = true;
            P1_MeasuredValue_Textbox.Visible = true;
            P4_MeasuredValue_Textbox.Visible = true;
            ApplyDACCalibration_CheckBox.Visible = true;
            ApplyDACCalibration_CheckBox.Checked = true;
            ApplyDacCalibration_Label.Visible = true;
        }

        /// <summary>
        /// Keeps calUtil.ApplyDACCalibration in step with the box, so CalcOutputPercs corrects the
        /// targets whenever it is ticked.
        /// </summary>
        private void ApplyDACCalibration_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            calUtil.ApplyDACCalibration = ApplyDACCalibration_CheckBox.Checked;
        }

        /// <summary>
        /// Writes calUtil's public fields to the chosen XML file with XmlSerializer: set points,
        /// raw readings, targets, flags, selected types and the coefficient fields. PW is skipped
        /// through XmlIgnore.
        /// </summary>
        private void SaveCalibration_Button_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "XML File (*.xml) |*.xml";
            saveFileDialog.Title = "Save calibration data";
            if ((saveFileDialog.ShowDialog() == DialogResult.OK))
            {
                XmlSerializer writer = new XmlSerializer(typeof(CalibrationUtility));

                //create a new file stream to save into 
                TextWriter fs = new StreamWriter(saveFileDialog.FileName);

                writer.Serialize(fs, calUtil);
                fs.Close();
            }
        }

        private void Load_Calibration_Button_Click(object sender, EventArgs e)
        {
            Load_Calibration();
        }

        /// <summary>
        /// Also called from StartNewCalibration_Button_Click. Reads a file written by
        /// SaveCalibration_Button_Click into a new CalibrationUtility, replaces calUtil, reattaches
        /// PW and pushes the values into the controls. Cancelling the dialog changes nothing.
        /// </summary>
        public void Load_Calibration()
        {
            ////create a new open file dialog object
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            ////limit the type of file that may be loaded
            openFileDialog1.Filter = "XML File (*.xml) |*.xml";
            openFileDialog1.Title = "Load calibration data";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                XmlSerializer reader = new XmlSerializer(typeof(CalibrationUtility));

                System.IO.StreamReader file = new System.IO.StreamReader(openFileDialog1.FileName);
                // DTD processing is prohibited and no XmlResolver is set, so the reader rejects
                // documents with a DTD and fetches no external resources.
                XmlReader xmlReader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                try
                {
                    // XmlSerializer wraps malformed or mismatched XML in
                    // InvalidOperationException. In that case the old calUtil is kept and a
                    // warning is shown; other exceptions are not caught here.
                    calUtil = (CalibrationUtility)reader.Deserialize(xmlReader);
                }
                catch (InvalidOperationException)
                {
                    file.Close();
                    MessageBox.Show("Failed to load calibration data. Please ensure that the file holds a saved calibration.", "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // PW is XmlIgnore, so the new instance has no wizard until this assignment, and
                // Calibrate would throw a NullReferenceException on PW.device without it.
                calUtil.PW = PW;
                file.Close();
                UpdateFromFile();
            }
        }

        /// <summary>
        /// Copies a freshly loaded calUtil into every control. The saved enum values become
        /// SelectedIndex directly, so they must exist in the lists ConfigureForDevice built for the
        /// current device, or the assignment throws ArgumentOutOfRangeException. For example, a
        /// file saved with NL3 main type needs the three-entry RAA2S4251B list.
        /// </summary>
        private void UpdateFromFile()
        {
            // Set before the selectors change so their shared handler returns early; it is cleared
            // at the end, after the boxes and chart are refreshed.
            UpdatingFromFile = true;
            MainType_ComboBox.SelectedIndex = (int)calUtil.MainCalType;
            TempType_ComboBox.SelectedIndex = (int)calUtil.TempCalType;
            OutputType_ComboBox.SelectedIndex = (int)calUtil.OutputType;

            TemperatureOffsetOnly_CheckBox.Checked = calUtil.TempOffsetOnly;
            // Setting the two checkboxes raises their handlers, which only copy the same values
            // back into calUtil and redraw the chart.
            ApplyDACCalibration_CheckBox.Checked = calUtil.ApplyDACCalibration;

            // A file saved with the correction on reveals the measured-value controls straight
            // away.
            if (calUtil.ApplyDACCalibration)
                UnlockDacCalibration();

            // Setting Text does not raise Leave, so calUtil keeps exactly the loaded numbers,
            // including the saved P2/P3 outputs.
            P1_Main_TextBox.Text = (calUtil.P_act[0]).ToString();
            P2_Main_TextBox.Text = (calUtil.P_act[1]).ToString();
            P3_Main_TextBox.Text = (calUtil.P_act[2]).ToString();
            P4_Main_TextBox.Text = (calUtil.P_act[3]).ToString();

            P1_OutputValue_TextBox.Text = (calUtil.OutputValues[0]).ToString();
            P2_OutputValue_TextBox.Text = (calUtil.OutputValues[1]).ToString();
            P3_OutputValue_TextBox.Text = (calUtil.OutputValues[2]).ToString();
            P4_OutputValue_TextBox.Text = (calUtil.OutputValues[3]).ToString();

            P1_MeasuredValue_Textbox.Text = (calUtil.P1_MeasuredValue).ToString();
            P4_MeasuredValue_Textbox.Text = (calUtil.P4_MeasuredValue).ToString();
            T1_Temperature_TextBox.Text = (calUtil.T_act[0]).ToString();
            T2_Temperature_TextBox.Text = (calUtil.T_act[1]).ToString();
            T3_Temperature_TextBox.Text = (calUtil.T_act[2]).ToString();
            T4_Temperature_TextBox.Text = (calUtil.T_act[3]).ToString();
            UpdateCalibrationValueTextBoxes();
            UpdateCalPointChart();
            UpdatingFromFile = false;
        }
        /// <summary>
        /// Switching offset-only adds or removes the P4 points above T1 on the chart. The derived
        /// P4 values are filled in only when Calibrate runs.
        /// </summary>
        private void TemperatureOffsetOnly_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            calUtil.TempOffsetOnly = TemperatureOffsetOnly_CheckBox.Checked;
            UpdateCalPointChart();
        }
        #endregion

        /// <summary>
        /// Moves on to the next part. It optionally picks a new channel, reads the part's serial
        /// number, then either writes the held register settings to it or reads its own, and
        /// finally may load a calibration file. This handler does not clear calUtil's raw readings.
        /// </summary>
        private async void StartNewCalibration_Button_Click(object sender, EventArgs e)
        {
            // Show popup to select next channel
            if (!PW.MassCal.SingleChannel)
            {
                using (var newChannelDialog = new NewChannelDialog())
                {
                    if (newChannelDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen channel is stored on the wizard, sent to MassCal and shown in
                        // the channel box.
                        PW.CurrentChannel = newChannelDialog.SelectedChannel;

                        // Update the new device's channel byte.
                        PW.MassCal.SetChannel(PW.CurrentChannel);
                        CurrentChannel_Textbox.Text = PW.CurrentChannel.ToString();
                        System.Threading.Thread.Sleep(100); // This delay is required. Without it, a new serial number is often read after the channel has been changed. If this is too low, the previous serial number is read.
                    }
                    else
                        return;
                }
            }


            // Attempt to read the EEPROM
            bool success;
            // Every failing step throws, so one catch shows a single read-error message;
            // exceptions raised inside the MassCal calls land there too. The sequence is: select
            // ZMDI_Prog, open the device link, read the serial number.
            try
            {
                // SetDeviceType and startDUTComms return true on error, hence the negation.
                success = !PW.MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false);
                if (!success)
                    throw new Exception();
                success = !await PW.MassCal.startDUTComms();
                if (!success)
                    throw new Exception();
                var readSerialNoResult = await PW.MassCal.readSerialNo();
                success = !readSerialNoResult.Item1;
                if (!success)
                    throw new Exception();
                PW.serialNumber = readSerialNoResult.Item2.ToString();
                SerialNumber_TextBox.Text = PW.serialNumber;
            }
            catch
            {
                MessageBox.Show("Failed to read device registers. Please ensure that the device of the correct type is connected.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Perform calibration or load previous calibration
            if (OverwriteAFE_CheckBox.Checked)
            {
                // Write stored conditioning settings (from when the tool was initially opened) back to the EEPROM.
                try
                {
                    success = !await PW.MassCal.WriteEEPROM();
                    if (!success)
                        throw new Exception();
                    if (PW.device == Device.RAA2S4251B) // Copy EEPROM to NVM after writing for RAA2S4251B
                    {
                        success = !PW.RAA2S4251B_deviceUnderTest.CopyShadowToNVM();
                        if (!success)
                            throw new Exception();
                    }
                }
                catch
                {
                    MessageBox.Show("Failed to write device registers. Please ensure that the device of the correct type is connected.", "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // Without overwrite, the new part's own EEPROM is read instead; a failure reports
                // AmpErr and stops before any file load.
                bool error = await PW.MassCal.ReadEEPROM();
                if (error)
                {
                    PW.MassCal.AmpErr();
                    return;
                }
            }

            // Update calibration if demanded
            if (loadNewCalibrationFromFile_Checkbox.Checked)
            {
                // Runs only after the device steps succeed. A cancelled file dialog leaves the
                // current calUtil in place.
                Load_Calibration();
            }
        }

        /// <summary>
        /// Calibration model shared between the form and the XML files. P_act and T_act hold set
        /// points in user units, the PxTy and Tn fields hold averaged integer counts, and
        /// OutputValues/OutputPercs hold the per-point targets. Calibrate turns these into device
        /// coefficients.
        /// </summary>
        [Serializable]
        public class CalibrationUtility
        {
            /// <summary>
            /// Excluded from XML, so it must be set after construction or deserialisation before
            /// Calibrate runs.
            /// </summary>
            [XmlIgnore]
            public ProductionWizard_Form PW;

            /// <summary>
            /// Raw bridge counts by main point and temperature slot, where PxTy is main point x at
            /// temperature y. Only P1 and P4 are stored above T1, and 0 is what the chart treats as
            /// not yet measured.
            /// </summary>
            public int P4T1;
            public int P4T2;
            public int P4T3;
            public int P4T4;
            public int P3T1;
            public int P2T1;
            public int P1T1;
            public int P1T2;
            public int P1T3;
            public int P1T4;
            /// <summary>
            /// Averaged raw temperature counts for the four temperature slots, filled by the chart
            /// click.
            /// </summary>
            public int T1;
            public int T2;
            public int T3;
            public int T4;
            /// <summary>
            /// Output actually measured at P1 and P4, in the same units as OutputValues; used only
            /// by the DAC correction.
            /// </summary>
            public double P1_MeasuredValue;
            public double P4_MeasuredValue;
            public CalibrationL6Dll.ZSSC3240_CalibrationCoefficients ZSSC3240_calibrationCoeffs;
            public Zssc41xxCalbDll.RAA2S425X_CalibrationCoefficients RAA2S4251B_calibrationCoeffs;
            /// <summary>
            /// Indices 0 to 3 are P1 to P4 in user force/pressure units; P1 and P4 bound the line
            /// used to interpolate the P2/P3 outputs.
            /// </summary>
            public double[] P_act = new double[4];
            public double[] T_act = new double[4];
            /// <summary>
            /// Targets in output units (volts or milliamps). Indices 0 and 3 are entered, and 1 and
            /// 2 are interpolated by CalcOutputPercs.
            /// </summary>
            public double[] OutputValues = new double[4];
            /// <summary>
            /// The same targets as percentages of the selected output span, DAC-corrected when
            /// enabled; these are what the calibration libraries receive.
            /// </summary>
            public double[] OutputPercs = new double[4];
            /// <summary>
            /// Saved with the file. When true, CalcOutputPercs applies the measured-value
            /// correction and UpdateFromFile reveals the DAC controls.
            /// </summary>
            public bool ApplyDACCalibration = false;
            public bool TempOffsetOnly = false;
            public MainCalibrationType_Enum MainCalType = MainCalibrationType_Enum.Linear;
            public TemperatureCalibrationType_Enum TempCalType = TemperatureCalibrationType_Enum.None;
            public OutputType_Enum OutputType = OutputType_Enum.Voltage0Vto5V;

            /// <summary>
            /// Numeric values equal the selector indices; NL3 is offered only for RAA2S4251B.
            /// </summary>
            public enum MainCalibrationType_Enum
            {
                Linear = 0,
                NL2 = 1,
                NL3 = 2,
            }

            /// <summary>
            /// Values follow the output selector order. CalcOutputPercs scales against spans of 0
            /// to 5 V, 0 to 10 V, -10 to 10 V and 0 to 25 mA in that order.
            /// </summary>
            public enum OutputType_Enum
            {
                Voltage0Vto5V = 0,
                Voltage0Vto10V = 1,
                Voltagem10Vto10V = 2,
                Current0to25mA = 3,
            }

            /// <summary>
            /// Values follow the temperature selector order. None uses only T1, and each step up
            /// adds one temperature slot.
            /// </summary>
            public enum TemperatureCalibrationType_Enum
            {
                None = 0,
                Linear = 1,
                NL2 = 2,
                NL3 = 3,
            }

            /// <summary>
            /// Defaults match the form's starting control values: main points 0, 3, 6 and 10,
            /// temperatures 20, -30, 60 and 100, and 0.5 V to 4.5 V targets. XmlSerializer runs
            /// this constructor too, then overwrites the fields with file values.
            /// </summary>
            public CalibrationUtility()
            {
                P_act[0] = 0;
                P_act[1] = 3;
                P_act[2] = 6;
                P_act[3] = 10;
                T_act[0] = 20;
                T_act[1] = -30;
                T_act[2] = 60;
                T_act[3] = 100;
                // OutputValues[1] and [2] stay 0 until CalcOutputPercs runs.
                OutputValues[0] = 0.5;
                OutputValues[3] = 4.5;
                P1_MeasuredValue = 0.5;
                P4_MeasuredValue = 4.5;
            }

            /// <summary>
            /// Fills OutputValues[1] and [2] and all of OutputPercs. With the defaults, the
            /// gradient is (4.5 - 0.5) / (10 - 0) = 0.4 and the intercept 4.5 - 0.4 * 10 = 0.5, so
            /// P2 at 3 gives 1.7 and P3 at 6 gives 2.9. On 0 to 5 V the percentages are then 10,
            /// 34, 58 and 90. Equal P1 and P4 set points divide by zero and give infinite or NaN
            /// results.
            /// </summary>
            public void CalcOutputPercs()
            {
                // Interpolate the P2 and P3 output values from the line through P1 and P4
                double gradient = (OutputValues[3] - OutputValues[0]) / (P_act[3] - P_act[0]);
                double intercept = OutputValues[3] - gradient * P_act[3];
                OutputValues[1] = P_act[1] * gradient + intercept;
                OutputValues[2] = P_act[2] * gradient + intercept;

                // Convert output values to a percentage of the output range
                switch (OutputType)
                {
                    case OutputType_Enum.Voltage0Vto5V:
                        for (int i = 0; i < OutputPercs.Length; i++)
                            OutputPercs[i] = OutputValues[i] / 5 * 100;
                        break;
                    case OutputType_Enum.Voltage0Vto10V:
                        for (int i = 0; i < OutputPercs.Length; i++)
                            OutputPercs[i] = OutputValues[i] / 10 * 100;
                        break;
                    // The bipolar range is shifted by 10 before scaling, so -10 V is 0% and 10 V
                    // is 100%.
                    case OutputType_Enum.Voltagem10Vto10V:
                        for (int i = 0; i < OutputPercs.Length; i++)
                            OutputPercs[i] = (OutputValues[i] + 10) / 20 * 100;
                        break;
                    case OutputType_Enum.Current0to25mA:
                        for (int i = 0; i < OutputPercs.Length; i++)
                            OutputPercs[i] = OutputValues[i] / 25 * 100;
                        break;
                }

                // Rescales all targets so the output actually measured at P1 and P4 lands on the
                // wanted P1 and P4 percentages. Example on 0 to 5 V: wanted 10% and 90%, measured
                // 0.6 V (12%) and 4.4 V (88%) give a gradient of 80 / 76 ≈ 1.0526 and an intercept
                // of about -2.63. P1 then becomes about 7.89% and P4 about 92.11%.
                if (ApplyDACCalibration)
                {
                    // Correct the targets using the output measured at P1 and P4
                    double measuredLowPerc = 0;
                    double measuredHighPerc = 0;
                    switch (OutputType)
                    {
                        case OutputType_Enum.Voltage0Vto5V:
                            measuredLowPerc = P1_MeasuredValue / 5 * 100;
                            measuredHighPerc = P4_MeasuredValue / 5 * 100;
                            break;
                        case OutputType_Enum.Voltage0Vto10V:
                            measuredLowPerc = P1_MeasuredValue / 10 * 100;
                            measuredHighPerc = P4_MeasuredValue / 10 * 100;
                            break;
                        case OutputType_Enum.Voltagem10Vto10V:
                            measuredLowPerc = (P1_MeasuredValue + 10) / 20 * 100;
                            measuredHighPerc = (P4_MeasuredValue + 10) / 20 * 100;
                            break;
                        case OutputType_Enum.Current0to25mA:
                            measuredLowPerc = P1_MeasuredValue / 25 * 100;
                            measuredHighPerc = P4_MeasuredValue / 25 * 100;
                            break;
                    }
                    // Measured values equal to the targets give gradient 1 and intercept 0,
                    // leaving the targets unchanged; equal measured low and high values divide by
                    // zero.
                    double dacGradient = (OutputPercs[3] - OutputPercs[0]) / (measuredHighPerc - measuredLowPerc);
                    double dacIntercept = OutputPercs[3] - dacGradient * measuredHighPerc;
                    for (int i = 0; i < OutputPercs.Length; i++)
                        OutputPercs[i] = OutputPercs[i] * dacGradient + dacIntercept;
                }
            }

            /// <summary>
            /// Acts only when TempOffsetOnly is set. It overwrites P4T2 to P4T4, so any P4 readings
            /// taken at those temperatures are replaced.
            /// </summary>
            private void CalcTemperatureOffsetPoints()
            {
                if (TempOffsetOnly)
                {
                    // The P4 points follow the offset drift measured at P1
                    int offsetT2 = P1T2 - P1T1;
                    int offsetT3 = P1T3 - P1T1;
                    int offsetT4 = P1T4 - P1T1;
                    // Example: P1T1 = 1000, P1T2 = 1200 and P4T1 = 5000 give offsetT2 = 200 and
                    // P4T2 = 5200.
                    P4T2 = P4T1 + offsetT2;
                    P4T3 = P4T1 + offsetT3;
                    P4T4 = P4T1 + offsetT4;
                }
            }

            /// <summary>
            /// Runs both derivation steps before the device path, so the library sees current
            /// targets and derived P4 readings. Returns false for devices without a path, leaving
            /// the EEPROM map untouched.
            /// </summary>
            public bool Calibrate()
            {
                CalcOutputPercs();
                CalcTemperatureOffsetPoints();
                switch (PW.device)
                {
                    case Device.ZSSC3240:
                        return Calibrate_ZSSC3240();
                    case Device.RAA2S4251B:
                        return Calibrate_RAA2S4251B();
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Maps the model onto the ZSSC3240 library, which names points differently. Its P1, P2
            /// and P3 are the form's P1, P4 and P2, and its T0 to T2 are the form's T1 to T3.
            /// Targets stay in percent, with PMin 0 and PMax 100.
            /// </summary>
            private bool Calibrate_ZSSC3240()
            {
                CalibrationL6Dll.CalibrationStruct calibration = default(CalibrationL6Dll.CalibrationStruct);
                calibration.P1_Target = OutputPercs[0];
                calibration.P2_Target = OutputPercs[3];
                calibration.P3_Target = OutputPercs[1];
                calibration.PMax_Target = 100;
                calibration.PMin_Target = 0;
                calibration.T0_deg = T_act[0];
                calibration.T1_deg = T_act[1];
                calibration.T2_deg = T_act[2];
                // Raw counts follow the same renaming; e.g. the form's P4 reading at T2 (P4T2)
                // goes to the library's P2T1.
                calibration.P1T0 = P1T1;
                calibration.P2T0 = P4T1;
                calibration.P3T0 = P2T1;
                calibration.P1T1 = P1T2;
                calibration.P2T1 = P4T2;
                calibration.P1T2 = P1T3;
                calibration.P2T2 = P4T3;
                calibration.T0 = T1;
                calibration.T1 = T2;
                calibration.T2 = T3;

                // Six combinations are mapped. Any combination that uses a third-order type leaves
                // CalibrationType at the struct default.
                if (MainCalType == MainCalibrationType_Enum.Linear && TempCalType == TemperatureCalibrationType_Enum.None)
                    calibration.CalibrationType = CalibrationL6Dll.ZSSC3240CalibrTypeEnums.P2;
                else if (MainCalType == MainCalibrationType_Enum.NL2 && TempCalType == TemperatureCalibrationType_Enum.None)
                    calibration.CalibrationType = CalibrationL6Dll.ZSSC3240CalibrTypeEnums.P3;
                else if (MainCalType == MainCalibrationType_Enum.Linear && TempCalType == TemperatureCalibrationType_Enum.Linear)
                    calibration.CalibrationType = CalibrationL6Dll.ZSSC3240CalibrTypeEnums.P4;
                else if (MainCalType == MainCalibrationType_Enum.NL2 && TempCalType == TemperatureCalibrationType_Enum.Linear)
                    calibration.CalibrationType = CalibrationL6Dll.ZSSC3240CalibrTypeEnums.P5;
                else if (MainCalType == MainCalibrationType_Enum.Linear && TempCalType == TemperatureCalibrationType_Enum.NL2)
                    calibration.CalibrationType = CalibrationL6Dll.ZSSC3240CalibrTypeEnums.P6;
                else if (MainCalType == MainCalibrationType_Enum.NL2 && TempCalType == TemperatureCalibrationType_Enum.NL2)
                    calibration.CalibrationType = CalibrationL6Dll.ZSSC3240CalibrTypeEnums.P7;

                // When the library call throws, this method shows its own message and returns
                // false, after which Calibrate_Button_Click also shows its message. On success the
                // coefficients are set on the device's EEPROM map before Calibrate_Button_Click
                // calls WriteEEPROM.
                try
                {
                    ZSSC3240_calibrationCoeffs = CalibrationL6Dll.Calibrate(calibration);
                }
                catch
                {
                    MessageBox.Show("An error occurred when trying to calculate calibration coefficients. Check that bridge values are correct.");
                    return false;
                }
                PW.ZSSC3240_deviceUnderTest.ZSSC3240_EEPROM_MAP.SetCalibrationCoeffs(ZSSC3240_calibrationCoeffs);
                return true;
            }

            /// <summary>
            /// Same approach for RAA2S4251B, using all four main points. The library's P1 to P4 are
            /// the form's P1, P4, P2 and P3, and its T0 to T3 are T1 to T4. Targets are fractions
            /// rather than percent, e.g. 10% becomes 0.1 with PMax 1.
            /// </summary>
            private bool Calibrate_RAA2S4251B()
            {
                Zssc41xxCalbDll.CalibrationStruct calibration = default(Zssc41xxCalbDll.CalibrationStruct);
                calibration.P1_Target = OutputPercs[0] / 100;
                calibration.P2_Target = OutputPercs[3] / 100;
                calibration.P3_Target = OutputPercs[1] / 100;
                calibration.P4_Target = OutputPercs[2] / 100;
                calibration.PMax_Target = 1;
                calibration.PMin_Target = 0;
                calibration.P1T0 = P1T1;
                calibration.P2T0 = P4T1;
                calibration.P3T0 = P2T1;
                calibration.P4T0 = P3T1;
                calibration.P1T1 = P1T2;
                calibration.P2T1 = P4T2;
                calibration.P1T2 = P1T3;
                calibration.P2T2 = P4T3;
                calibration.P1T3 = P1T4;
                calibration.P2T3 = P4T4;
                calibration.T0 = T1;
                calibration.T1 = T2;
                calibration.T2 = T3;
                calibration.T3 = T4;

                // Every temperature and main order pair has a library type, so all twelve
                // combinations the RAA2S4251B selectors allow are mapped.
                switch (TempCalType)
                {
                    case TemperatureCalibrationType_Enum.None:
                        switch (MainCalType)
                        {
                            case MainCalibrationType_Enum.Linear:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_2PntP1T0;
                                break;
                            case MainCalibrationType_Enum.NL2:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_3PntP2T0;
                                break;
                            case MainCalibrationType_Enum.NL3:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_4PntP3T0;
                                break;
                        }
                        break;
                    case TemperatureCalibrationType_Enum.Linear:
                        switch (MainCalType)
                        {
                            case MainCalibrationType_Enum.Linear:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_4PntP1T1;
                                break;
                            case MainCalibrationType_Enum.NL2:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_5PntP2T1;
                                break;
                            case MainCalibrationType_Enum.NL3:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_6PntP3T1;
                                break;
                        }
                        break;
                    case TemperatureCalibrationType_Enum.NL2:
                        switch (MainCalType)
                        {
                            case MainCalibrationType_Enum.Linear:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_6PntP1T2;
                                break;
                            case MainCalibrationType_Enum.NL2:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_7PntP2T2;
                                break;
                            case MainCalibrationType_Enum.NL3:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_8PntP3T2;
                                break;
                        }
                        break;
                    case TemperatureCalibrationType_Enum.NL3:
                        switch (MainCalType)
                        {
                            case MainCalibrationType_Enum.Linear:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_8PntP1T3;
                                break;
                            case MainCalibrationType_Enum.NL2:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_9PntP2T3;
                                break;
                            case MainCalibrationType_Enum.NL3:
                                calibration.CalibrationType = ZSC2CalibrTypeEnums.ZSC2_10PntP3T3;
                                break;
                        }
                        break;
                }

                // A library failure returns false without a message here; the caller reports it.
                try
                {
                    RAA2S4251B_calibrationCoeffs = Zssc41xxCalbDll.Calibrate(calibration);
                }
                catch
                {
                    return false;
                }

                // Copy the coefficients into the device's EEPROM map
                var nonlinWeights = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinWght;
                // Each EEPROM map member is read into a local, changed and assigned back. If these
                // members are value types, editing the local alone would not reach the map.
                nonlinWeights.BrsNonlinWght0 = RAA2S4251B_calibrationCoeffs.brsNonlinWght0;
                nonlinWeights.BrsNonlinWght1 = RAA2S4251B_calibrationCoeffs.brsNonlinWght1;
                nonlinWeights.BrsNonlinWght2 = RAA2S4251B_calibrationCoeffs.brsNonlinWght2;
                nonlinWeights.BrsNonlinWght3 = RAA2S4251B_calibrationCoeffs.brsNonlinWght3;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinWght = nonlinWeights;

                var nonlinCoeff0 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff0;
                nonlinCoeff0.Value = RAA2S4251B_calibrationCoeffs.brsNonlinCoeff0;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff0 = nonlinCoeff0;

                var nonlinCoeff1 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff1;
                nonlinCoeff1.Value = RAA2S4251B_calibrationCoeffs.brsNonlinCoeff1;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff1 = nonlinCoeff1;

                var nonlinCoeff2 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff2;
                nonlinCoeff2.Value = RAA2S4251B_calibrationCoeffs.brsNonlinCoeff2;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff2 = nonlinCoeff2;

                var nonlinCoeff3 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff3;
                nonlinCoeff3.Value = RAA2S4251B_calibrationCoeffs.brsNonlinCoeff3;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsNonlinCoeff3 = nonlinCoeff3;

                var gainWeights = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainWght;
                gainWeights.BrsGainWght0 = RAA2S4251B_calibrationCoeffs.brsGainWght0;
                gainWeights.BrsGainWght1 = RAA2S4251B_calibrationCoeffs.brsGainWght1;
                gainWeights.BrsGainWght2 = RAA2S4251B_calibrationCoeffs.brsGainWght2;
                gainWeights.BrsGainWght3 = RAA2S4251B_calibrationCoeffs.brsGainWght3;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainWght = gainWeights;

                var gainCoeff0 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff0;
                gainCoeff0.Value = RAA2S4251B_calibrationCoeffs.brsGainCoeff0;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff0 = gainCoeff0;

                var gainCoeff1 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff1;
                gainCoeff1.Value = RAA2S4251B_calibrationCoeffs.brsGainCoeff1;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff1 = gainCoeff1;

                var gainCoeff2 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff2;
                gainCoeff2.Value = RAA2S4251B_calibrationCoeffs.brsGainCoeff2;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff2 = gainCoeff2;

                var gainCoeff3 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff3;
                gainCoeff3.Value = RAA2S4251B_calibrationCoeffs.brsGainCoeff3;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsGainCoeff3 = gainCoeff3;

                var offsetWeights = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsWght;
                offsetWeights.BrsOffsWght0 = RAA2S4251B_calibrationCoeffs.brsOffsWght0;
                offsetWeights.BrsOffsWght1 = RAA2S4251B_calibrationCoeffs.brsOffsWght1;
                offsetWeights.BrsOffsWght2 = RAA2S4251B_calibrationCoeffs.brsOffsWght2;
                offsetWeights.BrsOffsWght3 = RAA2S4251B_calibrationCoeffs.brsOffsWght3;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsWght = offsetWeights;

                var offsetCoeff0 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff0;
                offsetCoeff0.Value = RAA2S4251B_calibrationCoeffs.brsOffsCoeff0;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff0 = offsetCoeff0;

                var offsetCoeff1 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff1;
                offsetCoeff1.Value = RAA2S4251B_calibrationCoeffs.brsOffsCoeff1;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff1 = offsetCoeff1;

                var offsetCoeff2 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff2;
                offsetCoeff2.Value = RAA2S4251B_calibrationCoeffs.brsOffsCoeff2;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff2 = offsetCoeff2;

                var offsetCoeff3 = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff3;
                offsetCoeff3.Value = RAA2S4251B_calibrationCoeffs.brsOffsCoeff3;
                PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP.BrsOffsCoeff3 = offsetCoeff3;

                return true;
            }
        }
    }
}
