/*
 * Gives an engineer a window to read and write a board's starting channel, to record two
 * production wizard configurations as application settings, and to start the bootloader.
 * Initialise must run before any button is clicked, because every handler reaches the device or
 * the hex loader through MainFormControl and MassCal. The handlers treat a true return from those
 * calls as failure and stop or report an error.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using FenroVio;

namespace FenroVio.Engineering
{
    public class ProgrammerSettings_Form : Form
    {
        /// <summary>
        /// Null until Initialise is called.
        /// </summary>
        public Main MainFormControl;
        public PN034_ProgrammingDLL.ProgrammingDLL MassCal;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown StartingChannel_NumericControl;
        private System.Windows.Forms.Button ReadStartingChannel_Button;
        private System.Windows.Forms.Button SetStartingChannel_Button;

        private System.Windows.Forms.Button Bootload_Button;
        private System.Windows.Forms.Button ZSSC3240_DefaultConfig_Button;
        private System.Windows.Forms.TextBox ZSSC3240_DefaultConfig_TextBox;
        private System.Windows.Forms.Button IPA_DefaultConfig_Button;
        private System.Windows.Forms.TextBox IPA_DefaultConfig_TextBox;
        private System.ComponentModel.IContainer components = null;

        public ProgrammerSettings_Form()
        {
            InitializeComponent();
        }

        private void ProgrammerSettings_Load(object sender, EventArgs e)
        {
            // Both text boxes are read-only, so they only display what these settings hold.
            ZSSC3240_DefaultConfig_TextBox.Text = Properties.Settings.Default.ZSSC3240_ProductionConfig;
            IPA_DefaultConfig_TextBox.Text = Properties.Settings.Default.RAA2S4251B_ProductionConfig;
        }

        public void Initialise(Main MainForm)
        {
            this.MainFormControl = MainForm;
            this.MassCal = MainForm.MassCal;
        }

        private void ZSSC3240_DefaultConfig_Button_Click(object sender, System.EventArgs e)
        {
            String WizCfg;
            // A true result is treated as failure, leaving the stored setting and the text box
            // unchanged.
            if (MainFormControl.loadHexString(0xD8, out WizCfg)) {
                return;
            }

            Properties.Settings.Default.ZSSC3240_ProductionConfig = WizCfg;
            ZSSC3240_DefaultConfig_TextBox.Text = WizCfg;
        }

        private void Bootload_Button_Click(object sender, System.EventArgs e)
        {
            // On success the button text changes, the UI thread blocks for one second, and the
            // whole application exits.
            if (MassCal.CallBootloader()) {
                MessageBox.Show("Failed to call bootloader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                Bootload_Button.Text = "Bootloading...";
                Thread.Sleep(1000);
                Application.Exit();
            }
        }

        private void ReadStartingChannel_Button_Click(object sender, System.EventArgs e)
        {
            int StartingChannel;

            // The control accepts only 1 to 256, so assigning a channel outside that range throws
            // ArgumentOutOfRangeException.
            if (MainFormControl.MassCal.ReadBoardStartChannel(out StartingChannel)) {
                MassCal.ProgErr();
            } else {
                StartingChannel_NumericControl.Value = StartingChannel;
            }
        }

        private void SetStartingChannel_Button_Click(object sender, System.EventArgs e)
        {
            // The decimal value is converted to int. The arrows step by 8 from the minimum of 1
            // (1, 9, 17…), but a typed value need not follow that step.
            if (MainFormControl.MassCal.SetBoardStartChannel(Convert.ToInt32(StartingChannel_NumericControl.Value))) {
                MassCal.ProgErr();
                return;
            }
        }

        private void IPA_DefaultConfig_Button_Click(object sender, EventArgs e)
        {
            String WizCfg;
            // Same flow as the other configuration button, but with its own hex-string argument
            // and setting.
            if (MainFormControl.loadHexString(0xE8, out WizCfg))
            {
                return;
            }

            Properties.Settings.Default.RAA2S4251B_ProductionConfig = WizCfg;
            IPA_DefaultConfig_TextBox.Text = WizCfg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.StartingChannel_NumericControl = new System.Windows.Forms.NumericUpDown();
            this.ReadStartingChannel_Button = new System.Windows.Forms.Button();
            this.SetStartingChannel_Button = new System.Windows.Forms.Button();
            this.Bootload_Button = new System.Windows.Forms.Button();
            this.ZSSC3240_DefaultConfig_Button = new System.Windows.Forms.Button();
            this.ZSSC3240_DefaultConfig_TextBox = new System.Windows.Forms.TextBox();
            this.IPA_DefaultConfig_Button = new System.Windows.Forms.Button();
            this.IPA_DefaultConfig_TextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.StartingChannel_NumericControl)).BeginInit();
            this.SuspendLayout();
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Mass Calibrator Starting Channel";
            //
            // StartingChannel_NumericControl
            //
            this.StartingChannel_NumericControl.Increment = new decimal(new int[] { 8, 0, 0, 0 });
            this.StartingChannel_NumericControl.Location = new System.Drawing.Point(182, 8);
            this.StartingChannel_NumericControl.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.StartingChannel_NumericControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.StartingChannel_NumericControl.Name = "StartingChannel_NumericControl";
            this.StartingChannel_NumericControl.Size = new System.Drawing.Size(60, 20);
            this.StartingChannel_NumericControl.TabIndex = 21;
            this.StartingChannel_NumericControl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // ReadStartingChannel_Button
            //
            this.ReadStartingChannel_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadStartingChannel_Button.Location = new System.Drawing.Point(243, 7);
            this.ReadStartingChannel_Button.Name = "ReadStartingChannel_Button";
            this.ReadStartingChannel_Button.Size = new System.Drawing.Size(48, 22);
            this.ReadStartingChannel_Button.TabIndex = 20;
            this.ReadStartingChannel_Button.Text = "Read";
            this.ReadStartingChannel_Button.UseVisualStyleBackColor = true;
            this.ReadStartingChannel_Button.Click += new System.EventHandler(this.ReadStartingChannel_Button_Click);
            //
            // SetStartingChannel_Button
            //
            this.SetStartingChannel_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetStartingChannel_Button.Location = new System.Drawing.Point(291, 7);
            this.SetStartingChannel_Button.Name = "SetStartingChannel_Button";
            this.SetStartingChannel_Button.Size = new System.Drawing.Size(48, 22);
            this.SetStartingChannel_Button.TabIndex = 20;
            this.SetStartingChannel_Button.Text = "Write";
            this.SetStartingChannel_Button.UseVisualStyleBackColor = true;
            this.SetStartingChannel_Button.Click += new System.EventHandler(this.SetStartingChannel_Button_Click);
            //
            // Bootload_Button
            //
            this.Bootload_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bootload_Button.Location = new System.Drawing.Point(19, 109);
            this.Bootload_Button.Name = "Bootload_Button";
            this.Bootload_Button.Size = new System.Drawing.Size(137, 44);
            this.Bootload_Button.TabIndex = 20;
            this.Bootload_Button.Text = "Bootload";
            this.Bootload_Button.UseVisualStyleBackColor = true;
            this.Bootload_Button.Click += new System.EventHandler(this.Bootload_Button_Click);
            //
            // ZSSC3240_DefaultConfig_Button
            //
            this.ZSSC3240_DefaultConfig_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZSSC3240_DefaultConfig_Button.Location = new System.Drawing.Point(12, 33);
            this.ZSSC3240_DefaultConfig_Button.Name = "ZSSC3240_DefaultConfig_Button";
            this.ZSSC3240_DefaultConfig_Button.Size = new System.Drawing.Size(356, 26);
            this.ZSSC3240_DefaultConfig_Button.TabIndex = 20;
            this.ZSSC3240_DefaultConfig_Button.Text = "Set Default IUA Production Wizard Configuration";
            this.ZSSC3240_DefaultConfig_Button.UseVisualStyleBackColor = true;
            this.ZSSC3240_DefaultConfig_Button.Click += new System.EventHandler(this.ZSSC3240_DefaultConfig_Button_Click);
            //
            // ZSSC3240_DefaultConfig_TextBox
            //
            this.ZSSC3240_DefaultConfig_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ZSSC3240_DefaultConfig_TextBox.Location = new System.Drawing.Point(374, 37);
            this.ZSSC3240_DefaultConfig_TextBox.Name = "ZSSC3240_DefaultConfig_TextBox";
            this.ZSSC3240_DefaultConfig_TextBox.ReadOnly = true;
            this.ZSSC3240_DefaultConfig_TextBox.Size = new System.Drawing.Size(278, 20);
            this.ZSSC3240_DefaultConfig_TextBox.TabIndex = 23;
            //
            // IPA_DefaultConfig_Button
            //
            this.IPA_DefaultConfig_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IPA_DefaultConfig_Button.Location = new System.Drawing.Point(12, 65);
            this.IPA_DefaultConfig_Button.Name = "IPA_DefaultConfig_Button";
            this.IPA_DefaultConfig_Button.Size = new System.Drawing.Size(356, 26);
            this.IPA_DefaultConfig_Button.TabIndex = 20;
            this.IPA_DefaultConfig_Button.Text = "Set Default IPA Production Wizard Configuration";
            this.IPA_DefaultConfig_Button.UseVisualStyleBackColor = true;
            this.IPA_DefaultConfig_Button.Click += new System.EventHandler(this.IPA_DefaultConfig_Button_Click);
            //
            // IPA_DefaultConfig_TextBox
            //
            this.IPA_DefaultConfig_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IPA_DefaultConfig_TextBox.Location = new System.Drawing.Point(374, 69);
            this.IPA_DefaultConfig_TextBox.Name = "IPA_DefaultConfig_TextBox";
            this.IPA_DefaultConfig_TextBox.ReadOnly = true;
            this.IPA_DefaultConfig_TextBox.Size = new System.Drawing.Size(278, 20);
            this.IPA_DefaultConfig_TextBox.TabIndex = 23;
            //
            // ProgrammerSettings_Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 342);
            this.Controls.Add(this.IPA_DefaultConfig_TextBox);
            this.Controls.Add(this.ZSSC3240_DefaultConfig_TextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StartingChannel_NumericControl);
            this.Controls.Add(this.ReadStartingChannel_Button);
            this.Controls.Add(this.IPA_DefaultConfig_Button);
            this.Controls.Add(this.ZSSC3240_DefaultConfig_Button);
            this.Controls.Add(this.Bootload_Button);
            this.Controls.Add(this.SetStartingChannel_Button);
            this.Name = "ProgrammerSettings_Form";
            this.Text = "ProgrammerSettings";
            this.Load += new System.EventHandler(this.ProgrammerSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.StartingChannel_NumericControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
} // end namespace
