/*
 * Hosts the calibration tool's screens as borderless child forms inside one panel and switches
 * between them by name, showing one at a time and remembering a single previous screen for the
 * Back button. Main_Load builds the screens, passes the programmer library its log, status and
 * progress callbacks, and starts a one-second thread-pool timer that polls the programmer
 * connection. Status text and progress can arrive off the UI thread, so their setters marshal onto
 * it with BeginInvoke. Shared helpers let the screens save and load hex configuration strings as
 * text files and bridge coefficients as XML, starting in the folder held in the application
 * settings, which are saved whenever they change after start-up.
 */
using FTD2XX_NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using FTDI_Interface_Class;
using FenroVio.Engineering;
using FenroVio.Top_Level;
using ZalreVia;
using Orientation = System.Windows.Forms.Orientation;
using PN034_ProgrammingDLL;
using TextBox = System.Windows.Forms.TextBox;


namespace FenroVio
{
    public class Main : Form
    {
        /// <summary>
        /// Name of the screen that was visible when ShowForm was last called. It holds one step
        /// only, so Back toggles between the last two screens rather than walking a history.
        /// </summary>
        string PreviousForm;
        /// <summary>
        /// Debug window created in Main_Load; the timer callback updates its connection checkbox,
        /// so it must exist before the timer starts.
        /// </summary>
        public FenroVio.Top_Level.DebuggingOptions debug;
        /// <summary>
        /// Last status returned by MassCal.TimerEvent, written from the timer thread once per
        /// second.
        /// </summary>
        public FTDI_Interface.FTDI_Info MassCalibratorStatus;

        private System.Windows.Forms.Panel MainFormPanel;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.Button MainMenu;
        private System.Windows.Forms.Label VersionNumber_Label;
        private System.Windows.Forms.Button ShowDebug_Button;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox CurrentOpertion_TextBox;
        private System.Windows.Forms.ProgressBar CurrentOperation_ProgressBar;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing field read inside the queued UI update, so the text box shows whatever value is
        /// current when the UI thread runs it, not necessarily the value of that particular set.
        /// </summary>
        private string _currentOperation;
        public string CurrentOperation
        {
            get { return _currentOperation; }
            set
            {
                _currentOperation = value;
                // BeginInvoke queues the update without blocking, because this setter is called
                // from the timer thread and from MassCal callbacks. It needs the text box's window
                // handle to exist, which holds once the form has loaded.
                CurrentOpertion_TextBox.BeginInvoke((Action)(() =>
                {
                    CurrentOpertion_TextBox.Text = _currentOperation;
                }));
            }
        }
        /// <summary>
        /// Backing field for the progress bar, read when the queued update runs, as with the
        /// operation text.
        /// </summary>
        private int _currentOperationProgress;
        public int CurrentOperationProgress
        {
            get { return _currentOperationProgress; }
            set
            {
                _currentOperationProgress = value;
                CurrentOperation_ProgressBar.BeginInvoke((Action)(() =>
                {
                    // ProgressBar.Value throws ArgumentOutOfRangeException outside
                    // Minimum..Maximum, which the designer leaves at 0..100, so callers must keep
                    // progress in that range.
                    CurrentOperation_ProgressBar.Value = _currentOperationProgress;
                }));
            }
        }
        /// <summary>
        /// Method-group target handed to MassCal.Initialisation as its operation-text callback; it
        /// only forwards to the property.
        /// </summary>
        private void SetOperation(string operation)
        {
            CurrentOperation = operation;
        }
        /// <summary>
        /// Progress callback for MassCal, forwarding to the property so the update is marshalled to
        /// the UI thread.
        /// </summary>
        private void SetProgress(int progress)
        {
            CurrentOperationProgress = progress;
        }

        /// <summary>
        /// Fallback configuration folder under the user's roaming AppData, used when the saved
        /// default folder does not exist.
        /// </summary>
        public string ProductionFilePath = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Northwind Sensors\\CalibrationTools"
                );
        public string Operator = "";

        /// <summary>
        /// Every embedded screen, in the order Main_Load adds them. ShowForm and the Back logic
        /// find screens here by their Name.
        /// </summary>
        public List<Form> ActiveForms = new List<Form>();

        /// <summary>
        /// Programmer library instance shared by the whole program; screens reach it through the
        /// reference passed to their Initialise.
        /// </summary>
        public PN034_ProgrammingDLL.ProgrammingDLL MassCal = new PN034_ProgrammingDLL.ProgrammingDLL();
        public ZalreVia.TraceOutput DebugTrace = new ZalreVia.TraceOutput();

        /// <summary>
        /// Status from the previous tick, used to detect the change from not connected to
        /// connected.
        /// </summary>
        FTDI_Interface.FTDI_Info prev_MassCalbratorStatus = FTDI_Interface.FTDI_Info.CLOSED;

        public Main()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Started in Main_Load and disposed in Dispose; the field keeps the timer referenced so it
        /// keeps firing.
        /// </summary>
        private System.Threading.Timer USBConnection;

        private void Main_Load(object sender, EventArgs e)
        {
            // Main control stuff
            Location = new Point(0, 0);
            // Fixed size; the designer's MinimumSize of 1400 by 960 still applies beneath it.
            Width = 1920;
            Height = 1040;

            VersionNumber_Label.Text = MelriTo.SVNVersionDetails.VersionString;

            // Misc
            debug = new FenroVio.Top_Level.DebuggingOptions(this);

            // The trace window is set up before its AppendText is handed to MassCal as the log
            // callback on the next line.
            DebugTrace.IntialiseTrace("Debug Output", this);

            MassCal.Initialisation(DebugTrace.AppendText, SetOperation, SetProgress);
            MassCal.SetDelayMultiplier(5);

            // Each Add call appends to ActiveForms, so this order is the list order. The
            // ProductionWizard cast in ShowForm, MainMenu_Click and BackButton_Click relies on
            // AddProductionWizard having run.
            AddEngineeringToolsScreen();
            AddZSC31150();
            AddZSC31050();
            AddRAA2S4251B();
            AddZSSC3240();
            AddINTACC();
            AddProductionWizard();
            AddProgrammerSettings();

            // Called only after all screens are added, because ShowForm searches ActiveForms by
            // name.
            ShowForm("EngineeringTools");

            // First tick comes one second after creation and then every second, on a thread-pool
            // thread rather than the UI thread.
            USBConnection = new System.Threading.Timer(_ => USBConnection_Tick(), null, 1000, 1000);

            // Setup default paths
            Properties.Settings.Default.Reload();
            if (!Properties.Settings.Default.SettingsFileExists)
            {
                // Do nothing quite yet
            }
            // Bind event to raise when we modify properties. This way we automatically save default path
            // when we modify it in the debugging window
            // Under Mono the first Save() below stores a setting still at its default as empty, so the
            // production configurations are read and set to their own values first.
            Properties.Settings.Default.ZSSC3240_ProductionConfig = Properties.Settings.Default.ZSSC3240_ProductionConfig;
            Properties.Settings.Default.RAA2S4251B_ProductionConfig = Properties.Settings.Default.RAA2S4251B_ProductionConfig;
            // Subscribed after the two self-assignments above, so those do not trigger a save;
            // every settings change from here on does.
            Properties.Settings.Default.PropertyChanged += Default_PropertyChanged;

            // Then we can set default path, as this will cause property changed event to write the settings file
            Properties.Settings.Default.SettingsFileExists = true;
            // The SettingsFileExists assignment above has already raised PropertyChanged and
            // saved. If the stored folder is missing it is reset to ProductionFilePath, which
            // raises the event and saves again.
            if (!Directory.Exists(Properties.Settings.Default.DefaultFileLocationPath))
            {
                Properties.Settings.Default.DefaultFileLocationPath = ProductionFilePath;
            }
        }

        /// <summary>
        /// Saves the whole settings set on every property change, so a change made in the debugging
        /// window persists at once.
        /// </summary>
        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Auto save settings any time we modify any of the properties
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Records which screen was visible, then shows the screen whose Name matches and hides all
        /// others. If several are visible the last one in ActiveForms wins as PreviousForm. An
        /// unknown name hides every screen and sets the title to plain "Calibration Tools".
        /// </summary>
        public void ShowForm(string Name)
        {
            // Register the name of the last to be visible, so we can back out of operation with the "back" button
            if(Name == "ProductionWizard_Form")
            {
                FenroVio.Top_Level.ProductionWizard_Form f = (FenroVio.Top_Level.ProductionWizard_Form)ActiveForms.Find(x => x.Name == "ProductionWizard_Form");
                // A device value of 0 is skipped, so MassCal keeps its current device setting
                // until the wizard has a nonzero one.
                if(f.device != 0)
                {
                    f.MassCal.SetDevice(f.device);
                }
            }

            Form selectedForm = null;
            foreach (Form f in ActiveForms)
            {
                if(f.Visible)
                {
                    PreviousForm = f.Name;
                }
            }

            // Hide all, make visable one we want
            foreach (Form f in ActiveForms)
            {
                if (f.Name == Name)
                {
                    // Only the matching screen is shown, and the title bar takes that screen's
                    // Text, for example "Calibration Tools: " followed by the screen title.
                    f.Visible = true; selectedForm = f;
                }
                else 
                    f.Visible = false;
            }

            if(selectedForm == null)
            {
                Text = "Calibration Tools";
            }
            else
            {
                Text = "Calibration Tools: "+ selectedForm.Text;
            }
        }

        /// <summary>
        /// Stops the device-selection programmer check if the wizard is open before going to the
        /// engineering tools screen.
        /// </summary>
        private void MainMenu_Click(object sender, EventArgs e)
        {
            FenroVio.Top_Level.ProductionWizard_Form f = (FenroVio.Top_Level.ProductionWizard_Form)ActiveForms.Find(x => x.Name == "ProductionWizard_Form");    // needed to fix endless loop of back button when in production test
            if (f.Visible)
            {
                f.Stored_PW_DeviceSelection_Form.StopProgrammerCheck();
            }

            ShowForm("EngineeringTools");
        }

        /// <summary>
        /// Public way for embedded screens to go back; ShowForm then overwrites PreviousForm with
        /// the screen being left.
        /// </summary>
        public void GoBackOneForm()
        {
            ShowForm(PreviousForm);// If form name does not match any known form, no form is shown
        }

        /// <summary>
        /// Inside the production wizard Back steps through wizard pages with PW_Back. It leaves the
        /// wizard only from the device selection page, stopping that page's programmer check first.
        /// On other screens it returns to PreviousForm.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            FenroVio.Top_Level.ProductionWizard_Form f = (FenroVio.Top_Level.ProductionWizard_Form)ActiveForms.Find(x => x.Name == "ProductionWizard_Form");
            if (f.Visible)
            {
                if (f.CurrentWizardPage == ProductionWizard_Form.WizardPage_Enum.DeviceSelection)
                {
                    f.Stored_PW_DeviceSelection_Form.StopProgrammerCheck();
                    ShowForm(PreviousForm);
                }
                else
                    f.PW_Back();
            }
            else
            {
                ShowForm(PreviousForm);
            }
        }

        /// <summary>
        /// Each Add method follows the same steps: TopLevel must be false before a Form can be put
        /// in another control's Controls, since WinForms rejects top-level controls there. It is
        /// then borderless and fills the panel, gets this form through Initialise, and is
        /// registered in ActiveForms.
        /// </summary>
        public void AddEngineeringToolsScreen()
        {
            FenroVio.EngineeringTools addform = new FenroVio.EngineeringTools();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        public void AddZSC31150()
        {
            FenroVio.Engineering.ZSC31150_Form addform = new FenroVio.Engineering.ZSC31150_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        public void AddZSC31050()
        {
            FenroVio.Engineering.ZSC31050_Form addform = new FenroVio.Engineering.ZSC31050_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        public void AddRAA2S4251B()
        {
            FenroVio.Engineering.RAA2S4251B_Form addform = new FenroVio.Engineering.RAA2S4251B_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        public void AddZSSC3240()
        {
            FenroVio.Engineering.ZSSC3240_Form addform = new FenroVio.Engineering.ZSSC3240_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        public void AddINTACC()
        {
            FenroVio.Engineering.IntegratedAccelerometer_Form addform = new FenroVio.Engineering.IntegratedAccelerometer_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        /// <summary>
        /// Builds the production wizard that ShowForm, MainMenu_Click and BackButton_Click look up
        /// by the name "ProductionWizard_Form".
        /// </summary>
        public void AddProductionWizard()
        {
            FenroVio.Top_Level.ProductionWizard_Form addform = new FenroVio.Top_Level.ProductionWizard_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        public void AddProgrammerSettings()
        {
            FenroVio.Engineering.ProgrammerSettings_Form addform = new FenroVio.Engineering.ProgrammerSettings_Form();
            addform.TopLevel = false;
            addform.AutoScroll = true;
            this.MainFormPanel.Controls.Add(addform);
            addform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            addform.Dock = DockStyle.Fill;
            addform.Initialise(this);
            ActiveForms.Add(addform);
        }

        /// <summary>
        /// Polls the programmer once per tick. While it is not OK the status text says it is
        /// searching. Only on the first OK tick after a non-OK one does it read the board start
        /// channel. When that call reports false, the channel it returned is selected. The previous
        /// status is stored last so the next tick can detect the change.
        /// </summary>
        private void USBConnection_Tick()
        {
            MassCalibratorStatus = MassCal.TimerEvent();
            bool connected = MassCalibratorStatus == FTDI_Interface.FTDI_Info.OK;
            // The checkbox belongs to the UI thread, so the write is queued with BeginInvoke;
            // connected is copied into a local so the queued update uses this tick's value.
            BeginInvoke((Action)(() => debug.MassCalibratorConnected_CheckBox.Checked = connected));
            if (MassCalibratorStatus != FTDI_Interface.FTDI_Info.OK)
            {
                CurrentOperation = "Searching for programmer";
            }
            else if (prev_MassCalbratorStatus != FTDI_Interface.FTDI_Info.OK)
            {
                CurrentOperation = "Programmer connected";
                int channel;
                MassCal.SingleChannel = MassCal.ReadBoardStartChannel(out channel);
                if (!MassCal.SingleChannel)
                {
                    MassCal.SetChannel(channel);
                }
            }
            prev_MassCalbratorStatus = MassCalibratorStatus;
        }

        /// <summary>
        /// Parses two characters per byte, for example "0A1F" gives { 0x0A, 0x1F }. Either letter
        /// case is accepted. An odd-length string makes the last Substring call throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public byte[] HexStringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }
        /// <summary>
        /// BitConverter gives "0A-1F"; removing the dashes gives "0A1F", always uppercase. An empty
        /// array gives an empty string.
        /// </summary>
        public string ByteArrayToHexString(byte[] ba)
        {
            return BitConverter.ToString(ba).Replace("-", "");
        }


        /// <summary>
        /// Save a hex string to the engineering tools screen, to a text file
        /// </summary>
        /// <param name="arr">Bytes to save as a hex string</param>
        public void saveHexString(byte[] arr)
        {
            // Creates the default folder if needed so the dialog opens there. A cancelled dialog
            // writes nothing; OK overwrites any existing file with the hex text alone, without a
            // newline.
            String hexString = ByteArrayToHexString(arr);
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Text File (*.txt) |*.txt"; // Filter to only allow text files
            saveFileDialog.Title = "Save the configuration string"; // Titles the save file dialog box
            saveFileDialog.InitialDirectory = Properties.Settings.Default.DefaultFileLocationPath;
            if (!Directory.Exists(saveFileDialog.InitialDirectory))
            {
                // Ensure configurations directory exists
                Directory.CreateDirectory(saveFileDialog.InitialDirectory);
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK) // If the OK Button is pressed on the file save screen
                File.WriteAllText(saveFileDialog.FileName, hexString); // Encodes the function to write the text from the hex string into an external text file
        }
        /// <summary>
        /// Load a hex string to the engineering tools screen, from a text file
        /// </summary>
        /// <param name="length">Length of expected hex string (hex length x 2</param>
        /// <param name="arr">Bytes loaded from the hex string</param>
        public bool loadHexString(int length, out byte[] arr)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text Files (*.txt) |*.txt"; // Filter to only allow text files
            openFileDialog.Title = "Open the configuration string";
            openFileDialog.InitialDirectory = Properties.Settings.Default.DefaultFileLocationPath;
            if (!Directory.Exists(openFileDialog.InitialDirectory))
            {
                // Ensure configurations directory exists
                Directory.CreateDirectory(openFileDialog.InitialDirectory);
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                /*  Encoding reads the hex string through a whole text file that should only contain one line
                 *  Checks for errors on whether the hex string is the correct length or empty
                */
                string hexString = File.ReadAllText(openFileDialog.FileName);
                // Only an exact length passes, and every character must be a hex digit. The whole
                // file text is checked, so a trailing newline or space makes the file fail.
                if (hexString.Length > length || hexString.Length < length || !hexString.All(Uri.IsHexDigit))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Hex String Format");
                    arr = null;
                    return true;
                }
                else
                {
                    arr = this.HexStringToByteArray(hexString);
                    return false;
                }
            }
            else
            {
                arr = null;
                return true;
            }
        }

        /// <summary>
        /// Overload to load hexstring as string rather than byte array
        /// </summary>
        /// <param name="length"></param>
        /// <param name="hex"></param>
        /// <returns></returns>
        public bool loadHexString(int length, out string hex)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text Files (*.txt) |*.txt"; // Filter to only allow text files
            openFileDialog.Title = "Open the configuration string";
            openFileDialog.InitialDirectory = Properties.Settings.Default.DefaultFileLocationPath;
            if (!Directory.Exists(openFileDialog.InitialDirectory))
            {
                // Ensure configurations directory exists
                Directory.CreateDirectory(openFileDialog.InitialDirectory);
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                /*  Encoding reads the hex string through a whole text file that should only contain one line
                 *  Checks for errors on whether the hex string is the correct length or empty
                */
                string hexString = File.ReadAllText(openFileDialog.FileName);
                // Same rule as the other overload: exact character count and hex digits only, with
                // no trimming of the file text.
                if (hexString.Length > length || hexString.Length < length || !hexString.All(Uri.IsHexDigit))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Hex String Format");
                    hex = null;
                    return true;
                }
                else
                {
                    hex = hexString;
                    return false;
                }
            }
            else
            {
                hex = null;
                return true;
            }
        }

        /// <summary>
        /// Copy of class from Production_Test form in main tree
        /// Used to serialise and dump XML file to disk
        /// </summary>
        public class BridgeCoefficients_Wrapper
        {
            public string B1L;
            public string B2L;
            public string B1M;
            public string B2M;
            public string B3M;
            public string B4M;
            public string B1U;
            public string B2U;
            public string TempLow;
            public string TempMed;
            public string TempHigh;
            public string Perc1;
            public string Perc2;
            public string Perc3;
            public string Perc4;
            public bool RangeLimit;       // 1 if we should enforce a min max limit on settings
            public string DeltaRange;           // Maximum deviation from reference setting
            public int PressureCalibTypeIndex;     // Pressure calibration type index
            public int TemperatureCalibTypeIndex;  // Temperature calibration type index
            public decimal SkipCount;
            public decimal AverageCount;
            public string C0;
            public string C1;
            public string C2;
            public string C3;
            public string C4;
            public string C5;
            public string C6;
            public string C7;
            public string TempTarget_Tmin;
            public string TempTarget_TLow;
            public string TempTarget_TMed;
            public string TempTarget_TUpp;
            public string TempTarget_Tmax;
            public string TempTarget_PercTmin;
            public string TempTarget_PercTLow;
            public string TempTarget_PercTMed;
            public string TempTarget_PercTUpp;
            public string TempTarget_PercTmax;
            public bool TempUnit_CnotF;
            public string Ct0;                  // Fixed offset for temperature
            public string Ct1;                  // Linear term for temperature
            public string Ct2;                  // Square term for temperature
        }

        /// <summary>
        /// Save bridge coefficients to a file as an XML file
        /// </summary>
        /// <param name="wrap">The class wrapper containing the savable items</param>
        public void SaveBridgeCoefficientsWrapper(BridgeCoefficients_Wrapper wrap)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "XML File (*.xml) |*.xml";
            saveFileDialog.Title = "Save the Brige Coefficients";
            saveFileDialog.InitialDirectory = Properties.Settings.Default.DefaultFileLocationPath;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The extension comparison is case-sensitive, so "coeffs.txt", "coeffs" and
                // "coeffs.XML" all become "coeffs.xml" or gain ".xml".
                if (System.IO.Path.GetExtension(saveFileDialog.FileName) != ".xml")
                    saveFileDialog.FileName = System.IO.Path.ChangeExtension(saveFileDialog.FileName, ".xml");

                // File.Create replaces any existing file, and the stream is closed even if
                // serialisation throws.
                using (System.IO.FileStream fs = System.IO.File.Create(saveFileDialog.FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BridgeCoefficients_Wrapper));
                    serializer.Serialize(fs, wrap);
                }
            }
        }

        /// <summary>
        /// Returns null if the dialog is cancelled, or after a message if the file does not hold
        /// bridge coefficients.
        /// </summary>
        public BridgeCoefficients_Wrapper LoadBrigeCoefficientsWrapper()
        {

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML Files (*.xml) |*.xml";
            openFileDialog.Title = "Open the Bridge Coefficients";
            openFileDialog.InitialDirectory = Properties.Settings.Default.DefaultFileLocationPath;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(BridgeCoefficients_Wrapper));

                // The whole file is read into memory before parsing. The reader prohibits DTDs and
                // has no resolver, so a document type declaration makes parsing fail.
                using (FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
                {
                    byte[] viewByte = new byte[fs.Length];
                    fs.Read(viewByte, 0, (int)fs.Length);

                    using (MemoryStream stream = new MemoryStream(viewByte))
                    using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        try
                        {
                            // XmlSerializer reports bad or mismatched XML, including a rejected
                            // DTD, as InvalidOperationException; that shows the message and falls
                            // through to the null return.
                            return (BridgeCoefficients_Wrapper)serializer.Deserialize(reader);
                        }
                        catch (InvalidOperationException)
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Bridge Coefficients File");
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Counts clicks on the version label for the whole life of the form; it is never reset.
        /// </summary>
        int debugClicks = 0;
        private void VersionNumber_Label_Click(object sender, EventArgs e)
        {
            // Post-increment compares the old count, so the debug windows first open on the 12th
            // click (old count 11 > 10) and then on every later click.
            if (debugClicks++ > 10)
            {
                debug.Show();
                DebugTrace.Show();
            }
        }

        /// <summary>
        /// Shows the same two windows as the hidden version-label shortcut, without any click
        /// count.
        /// </summary>
        private void ShowDebug_Button_Click(object sender, EventArgs e)
        {
            debug.Show();
            DebugTrace.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposing the timer stops further polling ticks from being scheduled once the form
            // is disposed.
            if (disposing && (USBConnection != null))
            {
                USBConnection.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a bottom docked bar holds the navigation buttons, the status text box,
        /// the progress bar and the version label, and the main panel fills the rest to host the
        /// screens. The Load handler that runs Main_Load is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MainFormPanel = new System.Windows.Forms.Panel();
            this.BackButton = new System.Windows.Forms.Button();
            this.MainMenu = new System.Windows.Forms.Button();
            this.VersionNumber_Label = new System.Windows.Forms.Label();
            this.ShowDebug_Button = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CurrentOperation_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.CurrentOpertion_TextBox = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainFormPanel
            // 
            this.MainFormPanel.AutoScroll = true;
            this.MainFormPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainFormPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainFormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainFormPanel.Location = new System.Drawing.Point(0, 0);
            this.MainFormPanel.Name = "MainFormPanel";
            this.MainFormPanel.Size = new System.Drawing.Size(1384, 998);
            this.MainFormPanel.TabIndex = 6;
            // 
            // BackButton
            // 
            this.BackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BackButton.Location = new System.Drawing.Point(123, 2);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(114, 34);
            this.BackButton.TabIndex = 16;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MainMenu.Location = new System.Drawing.Point(3, 2);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(114, 34);
            this.MainMenu.TabIndex = 17;
            this.MainMenu.Text = "Main Menu";
            this.MainMenu.UseVisualStyleBackColor = true;
            this.MainMenu.Click += new System.EventHandler(this.MainMenu_Click);
            // 
            // VersionNumber_Label
            // 
            this.VersionNumber_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.VersionNumber_Label.AutoSize = true;
            this.VersionNumber_Label.Location = new System.Drawing.Point(1335, 15);
            this.VersionNumber_Label.Name = "VersionNumber_Label";
            this.VersionNumber_Label.Size = new System.Drawing.Size(35, 13);
            this.VersionNumber_Label.TabIndex = 18;
            this.VersionNumber_Label.Text = "label1";
            this.VersionNumber_Label.Click += new System.EventHandler(this.VersionNumber_Label_Click);
            // 
            // ShowDebug_Button
            // 
            this.ShowDebug_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ShowDebug_Button.Location = new System.Drawing.Point(1245, 10);
            this.ShowDebug_Button.Name = "ShowDebug_Button";
            this.ShowDebug_Button.Size = new System.Drawing.Size(84, 23);
            this.ShowDebug_Button.TabIndex = 19;
            this.ShowDebug_Button.Text = "Show Debug";
            this.ShowDebug_Button.UseVisualStyleBackColor = true;
            this.ShowDebug_Button.Click += new System.EventHandler(this.ShowDebug_Button_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CurrentOperation_ProgressBar);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.CurrentOpertion_TextBox);
            this.panel1.Controls.Add(this.MainMenu);
            this.panel1.Controls.Add(this.ShowDebug_Button);
            this.panel1.Controls.Add(this.BackButton);
            this.panel1.Controls.Add(this.VersionNumber_Label);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 998);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1384, 39);
            this.panel1.TabIndex = 20;
            // 
            // CurrentOperation_ProgressBar
            // 
            this.CurrentOperation_ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentOperation_ProgressBar.Location = new System.Drawing.Point(574, 10);
            this.CurrentOperation_ProgressBar.Name = "CurrentOperation_ProgressBar";
            this.CurrentOperation_ProgressBar.Size = new System.Drawing.Size(665, 23);
            this.CurrentOperation_ProgressBar.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(243, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Current Operation:";
            // 
            // CurrentOpertion_TextBox
            // 
            this.CurrentOpertion_TextBox.Location = new System.Drawing.Point(340, 11);
            this.CurrentOpertion_TextBox.Name = "CurrentOpertion_TextBox";
            this.CurrentOpertion_TextBox.ReadOnly = true;
            this.CurrentOpertion_TextBox.Size = new System.Drawing.Size(228, 20);
            this.CurrentOpertion_TextBox.TabIndex = 20;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 1037);
            this.Controls.Add(this.MainFormPanel);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1400, 960);
            this.Name = "Main";
            this.Text = "Start Screen";
            this.Load += new System.EventHandler(this.Main_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
