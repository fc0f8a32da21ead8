/*
 * A debug window over the main form's mass-calibrator link. It holds a debugging flag,
 * stress-tests the link, flushes it, and reads or writes the board's starting channel. Every
 * action goes through MainForm.MassCal, and this code treats a true return from those calls as a
 * failure. Closing the window only hides it, so the same instance and its failure counter persist
 * between showings.
 */
using System;
using System.Windows.Forms;

namespace FenroVio.Top_Level
{
    public partial class DebuggingOptions : Form
    {

        /// <summary>
        /// Mirrors the Activate Debugging check box and is set only by that box's CheckedChanged
        /// handler.
        /// </summary>
        public bool DEBUGACTIVE = false;
        /// <summary>
        /// Running total across every Bombard click; nothing resets it.
        /// </summary>
        private int NumFailedComms = 0;
        Main MainForm;
        public DebuggingOptions(Main mainform)
        {
            InitializeComponent();
            MainForm = mainform;
        }

        /// <summary>
        /// Cancelling the close keeps the form alive, so it can be shown again with its controls
        /// and counter intact.
        /// </summary>
        private void DebuggingOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        private void DebugPressure_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DebugOven_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DebugDMM_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DebugMassCalibrator_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ActivateDebugging_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DEBUGACTIVE = ActivateDebugging_CheckBox.Checked;
        }

        private void BombardComms_Button_Click(object sender, EventArgs e)
        {
            // Sends 100 SetMeasurement calls back to back on the UI thread; the text box changes
            // only when a call reports failure.
            for (int i=0; i<100; i++)
            {
                bool fail = MainForm.MassCal.SetMeasurement(1);
                if (fail)
                {
                    NumFailedComms += 1;
                    CommsFailures_TextBox.Text = NumFailedComms.ToString();
                }
                
            }
        }

        private void MassCalibratorDebug_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void PressureRigDebug_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ReadStartingChannel_Button_Click(object sender, EventArgs e)
        {
            int channel;
            bool read_status = MainForm.MassCal.ReadBoardStartChannel(out channel);

            // A true status means the read failed; a channel outside the control's 1 to 256 range
            // makes the Value assignment throw ArgumentOutOfRangeException.
            if (read_status)
                MessageBox.Show("Error while reading board starting channel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                StartingChannel_NumericControl.Value = channel;
        }

        private void SetStartingChannel_Button_Click(object sender, EventArgs e)
        {
            bool write_status = MainForm.MassCal.SetBoardStartChannel(Convert.ToInt32(StartingChannel_NumericControl.Value));

            if (write_status)
                MessageBox.Show("Error while setting board starting channel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void Flush_Comms_Button_Click(object sender, EventArgs e)
        {
            MainForm.MassCal.FlushComms();
        }
    }
}
