/*
 * Small borderless panel that drives a device under test through the ProgrammingDLL instance
 * shared by the main form. It selects a channel, switches between programming and measurement,
 * opens communication and reads or writes a serial number. Initialise must be called before the
 * form loads, because Load selects the first channel and that selection change already calls into
 * MassCal. A true result from the DLL calls is handled as a failure, answered with AmpErr or
 * ProgErr and a red status button. ProgrammingMode records the last mode applied, so repeated
 * radio events do not send it again.
 */
using System;
using System.Windows.Forms;
using PN034_ProgrammingDLL;
using System.Security.Cryptography;
using System.Timers;
using System.Diagnostics;

namespace FenroVio.Top_Level
{
    public partial class MassCalControl : Form
    {
        Main                  MainFormControl;
        ProgrammingDLL        MassCal;
        /// <summary>
        /// Number of channels offered in the combo box, listed as 1 to ChannelMax.
        /// </summary>
        public int            ChannelMax = 32;
        /// <summary>
        /// Matches the initially checked Program radio button; ProgramOrMeasure compares against it
        /// so it acts only on a real change of mode.
        /// </summary>
        bool ProgrammingMode          = true;

        public MassCalControl()
        {
            InitializeComponent();
        }

        private void MassCalControl_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < ChannelMax; i++)
            {
                ChannelNumber_ComboBox.Items.Add(i + 1);
            }
            // Setting the index raises SelectedIndexChanged, which selects channel 1 in the DLL,
            // so MassCal must already be set.
            ChannelNumber_ComboBox.SelectedIndex = 0;
        }

        public void Initialise(Main MainForm)
        {
            MainFormControl   = MainForm;
            MassCal           = MainForm.MassCal;
        }

        /// <summary>
        /// Combo indices start at 0 while channels start at 1, so index 4 selects channel 5. A true
        /// result is handled as a failed selection: the box goes back to channel 1 with the handler
        /// detached, so the reset does not call SetChannel again. The box is then disabled when the
        /// DLL reports a single-channel setup.
        /// </summary>
        private void ChannelNumber_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MassCal.SetChannel((byte)(ChannelNumber_ComboBox.SelectedIndex + 1)))
            {
                ChannelNumber_ComboBox.SelectedIndexChanged -= ChannelNumber_ComboBox_SelectedIndexChanged;
                ChannelNumber_ComboBox.SelectedIndex = 0;
                ChannelNumber_ComboBox.SelectedIndexChanged += ChannelNumber_ComboBox_SelectedIndexChanged;
                ChannelNumber_ComboBox.Enabled = !MassCal.SingleChannel;
            }
        }

        /// <summary>
        /// Wired to both CheckedChanged and Click on both radio buttons, so one toggle raises it
        /// several times, and the ProgrammingMode test lets only the first call per change send a
        /// device type. Programming mode chooses the Melexis or ZMDI programming type with false as
        /// the second argument; measurement chooses Current or Voltage with true.
        /// </summary>
        private void ProgramOrMeasure(object sender, EventArgs e)
        {
            if (Program_RadioButton.Checked && !ProgrammingMode)
            {
                ProgrammingMode = true;
                if (MassCal.device == Device.MLX90320)
                {
                    MassCal.SetDeviceType((byte)DeviceType.MELEXIS_Prog, false);
                }
                else
                {
                    MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false);
                }
            }
            else if (Measure_RadioButton.Checked && ProgrammingMode)
            {
                ProgrammingMode = false;

                // The light-green indication set after a successful Access DUT is cleared when
                // measurement mode is entered.
                AccessStatus_LED.BackColor = System.Drawing.Color.Red;

                // Only the two low bits of CFGOUT are tested; the value 1 selects the Current type,
                // every other combination Voltage.
                if (MassCal.device == Device.ZSC31050 && (MassCal.ZSC31050_EEPROMMAP.CFGOUT & 3) == 1)
                {
                    MassCal.SetDeviceType((byte)DeviceType.Current, true);
                }
                else
                {
                    MassCal.SetDeviceType((byte)DeviceType.Voltage, true);
                }
            }
        }

        /// <summary>
        /// On a multi-channel setup the selected channel is set again first; a failure there resets
        /// the main form's progress, reports ProgErr and stops. Checking Program raises
        /// ProgramOrMeasure, which may already send a programming type, and the switch below then
        /// sets the type for the device in any case.
        /// </summary>
        private async void AccessDUT_Button_Click(object sender, EventArgs e)
        {
            if (!MassCal.SingleChannel && MassCal.SetChannel(ChannelNumber_ComboBox.SelectedIndex + 1))
            {
                MainFormControl.CurrentOperationProgress = 0;
                MassCal.ProgErr();
                return;
            }

            Program_RadioButton.Checked = true;
            Measure_RadioButton.Checked = false;

            switch (MassCal.device)
            {
                // Standard devices
                case Device.ZSC31150:
                case Device.ZSC31050:
                    MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false);
                    break;

                case Device.MLX90320:
                    MassCal.SetDeviceType((byte)DeviceType.MELEXIS_Prog, false);
                    break;

                case Device.RAA2S4251B:
                    MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false);
                    break;

                // Evaluation Board Devices
                case Device.ZSSC3240:
                    MassCal.SetDeviceType((byte)DeviceType.ZMDI_Prog, false);
                    break;

                default:
                    Debug.Assert(true, "Invalid device");
                    break;
            }

            // True means communication could not be started, giving a red status button and
            // AmpErr; otherwise the button turns light green.
            if (await MassCal.startDUTComms())
            {
                AccessStatus_LED.BackColor   = System.Drawing.Color.Red;
                MassCal.AmpErr();
            }
            else
            {
                AccessStatus_LED.BackColor   = System.Drawing.Color.LightGreen;
            }
        }

        private void AccessDUT_Task()
        {

        }

        private void ShowDebugTrace_Button_Click(object sender, EventArgs e)
        {
            MainFormControl.DebugTrace.Show();
        }

        /// <summary>
        /// Empty text is ignored without a message. Convert.ToInt32 throws for non-numeric text
        /// such as 12a and for values outside the int range such as 3000000000; either case shows a
        /// message box and writes nothing.
        /// </summary>
        private async void writeSerial_button_Click(object sender, EventArgs e)
        {
            if (serialNum_TextBox.Text == null || serialNum_TextBox.TextLength == 0)
               return;

            int serial = 0;

            try
            {
                serial         = Convert.ToInt32(serialNum_TextBox.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Serial Number parsing error:\r\n" + ex.Message,
                               "Serial Number",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return;
            }

            if (await MassCal.writeSerialNo(serial))
            {
                MassCal.AmpErr();
            }
        }

        /// <summary>
        /// The returned serial is put into the text box even when the read failed, after AmpErr has
        /// run.
        /// </summary>
        private async void readSerial_Button_Click(object sender, EventArgs e)
        {
            var (failed, serial) = await MassCal.readSerialNo();

            if (failed)
            {
                MassCal.AmpErr();
            }

            serialNum_TextBox.Text = Convert.ToString(serial);
        }
    }
}
