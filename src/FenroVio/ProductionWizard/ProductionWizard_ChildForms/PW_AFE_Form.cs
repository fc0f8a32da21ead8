/*
 * Runs one wizard step. Initialise fills the gain list for whichever amplifier the wizard has
 * selected, and the program button writes that amplifier's stored production configuration plus
 * the chosen gain to the part. The device objects, the calibration helper and the hex parser all
 * come through the owning wizard, so the wizard's device must be set before Initialise runs. If
 * the write fails, the error is reported and nothing is remembered or raised. If it succeeds, the
 * choice is stored as the next default and handed to the subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenroVio.DeviceProgramming.Devices;
using FenroVio.Top_Level;
using PN034_ProgrammingDLL;

namespace FenroVio.ProductionWizard.ProductionWizard_ChildForms
{
    /// <summary>
    /// The analogue front end page: programs the selected amplifier with its default production
    /// configuration and the chosen gain, then raises the event with the choice as a boxed int.
    /// </summary>
    public class PW_AFE_Form : Form
    {
        /// <summary>
        /// The owning wizard; this page reads the selected device and its device-under-test objects
        /// through it on every visit and every click.
        /// </summary>
        ProductionWizard_Form PW;

        public delegate void PW_Child_Event(object obj, EventArgs e);

        public PW_AFE_Form(ProductionWizard_Form pw, PW_Child_Event func)
        {
            InitializeComponent();

            PW = pw;
            // The subscriber hears of the chosen gain only through this event, and only after a
            // successful write.
            PW_Child_Event_Func = func;
        }

        /// <summary>
        /// Runs on every visit: offers the gains of the selected amplifier, with the last choice
        /// selected (the highest one if the other amplifier's choice is beyond this list).
        /// </summary>
        public void Initialise()
        {
            // The list is rebuilt on each visit because the wizard's device can change between
            // visits.
            Gain_ComboBox.Items.Clear();
            switch (PW.device)
            {
                case Device.ZSSC3240:
                    Gain_ComboBox.Items.AddRange(PW.ZSSC3240_deviceUnderTest.GetPossibleGainOptions().ToArray());
                    break;
                case Device.RAA2S4251B:
                    // The values of the 5-bit BrsMeasPgaGainSel field
                    for (int i = 0; i < 32; i++)
                        Gain_ComboBox.Items.Add(i.ToString());
                    break;
            }
            // With a stored choice of 20, the RAA2S4251B list of 32 keeps 20, while a shorter list
            // of 8 gives 7. If no case matched, the list is empty and the index becomes -1, so
            // nothing is selected.
            Gain_ComboBox.SelectedIndex = Math.Min(Properties.Settings.Default.AFEDefaultChoice, Gain_ComboBox.Items.Count - 1);
        }

        private void PW_AFE_Form_Resize(object sender, EventArgs e)
        {
            // Centres the panel across the width and keeps its height: a width of 800 with the
            // 432-wide panel gives x = 400 − 216 = 184.
            ResizePanel.Location = new Point(Width / 2 - ResizePanel.Width / 2, ResizePanel.Location.Y);
        }

        /// <summary>
        /// Loads the amplifier's default production configuration into its map, sets the chosen
        /// gain and writes the map to the chip. The choice becomes the next visit's default.
        /// </summary>
        private async void Program_Button_Click(object sender, EventArgs e)
        {
            // For the RAA2S4251B the index is also the gain code, because the items run 0 to 31 in
            // order. For the ZSSC3240 the index is mapped to the two stage registers below.
            int choice = Gain_ComboBox.SelectedIndex;
            switch (PW.device)
            {
                case Device.ZSSC3240:
                    ZSSC3240_EEPROM_MAP map = PW.ZSSC3240_deviceUnderTest.ZSSC3240_EEPROM_MAP;
                    // The stored configuration replaces the whole map first, so the gain must be
                    // set after it or it would be overwritten.
                    map.setFromArray8bit(PW.MainFormControl.HexStringToByteArray(Properties.Settings.Default.ZSSC3240_ProductionConfig));
                    PW.ZSSC3240_deviceUnderTest.SetPGAGainRegistersFromSelectedIndex(choice, out byte gainStage1, out byte gainStage2);
                    // The configuration is read out, changed and assigned back whole, so the new
                    // gains reach the map through its setter.
                    var measurementConfig1 = map.MeasurementConfig1;
                    measurementConfig1.Gain_stage1 = gainStage1;
                    measurementConfig1.Gain_stage2 = gainStage2;
                    map.MeasurementConfig1 = measurementConfig1;
                    break;
                case Device.RAA2S4251B:
                    RAA2S4251B_EEPROM_MAP raaMap = PW.RAA2S4251B_deviceUnderTest.RAA2S4251B_EEPROM_MAP;
                    raaMap.setFromArray8bit(PW.MainFormControl.HexStringToByteArray(Properties.Settings.Default.RAA2S4251B_ProductionConfig));
                    var brsMeas2 = raaMap.BrsMeas2;
                    brsMeas2.BrsMeasPgaGainSel = (uint)choice;
                    raaMap.BrsMeas2 = brsMeas2;
                    break;
            }

            // On the RAA2S4251B the written shadow registers must also be copied to NVM.
            if (await PW.MassCal.WriteEEPROM() ||
                (PW.device == Device.RAA2S4251B && PW.RAA2S4251B_deviceUnderTest.CopyShadowToNVM()))
            {
                PW.MassCal.AmpErr();
                return;
            }

            Properties.Settings.Default.AFEDefaultChoice = choice;
            // The int is boxed into the object argument, so handlers must unbox it to read the
            // gain index.
            PW_Child_Event_Func(choice, e);
        }

        #region GUI Boilerplate

        private System.ComponentModel.IContainer components = null;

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
            this.ResizePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.AFE_Groupbox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Gain_ComboBox = new System.Windows.Forms.ComboBox();
            this.Program_Button = new System.Windows.Forms.Button();
            this.ResizePanel.SuspendLayout();
            this.AFE_Groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResizePanel
            // 
            this.ResizePanel.Controls.Add(this.label1);
            this.ResizePanel.Controls.Add(this.AFE_Groupbox);
            this.ResizePanel.Location = new System.Drawing.Point(6, 5);
            this.ResizePanel.Name = "ResizePanel";
            this.ResizePanel.Size = new System.Drawing.Size(432, 250);
            this.ResizePanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(19, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "Analogue Front End";
            // 
            // AFE_Groupbox
            // 
            this.AFE_Groupbox.Controls.Add(this.label2);
            this.AFE_Groupbox.Controls.Add(this.Gain_ComboBox);
            this.AFE_Groupbox.Controls.Add(this.Program_Button);
            this.AFE_Groupbox.Location = new System.Drawing.Point(3, 59);
            this.AFE_Groupbox.Name = "AFE_Groupbox";
            this.AFE_Groupbox.Size = new System.Drawing.Size(422, 180);
            this.AFE_Groupbox.TabIndex = 1;
            this.AFE_Groupbox.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "Gain:";
            // 
            // Gain_ComboBox
            // 
            this.Gain_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Gain_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.Gain_ComboBox.Location = new System.Drawing.Point(90, 30);
            this.Gain_ComboBox.Name = "Gain_ComboBox";
            this.Gain_ComboBox.Size = new System.Drawing.Size(323, 33);
            this.Gain_ComboBox.TabIndex = 1;
            // 
            // Program_Button
            // 
            this.Program_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.Program_Button.Location = new System.Drawing.Point(6, 80);
            this.Program_Button.Name = "Program_Button";
            this.Program_Button.Size = new System.Drawing.Size(407, 90);
            this.Program_Button.TabIndex = 2;
            this.Program_Button.Text = "Program AFE and Continue";
            this.Program_Button.UseVisualStyleBackColor = true;
            this.Program_Button.Click += new System.EventHandler(this.Program_Button_Click);
            // 
            // PW_AFE_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 262);
            this.Controls.Add(this.ResizePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PW_AFE_Form";
            this.Text = "PW_AFE";
            this.Resize += new System.EventHandler(this.PW_AFE_Form_Resize);
            this.AFE_Groupbox.ResumeLayout(false);
            this.AFE_Groupbox.PerformLayout();
            this.ResizePanel.ResumeLayout(false);
            this.ResizePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private Panel ResizePanel;
        private Label label1;
        private GroupBox AFE_Groupbox;
        private Label label2;
        private ComboBox Gain_ComboBox;
        private Button Program_Button;
        public event PW_Child_Event PW_Child_Event_Func;
    }
}
