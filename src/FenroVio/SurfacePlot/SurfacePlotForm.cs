/*
 * Hosts a WPF-library surface plot control on a borderless WinForms form and fills it with a
 * synthetic test surface. The control is added to the form in the constructor and given its
 * Configuration when the form loads. It receives data and is docked over the form only when the
 * button is clicked, so Initialise has already run before SetData is called. A separate helper
 * opens or creates a per-user registry key for raw data settings and hands it to the caller.
 */
using Microsoft.Win32;
using OpenControls.Wpf.SurfacePlot;
using OpenControls.Wpf.SurfacePlot.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

namespace FenroVio.SurfacePlot
{
    public partial class SurfacePlotForm : Form
    {
        private SurfacePlotControl _surfacePlotControl      = new SurfacePlotControl();
        private Configuration _configuration;

        public SurfacePlotForm()
        {
            InitializeComponent();
            this.Controls.Add(_surfacePlotControl);
            this.Load                                               += SurfacePlot_Load;
        }

        /// <summary>
        /// Builds the plot's appearance once per load and passes it to the control through
        /// Initialise, which has to run before the button handler calls SetData.
        /// </summary>
        private void SurfacePlot_Load(object sender, EventArgs e)
        {
            _configuration                                          = new Configuration();
            _configuration.LabelAngleInDegrees                      = 90;
            _configuration.LabelFontSize                            = 32;
            _configuration.ZScale                                   = 0.2;
            _configuration.BackgroundColour                         = "White";
            _configuration.FrameColour                              = "Black";
            _configuration.GridColour                               = "Black";
            _configuration.LabelColour                              = "Black";
            _configuration.TransparentLabelBackground               = true;
            _surfacePlotControl.Initialise(_configuration);
        }

        /// <summary>
        /// Returns a writable RawDataSettings subkey under HKEY_CURRENT_USER, creating the parent
        /// key and the subkey if they are absent. The parent handle is disposed here, so the caller
        /// owns the returned key and must dispose it. Returns null only when the parent key can
        /// neither be opened nor created.
        /// </summary>
        private RegistryKey OpenRegKey()
        {
            // The path depends only on the operating system's bitness, so on a 64-bit system the
            // Wow6432Node branch is used even though the key sits under HKEY_CURRENT_USER.
            string regKeyFullPath = Environment.Is64BitOperatingSystem
                ? @"SOFTWARE\Wow6432Node\OpenControls.Wpf.SurfacePlotDemo" 
                : @"SOFTWARE\OpenControls.Wpf.SurfacePlotDemo";

            var regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKeyFullPath, true);

            if (regKey == null)
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKeyFullPath);

            if (regKey == null)
                return null;

            var regKeyRawDataSettings = regKey.OpenSubKey("RawDataSettings", true);

            if (regKeyRawDataSettings == null)
                regKeyRawDataSettings = regKey.CreateSubKey("RawDataSettings");

            regKey.Dispose();
            return regKeyRawDataSettings;
        }

        private void Activate3DView_Button_Click(object sender, EventArgs e)
        {
            const int rotation = 0;
            
            const float peakValue = 150;
            const float minValue = -150;
            // One step is a fiftieth of a full turn, so the 50 indices cover exactly one sine
            // period along each axis.
            const float rotationAngle = (float)(2 * Math.PI / 50);

            var allZValues = new List<List<float>>();

            for (int i1 = 0; i1 < 50; i1++)
            {
                var row = new List<float>();
                allZValues.Add(row);
                for (int j1 = 0; j1 < 50; j1++)
                {
                    // The product of two sines stays within -1..1, so every value lies between
                    // minValue and peakValue. For example, i1 = j1 = 12 gives an angle of about
                    // 1.508 rad, a sine of about 0.998 and a z of about 149.4.
                    row.Add((float)(peakValue * Math.Sin(rotationAngle * i1) * Math.Sin(rotationAngle * j1)));
                }
            }

            var zValuesWithRotationApplied = new List<List<float>>();
            for (int i1 = 0; i1 < 50; i1++)
            {
                // Rows are shifted cyclically by rotation. With rotation 0 each row maps to
                // itself; a rotation of 3 would make row 49 read row (49 + 3) % 50 = 2.
                var indexWithRotation = ((i1 + rotation) % 50);
                var row = new List<float>();
                zValuesWithRotationApplied.Add(row);
                for (int j1 = 0; j1 < 50; j1++)
                {
                    row.Add(allZValues[indexWithRotation][j1]);
                }
            }

            // The Z range passed matches the ±150 bound of the generated data, and the X and Y
            // ranges are both -50 to 50.
            _surfacePlotControl.SetData(zValuesWithRotationApplied,
                -50, 50, 21,
                -50, 50, 21,
                minValue, peakValue, 21);

            // The control is stretched over the form only once it holds data.
            _surfacePlotControl.Dock = DockStyle.Fill;
        }
    }
}
